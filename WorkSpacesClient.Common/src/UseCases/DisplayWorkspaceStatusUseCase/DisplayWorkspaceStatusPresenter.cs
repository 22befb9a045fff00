/*
 * Drives the screen shown while a self-service reboot, rebuild or compute type change runs before
 * a session. SetAction must be called before BeginUseCase. BeginUseCase fills in branding, user
 * and registration details, picks the title and message for the action, and starts the
 * interactor's resource polling. The interactor's WorkspaceStateChanged event, subscribed in the
 * constructor, then updates the text; once the workspace is healthy with no pending action, it
 * shows success or moves to another screen. OnDispose removes both event subscriptions, stops
 * polling and cancels any delay still pending in the state handler.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase
{
    public class DisplayWorkspaceStatusPresenter
        : PresenterBase<IDisplayWorkspaceStatusPresenterOutput>, IDisplayWorkspaceStatusPresenterInput
    {
        private DisplayWorkspaceStatusInteractor _displayWorkspaceStatusInteractor;
        private ReconnectInteractor _reconnectInteractor;
        private readonly IDisplayWorkspaceStatusRouter _displayWorkspaceStatusRouter;
        private readonly ICobrandingInteractor _coBrandingInteractor;
        private readonly ClientCustomizationCache _clientCustomizationCache;
        private readonly ILocalizationManager _localizationManager;

        /// <summary>
        /// Cancelled in OnDispose, so the delays awaited in the state handler end early once the
        /// presenter is disposed.
        /// </summary>
        CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Holds the enum's default value until SetAction is called, and decides both the initial
        /// text and the reaction to a healthy state.
        /// </summary>
        private Constants.Constants.SelfService.Action _sourceAction;
        public DisplayWorkspaceStatusPresenter(DisplayWorkspaceStatusInteractor displayWorkspaceStatusInteractor,
                                                ReconnectInteractor reconnectInteractor,
                                                IDisplayWorkspaceStatusRouter displayWorkspaceStatusRouter,
                                                ICobrandingInteractor coBrandingInteractor,
                                                ClientCustomizationCache clientCustomizationCache,
                                                ILocalizationManager localizationManager)
            : base()
        {
            _displayWorkspaceStatusInteractor = displayWorkspaceStatusInteractor;
            _reconnectInteractor = reconnectInteractor;
            _displayWorkspaceStatusRouter = displayWorkspaceStatusRouter;
            _displayWorkspaceStatusInteractor.WorkspaceStateChanged += displayWorkspaceStatusInteractor_WorkspaceStateChanged;
            _coBrandingInteractor = coBrandingInteractor;
            _clientCustomizationCache = clientCustomizationCache;
            _localizationManager = localizationManager;
            EnableDisposing = true;
        }
        public override void OnDispose()
        {
            _displayWorkspaceStatusInteractor.WorkspaceStateChanged -= displayWorkspaceStatusInteractor_WorkspaceStateChanged;
            _displayWorkspaceStatusInteractor.StopPolling();
            _localizationManager.PropertyChanged -= OnLanguageChanged;

            // Cancelling wakes any Task.Delay in the state handler with an
            // OperationCanceledException; for a reboot, that ends the handler without navigating.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            base.OnDispose();
        }
        public void SetAction(Constants.Constants.SelfService.Action action)
        {
            _sourceAction = action;
        }
        public async Task BeginUseCase()
        {
            var wsAssetsDto = _coBrandingInteractor.GetCachedAssets();
            // Branding is applied when either the cached co-branding assets or the cached
            // customization branding exist; both are passed, so one of them may be null.
            if (wsAssetsDto != null || (_clientCustomizationCache?.CachedBranding != null))
            {
                Ui?.SetWsAssets(wsAssetsDto, _clientCustomizationCache.CachedBranding);
            }
            Ui?.SetUsername(_displayWorkspaceStatusInteractor.GetCurrentUsername());
            Ui?.SetRegistrationCode(_displayWorkspaceStatusInteractor.GetCurrentRegistrationInfo());
            Ui?.SetChangeRegistrationLink();
            Ui?.SetLoginLink();
            // The action button stays hidden until the state handler shows the reconnect button.
            Ui?.HideActionButton();

            // Any other action leaves the title and message unset until the first state change
            // supplies them.
            switch (_sourceAction)
            {
                case Constants.Constants.SelfService.Action.Reboot:
                    Ui?.SetTitle(LocalizedStrings.TITLE_PRE_SESSION_REBOOT);
                    Ui?.SetMessage(LocalizedStrings.TEXT_PRE_SESSION_REBOOT);
                    break;
                case Constants.Constants.SelfService.Action.Rebuild:
                    Ui?.SetTitle(LocalizedStrings.TITLE_PRE_SESSION_REBUILD);
                    Ui?.SetMessage(LocalizedStrings.TEXT_PRE_SESSION_REBUILD);
                    break;
                case Constants.Constants.SelfService.Action.ChangeComputeType:
                    Ui?.SetTitle(LocalizedStrings.TITLE_PRE_SESSION_CHANGE_COMPUTE_TYPE);
                    Ui?.SetMessage(LocalizedStrings.TEXT_PRE_SESSION_CHANGE_COMPUTE_TYPE);
                    break;     
            }

            // Subscribed only after the links are first set, so a language change redraws the
            // localized links; OnDispose removes the subscription.
            _localizationManager.PropertyChanged += OnLanguageChanged;
            try
            {
                // Only WorkspacesClientException is routed to the error screen, using its error
                // context; other exceptions propagate to the caller of BeginUseCase.
                await _displayWorkspaceStatusInteractor.StartResourePolling(_sourceAction);
            }
            catch (WorkspacesClientException e)
            {
                _displayWorkspaceStatusRouter.NavigateToErrorUseCase(e.GetErrorContext());
            }
        }
        private void OnLanguageChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            Ui?.SetChangeRegistrationLink();
            Ui?.SetLoginLink();
        }
        public void NavigateToReconnectUseCase()
        {
            _displayWorkspaceStatusRouter.NavigateToReconnectUseCase();
        }
        public void NavigateToBeginPreSessionUseCase()
        {
            _displayWorkspaceStatusRouter.NavigateToBeginPreSessionUseCase();
        }
        public void NavigateToRegistrationUseCase()
        {
            _displayWorkspaceStatusRouter.NavigateToRegistrationUseCase();
        }
        public void NavigateToPrepareWorkspaceUseCase()
        {
            _displayWorkspaceStatusRouter.NavigateToPrepareWorkspaceUseCase();
        }

        /// <summary>
        /// Runs as async void from an event, so exceptions here are not observed by the raiser,
        /// including a TaskCanceledException from the compute type delay after dispose.
        /// </summary>
        private async void displayWorkspaceStatusInteractor_WorkspaceStateChanged(object sender, WorkspaceStateChangedEventArgs e)
        {
            // Success handling needs both a healthy state and a pending action of zero. A healthy
            // workspace with an action still pending, or any other state, falls through to the
            // generic text below.
            if (e.State.Equals(WorkspaceState.WORKSPACE_STATE_HEALTHY) && e.WSPendingAction == 0)
            {
                if (_sourceAction.Equals(Constants.Constants.SelfService.Action.Rebuild))
                {
                    Ui?.ShowRebuildSuccess();
                    if (_reconnectInteractor.IsRememberMeEnabled())
                    {
                        Ui?.SetReconnectButton();
                    }

                    return;
                }
                else if (_sourceAction.Equals(Constants.Constants.SelfService.Action.Reboot))
                {
                    if (_reconnectInteractor.IsRememberMeEnabled())
                    {
                        try
                        {
                            // With remember-me enabled, a reboot waits 30 seconds (30000 ms)
                            // before moving to workspace preparation; disposing cancels the wait,
                            // and no navigation happens.
                            await Task.Delay(30000, _cancellationTokenSource.Token);
                        }
                        catch (OperationCanceledException)
                        {
                            return;
                        }
                        NavigateToPrepareWorkspaceUseCase();
                    }
                    else
                    {
                        // Without remember-me, the user is sent straight back to the pre-session
                        // screen with no wait.
                        NavigateToBeginPreSessionUseCase();
                    }
                    return;
                }
                else if (_sourceAction.Equals(Constants.Constants.SelfService.Action.ChangeComputeType))
                {
                    // Waits 3 seconds (3000 ms) before showing the compute type success, and
                    // offers reconnect only when remember-me is enabled.
                    await Task.Delay(3000, _cancellationTokenSource.Token);
                    Ui?.ShowChangeComputeTypeSuccess();

                    if (_reconnectInteractor.IsRememberMeEnabled())
                    {
                        Ui?.SetReconnectButton();
                    }

                    return;
                }
            }

            // The title and message are looked up from the state and the pending action. This also
            // covers a healthy state when the source action is none of the three handled above.
            var stateInfo = WorkspaceStateInfo.GetWorkspaceStateInfo(e.State, e.WSPendingAction, "");
            Ui?.SetTitle(stateInfo.Title);
            Ui?.SetMessage(stateInfo.Message);
        }

        public void NavigateToPinPage()
        {
        }
    }
}
