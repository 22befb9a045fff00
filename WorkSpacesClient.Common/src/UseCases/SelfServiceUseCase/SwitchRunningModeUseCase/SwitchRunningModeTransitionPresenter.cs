/*
 * Shows progress while waiting for a requested running-mode change to take effect.
 * SetNewRunningMode must be called before BeginUseCase; otherwise the enum's default value is
 * polled for. BeginUseCase polls through the interactor using a token from a single
 * CancellationTokenSource created in the constructor. On a match it refreshes the resource and
 * reports success; otherwise it reports an error. A cancellation exception or any other exception
 * closes the view. A source that has been cancelled stays cancelled, so after CancelPolling any
 * later polling on this instance stops at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModeTransitionPresenter : PresenterBase<ISwitchRunningModeTransitionPresenterOutput>, ISwitchRunningModeTransitionPresenterInput
    {
        private readonly SwitchRunningModeInteractor _switchRunningModeInteractor;
        private readonly IResourceManager _resourceManager;
        private RunningMode _newRunningMode;
        CancellationTokenSource cancellationTokenSource;

        public SwitchRunningModeTransitionPresenter(SwitchRunningModeInteractor switchRunningModeInteractor, IResourceManager resourceManager)
        {
            _switchRunningModeInteractor = switchRunningModeInteractor;
            _resourceManager = resourceManager;
            cancellationTokenSource = new CancellationTokenSource();
        }

        public void SetNewRunningMode(RunningMode newRunningMode)
        {
            _newRunningMode = newRunningMode;
        }

        public async Task BeginUseCase()
        {
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the Ui calls that
                // follow run there. A cancel noticed at the top of the polling loop returns false
                // and reaches ShowError, not the cancellation branch.
                var result = await _switchRunningModeInteractor.StartResourePolling(_newRunningMode, cancellationTokenSource.Token).ConfigureAwait(true);
                if (result == true)
                {
                    // The resource is refreshed before success is shown, so the resource manager
                    // holds the new mode by then.
                    await _resourceManager.UpdateResourceAsync().ConfigureAwait(true);
                    Ui?.ShowSuccess();
                    return;
                }
                Ui?.ShowError();
            }
            catch(OperationCanceledException)
            {
                Log.Debug("Resource polling canceled.");
                Ui?.CloseDialog();
            }
            catch (Exception)
            {
                Log.Warning("Error encountered, running mode may not have updated. Closing view.");
                Ui?.CloseDialog();
            }
        }

        public void CancelPolling()
        {
            // Passing true makes the first exception thrown by a registered callback propagate
            // immediately.
            cancellationTokenSource.Cancel(true);
        }
    }
}
