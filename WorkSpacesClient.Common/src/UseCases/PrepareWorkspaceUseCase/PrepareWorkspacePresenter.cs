/*
 * Runs the screen shown while a workspace is prepared: it marks the app as processing, sets up the
 * progress UI, awaits the interactor's resource fetch and allocation, then sends the user to
 * streaming, a smart card PIN page, a fallback web login or an error page. The interactor's
 * WorkspaceStateUpdate event is subscribed in the constructor, unsubscribed in OnDispose, and
 * feeds the UI title and message. One token source is handed to the interactor, and
 * CancelOperation can fire it only until the allocation result arrives. Cancellation is logged and
 * swallowed, client exceptions become navigation, and any other exception is logged and rethrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.CommonPresenters.StreamingPresenter;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase
{
    public class PrepareWorkspacePresenter : PresenterBase<IPrepareWorkspacePresenterOutput>, IPrepareWorkspacePresenterInput
    {
        private readonly PrepareWorkspaceInteractor _prepareWorkspaceInteractor;
        private readonly IPrepareWorkspaceRouter _prepareWorkspaceRouter;
        private readonly IProtocolAvailability _protocolAvailability;
        private readonly ICobrandingInteractor _coBrandingInteractor;
        private readonly ClientCustomizationCache _clientCustomizationCache;
        /// <summary>
        /// Created once in the constructor and shared by every BeginUseCase call on this presenter.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly IStateManager _stateManager;
        private readonly StreamingPresenter _streamingPresenter;
        private ISessionManager _sessionManager;
        private readonly IAddInsManagerNotifier _addInsLoadNotifier;
        /// <summary>
        /// Holds the latest allocation result, stored before any cancellation check or navigation.
        /// </summary>
        private BrokerAllocateResourceResponseDto allocateResourceResponse;

        /// <summary>
        /// Gates CancelOperation: true while the resource is being fetched and allocated, false
        /// once DisableCancelButton runs.
        /// </summary>
        private bool cancelEnabled;

        private readonly DebugHelper _debugHelper;

        public PrepareWorkspacePresenter(PrepareWorkspaceInteractor prepareWorkspaceInteractor,
                                  IPrepareWorkspaceRouter prepareWorkspaceRouter,
                                  IProtocolAvailability protocolAvailability,
                                  ICobrandingInteractor coBrandingInteractor,
                                  ClientCustomizationCache clientCustomizationCache,
                                  IStateManager stateManager,
                                  StreamingPresenter streamingPresenter,
                                  DebugHelper debugHelper,
                                  ISessionManager sessionManager,
                                  IAddInsManagerNotifier addInsLoadNotifier)
        {
            _prepareWorkspaceInteractor = prepareWorkspaceInteractor;
            _prepareWorkspaceRouter = prepareWorkspaceRouter;
            _protocolAvailability = protocolAvailability;
            // Paired with the removal in OnDispose, so the interactor stops calling into this
            // presenter once it is disposed.
            _prepareWorkspaceInteractor.WorkspaceStateUpdate += UpdateResourceStatus;
            _coBrandingInteractor = coBrandingInteractor;
            _clientCustomizationCache = clientCustomizationCache;
            _cancellationTokenSource = new CancellationTokenSource();
            _stateManager = stateManager;
            _streamingPresenter = streamingPresenter;
            _debugHelper = debugHelper;
            _sessionManager = sessionManager;
            _addInsLoadNotifier = addInsLoadNotifier;
            EnableDisposing = true;
            cancelEnabled = true;
        }

        public void UpdateResourceStatus(object sender, WorkspaceStateInfo info)
        {
            // Ui may be null when no view is attached, and then the update is skipped.
            Ui?.SetTitle(info.Title);
            Ui?.SetMessage(info.Message);
        }

        public async Task BeginUseCase()
        {
            cancelEnabled = true;
            // The processing flag raised here is cleared only in OnDispose.
            _stateManager.UpdateState(WorkspaceAppState.Processing, true);

            UpdateUi();
            try
            {
                // Iresource manager holds resource, we allocate resource.

                var response = await _prepareWorkspaceInteractor.BeginPrepareWorkspace(_cancellationTokenSource.Token).ConfigureAwait(true);
                allocateResourceResponse = response;
                // Catches a cancel that arrived during the await but was not observed by the
                // interactor, so the flow ends in the OperationCanceledException handler instead
                // of navigating.
                _cancellationTokenSource.Token.ThrowIfCancellationRequested();
                // Past this point cancel requests are ignored, because navigation to the next page
                // follows.
                DisableCancelButton();

                // After preparing workspace, kick off addins loading
                _addInsLoadNotifier.NotifyAddInsLoad(this);

                if (_protocolAvailability.IsProtocolAvailable(response))
                {
                    // A Highlander resource with smart card login goes to the PIN page when the
                    // session has no cached WspResource, and straight to streaming when it does.
                    if (response is HighlanderAllocatedResource &&
                        _sessionManager?.CurrentSession?.SessionLoginType() == LoginType.SmartCard)
                    {
                        // in case of wsp flow, pin would be prompted at ConnectionPresenter after successful connection.
                        // But for CWA smartcard pin is prompted before website navigation.
                        if (_sessionManager?.CurrentSession?.WspResource == null)
                        {
                            _prepareWorkspaceRouter.NavigateToSmartCardPinUseCase(response);
                        }
                        else
                        {
                            _streamingPresenter.NavigateToStreaming(response);
                        }
                    }
                    else
                    {
                        // For PCoIP without remember me, the password is wiped from both the
                        // session and the stored authentication before streaming starts; if there
                        // is no session, the wipes do nothing.
                        if (response is PcoipAllocatedResource && _sessionManager?.CurrentSession?.RememberMe != true)
                        {
                            // We try to wipe the password after connection is initiated
                            _sessionManager?.CurrentSession?.WipePassword();
                            _sessionManager?.CurrentSession?.SuccessfulAuthentication?.WipePassword();
                        }

                        _streamingPresenter.NavigateToStreaming(response);
                    }
                }
                else
                {
                    // No usable protocol: a Highlander result is reported as unsupported, anything
                    // else as a generic presession error.
                    if (response is HighlanderAllocatedResource)
                    {
                        // If non of the protocols are available and we have HighlanderResponse, throw Unsupported Error.
                        throw new WorkspacesClientException(ErrorCode.WspUnsupported);
                    }

                    throw new WorkspacesClientException(ErrorCode.PresessionGenericError);
                }
            }
            catch (WorkspacesClientException e)
            {
                // The fallback login is used only when allocation reports FallbackLoginRequired
                // and the authentication carries a fallback method; every other client error goes
                // to the error page.
                var warpdriveauth = _sessionManager?.CurrentSession?.SuccessfulAuthentication?.FallbackAuthMethod;
                if (e.ErrorCode == ErrorCode.AllocateResourceFallbackLoginRequired &&
                    warpdriveauth != null)
                {
                    Log.Debug($"AllocateResource FallbackLoginRequired, AuthProvider: {warpdriveauth.AuthProvider}");
                    Metric.Emit(Operation.FallbackLoginRequired, MetricResult.Success);
                    // Copies the fallback method into the form the WarpDrive route takes, with
                    // CaptureCreds evaluated now.
                    var warpDriveAuthenticationMethod = new WarpDriveAuthenticationMethod
                    {
                        Url = warpdriveauth.Url,
                        Username = warpdriveauth.Username,
                        AuthProvider = warpdriveauth.AuthProvider,
                        CaptureCreds = warpdriveauth.CaptureCreds()
                    };

                    _prepareWorkspaceRouter.NavigateToWarpDrive(warpDriveAuthenticationMethod);
                }
                else
                {
                    // The error context is tagged with the GetResources step.
                    ErrorContextDto errorContext = e.GetErrorContext(ConnectionStep.GetResources);
                    _prepareWorkspaceRouter.NavigateToErrorUseCase(errorContext);
                }
            }
            catch (OperationCanceledException)
            {
                // No navigation here, since CancelOperation has already routed to the
                // session-ended page.
                Log.Debug("PrepareWorkSpaces canceled");
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                // Rethrows with the original stack after logging.
                throw;
            }
        }

        private void UpdateUi()
        {
            Ui?.HideActionButtonsAndLinks();
            // Username and registration info come from the interactor's base class.
            Ui?.StartProgressBar(_prepareWorkspaceInteractor.GetCurrentUsername(), _prepareWorkspaceInteractor.GetCurrentRegistrationInfo());
            Ui?.SetCancelButton();
            var assets = _coBrandingInteractor.GetCachedAssets();
            // Branding is applied when either cached cobranding assets or customization branding
            // exists; the UI receives both values, one of which may be null.
            if (assets != null || _clientCustomizationCache?.CachedBranding != null)
            {
                Ui?.SetWsAssets(assets, _clientCustomizationCache.CachedBranding);
            }
        }

        private void DisableCancelButton()
        {
            cancelEnabled = false;
            // Hides the cancel button that UpdateUi set up.
            Ui?.HideActionButton();
        }

        public void NavigateToReconnectUseCase()
        {
            _prepareWorkspaceRouter.NavigateToReconnectUseCase();
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _prepareWorkspaceRouter.NavigateToBeginPreSessionUseCase();
        }

        public void NavigateToRegistrationUseCase()
        {
            _prepareWorkspaceRouter.NavigateToRegisterUseCase();
        }

        public void CancelOperation()
        {
            // A click that lands after the allocation finished is logged and ignored, so a started
            // connection is not torn down.
            if (!cancelEnabled)
            {
                Log.Info("Cancel Button interacted with past check for cancellation, ignoring.");
                return;
            }

            // Cancels the token seen by the interactor, then navigates at once without waiting for
            // BeginUseCase to unwind.
            _cancellationTokenSource.Cancel(true);
            _prepareWorkspaceRouter.NavigateToSessionEndedUseCase();
        }

        public override void OnDispose()
        {
            // Clears the processing flag raised in BeginUseCase and detaches from the interactor's
            // event.
            _stateManager.UpdateState(WorkspaceAppState.Processing, false);
            _prepareWorkspaceInteractor.WorkspaceStateUpdate -= UpdateResourceStatus;
            base.OnDispose();
        }

        /// <summary>
        /// The body is empty, so a call leaves the current page unchanged.
        /// </summary>
        public void NavigateToPinPage()
        {
        }
    }
}
