/*
 * Runs the session-provisioning step of a connection. Initialise must store the allocated PCoIP
 * resource before BeginUseCase, which reads its Targets. BeginUseCase flags the app as processing,
 * fills the waiting screen and asks the interactor to provision the current session. It then turns
 * the response into a PreparedResource and routes to streaming. Failures route to the error use
 * case, while CancelOperation cancels the shared token source and routes to session ended itself.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.UseCases.SessionProvisionUseCase
{
    public class SessionProvisionPresenter : PresenterBase<ISessionProvisionPresenterOutput>, ISessionProvisionPresenterInput
    {
        private readonly SessionProvisionInteractor _interactor;
        private readonly ISessionProvisionRouter _router;
        private readonly ISessionManager _sessionManager;
        private PcoipAllocatedResource _pcoipAllocatedResource;
        private readonly ICobrandingInteractor _coBrandingInteractor;
        private readonly ClientCustomizationCache _clientCustomizationCache;
        /// <summary>
        /// Created once and shared by BeginUseCase and CancelOperation. Cancellation cannot be
        /// undone, so after a cancel a later BeginUseCase on this instance fails at
        /// ThrowIfCancellationRequested at the latest.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly IStateManager _stateManager;
        private readonly IWorkSpacesStatusTracker _workSpacesStatusTracker;

        public SessionProvisionPresenter(SessionProvisionInteractor interactor, ISessionProvisionRouter router, ISessionManager sessionManager,
            ICobrandingInteractor coBrandingInteractor, ClientCustomizationCache clientCustomizationCache, IStateManager stateManager, IWorkSpacesStatusTracker tracker)
        {
            _interactor = interactor;
            _router = router;
            _sessionManager = sessionManager;
            _coBrandingInteractor = coBrandingInteractor;
            _clientCustomizationCache = clientCustomizationCache;
            _cancellationTokenSource = new CancellationTokenSource();
            _stateManager = stateManager;
            _workSpacesStatusTracker = tracker;
            EnableDisposing = true;
        }

        public void Initialise(PcoipAllocatedResource pcoipAllocatedResource)
        {
            _pcoipAllocatedResource = pcoipAllocatedResource;
        }

        public async Task BeginUseCase()
        {
            // Cleared only in OnDispose, so the processing state lasts for the presenter's
            // lifetime, not just the provisioning call.
            _stateManager.UpdateState(WorkspaceAppState.Processing, true);
            UpdateUi();
            var cancellationToken = _cancellationTokenSource.Token;

            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the router calls that
                // follow run there.
                var response = await _interactor.ProvisionSession(_sessionManager.CurrentSession, _pcoipAllocatedResource.Targets, cancellationToken).ConfigureAwait(true);

                // The parse result is ignored. A null StreamableResource, a null type or an
                // unknown name leaves hostOS at the enum's default; otherwise names match
                // case-insensitively.
                Enum.TryParse(_sessionManager.CurrentSession.StreamableResource?.ResourceDetails.WorkSpaceOperatingSystemType, true, out WorkspaceHostOS hostOS);
                var preparedResource = new PreparedResource(Protocols.Pcoip, response.Ip, response.IpVersion, response.HostName, response.Sni, response.Port, _sessionManager.CurrentSession.SessionId, response.ConnectionTag, hostOS);
                // Checked after the await so that a cancel landing while the interactor still
                // returns a response does not also navigate to streaming.
                cancellationToken.ThrowIfCancellationRequested();
                _router.NavigateToStreamingUseCase(preparedResource);
            }
            catch (WorkspacesClientException ex)
            {
                // Known client errors keep their own code and are tagged with the provisioning
                // step.
                var metricErrorDto = ex.GetErrorContext(ConnectionStep.SessionProvison);
                _router.NavigateToErrorUseCase(metricErrorDto);

                // Metrics go out after navigation. ConfigureAwait(false) means the finally block
                // may run off the captured context.
                await _workSpacesStatusTracker.EmitStateMetrics().ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Only logs, since CancelOperation does its own routing.
                Log.Debug("Session Provision canceled");
            }
            catch (Exception ex)
            {
                Log.Error($"Session Provision failed: {ex}");
                // Any other failure is reported under the generic provisioning error code, so the
                // error screen still gets a context.
                var errorContext = new WorkspacesClientException(ErrorCode.PcoipSessionProvisionUnknownError).GetErrorContext(ConnectionStep.SessionProvison);
                _router.NavigateToErrorUseCase(errorContext);
            }
            finally
            {
                // Comparing with true treats a missing session or unset RememberMe as false. The
                // blob is therefore wiped on every outcome, cancellation included, unless
                // RememberMe is explicitly true.
                if (_sessionManager?.CurrentSession?.RememberMe != true)
                {
                    _sessionManager?.CurrentSession?.SuccessfulAuthentication?.WipeAuthBlob();
                }
            }
        }

        private void UpdateUi()
        {
            Ui?.HideActionButtonsAndLinks();
            _ = _sessionManager.CurrentSession;
            Ui?.SetUsername(_interactor.GetCurrentUsername());
            Ui?.SetRegistrationCode(_interactor.GetCurrentRegistrationInfo());
            Ui?.SetTitle(LocalizedStrings.TITLE_PRE_SESSION_HEALTHY);
            Ui?.SetMessage(LocalizedStrings.PROVISIONING_SESSION);
            Ui?.SetCancelButton();
            var branding = _coBrandingInteractor.GetCachedAssets();
            // Either branding source is enough to show assets; the other is passed along even if
            // null.
            if (branding != null || _clientCustomizationCache?.CachedBranding != null)
            {
                Ui?.SetWsAssets(branding, _clientCustomizationCache.CachedBranding);
            }
        }

        public void NavigateToReconnectUseCase()
        {
            _router.NavigateToReconnectUseCase();
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _router.NavigateToBeginPreSessionUseCase();
        }

        public void NavigateToRegistrationUseCase()
        {
            _router.NavigateToRegisterUseCase();
        }

        public void CancelOperation()
        {
            // With throwOnFirstException true, an exception from a registered callback propagates
            // straight out of Cancel, and the navigation below is skipped.
            _cancellationTokenSource.Cancel(throwOnFirstException: true);
            _router.NavigateToSessionEndedUseCase();
        }

        public override void OnDispose()
        {
            // Lowers the processing flag raised at the start of BeginUseCase before base disposal.
            _stateManager.UpdateState(WorkspaceAppState.Processing, false);
            base.OnDispose();
        }

        public void NavigateToPinPage()
        {
        }
    }
}
