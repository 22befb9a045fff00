/*
 * Drives the increase-volume dialog. BeginUseCase reads the current and offered sizes, picks which
 * drive to grow, and stores the drive with its old and new sizes in fields. IncreaseVolumeSize
 * relies on those fields, so it must run after BeginUseCase. It blocks the request until the
 * action's available time has passed, asks the interactor to perform the increase, then closes the
 * dialog and routes to the confirmation page.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public class IncreaseVolumeSizePresenter : PresenterBase<IIncreaseVolumeSizePresenterOutput>, IIncreaseVolumeSizePresenterInput
    {
        private readonly IIncreaseVolumeSizeInteractor _increaseVolumeSizeInteractor;
        private readonly IIncreaseVolumeSizeRouter _increaseVolumeSizeRouter;
        private DriveToIncrease _driveToIncrease;
        private string? _oldVolumeSizeInGib;
        private string? _newVolumeSizeInGib;

        public IncreaseVolumeSizePresenter(IIncreaseVolumeSizeInteractor increaseVolumeSizeInteractor, IIncreaseVolumeSizeRouter increaseVolumeSizeRouter)
        {
            _increaseVolumeSizeInteractor = increaseVolumeSizeInteractor;
            _increaseVolumeSizeRouter = increaseVolumeSizeRouter;
        }

        public async Task BeginUseCase()
        {
            var currentRootVolumeSizeInGib = _increaseVolumeSizeInteractor.GetCurrentRootVolumeSize();
            var currentUserVolumeSizeInGib = _increaseVolumeSizeInteractor.GetCurrentUserVolumeSize();

            Ui?.SetCurrentVolumeSizes(currentRootVolumeSizeInGib, currentUserVolumeSizeInGib);

            var newRootVolumeSizeInGib = _increaseVolumeSizeInteractor.GetNewRootVolumeSize();
            var newUserVolumeSizeInGib = _increaseVolumeSizeInteractor.GetNewUserVolumeSize();

            // If the offered root size equals the current root size, the user volume is the
            // target; otherwise the root volume is. For example, root "80"/"80" and user
            // "50"/"100" gives D, with old 50 and new 100. The comparison is plain string
            // equality.
            _driveToIncrease = currentRootVolumeSizeInGib == newRootVolumeSizeInGib ? DriveToIncrease.D : DriveToIncrease.C;
            _oldVolumeSizeInGib = _driveToIncrease == DriveToIncrease.C ? currentRootVolumeSizeInGib : currentUserVolumeSizeInGib;
            _newVolumeSizeInGib = _driveToIncrease == DriveToIncrease.C ? newRootVolumeSizeInGib : newUserVolumeSizeInGib;

            // Equal old and new sizes mean no larger size is offered for the chosen drive. In that
            // case the maximum-size view is shown instead of a proposal.
            if (_oldVolumeSizeInGib == _newVolumeSizeInGib)
            {
                Ui?.SetMaximumUserVolumeSizeUi();
            }
            else
            {
                Ui?.SetNewVolumeSize(_driveToIncrease.ToString(), _oldVolumeSizeInGib, _newVolumeSizeInGib);
            }
        }

        public async Task IncreaseVolumeSize()
        {
            var availableTime = _driveToIncrease == DriveToIncrease.C ? _increaseVolumeSizeInteractor.GetIncreaseRootVolumeSizeAvailableTime() : _increaseVolumeSizeInteractor.GetIncreaseUserVolumeSizeAvailableTime();
            // A positive result means the available time is still in the future, so the request is
            // refused. The error message shows that time converted back to local time.
            if ((DateTime.Compare(availableTime, DateTime.UtcNow) > 0))
            {
                Log.Error("Increase disk size is not available now");
                Ui?.ShowErrorWithoutRetry(string.Format(LocalizedStrings.INCREASE_DISK_SIZE_NOT_AVAILABLE, availableTime.ToLocalTime()));
                return;
            }

            try
            {
                await _increaseVolumeSizeInteractor.IncreaseVolumeSize(_driveToIncrease, _newVolumeSizeInGib);
                // The dialog is closed before routing. The confirmation page receives the drive,
                // old size and new size.
                Ui?.CloseDialog();
                _increaseVolumeSizeRouter.ShowConfirmationPage(_driveToIncrease, _oldVolumeSizeInGib, _newVolumeSizeInGib);
            }
            catch (WorkspacesClientException)
            {
                // Only WorkspacesClientException becomes an error message. Any other exception
                // propagates to the caller.
                Ui?.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_INCREASE_VOLUME_SIZE_ERROR);
            }

        }

        /// <summary>
        /// ToString of the chosen member is sent to the view as the drive label.
        /// </summary>
        public enum DriveToIncrease
        {
            C = 0,
            D
        }
    }
}
