/*
 * Sends the volume-increase flow to its confirmation popup, passing the drive being enlarged and
 * its old and new sizes.
 */
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using static WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase.IncreaseVolumeSizePresenter;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public class IncreaseVolumeSizeRouter : IIncreaseVolumeSizeRouter
    {
        private readonly PopupService _popupService;

        public IncreaseVolumeSizeRouter(PopupService popupService)
        {
            _popupService = popupService;
        }

        public void ShowConfirmationPage(DriveToIncrease driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib)
        {
            // The popup service builds the fragment and presenter pair named in the type
            // arguments.
            _popupService.ShowPopup<ConfirmationPageFragment, ConfirmationPagePresenter, IConfirmationPagePresenterInput, IConfirmationPagePresenterOutput>(
            (vc, p) =>
            {
                // ConfirmationPageFragment formats its labels from these values in OnViewCreated,
                // so they must be set here through SetData.
                vc.SetData(driveToIncrease, oldVolumeSizeInGib, newVolumeSizeInGib);
            });
        }
    }
}
