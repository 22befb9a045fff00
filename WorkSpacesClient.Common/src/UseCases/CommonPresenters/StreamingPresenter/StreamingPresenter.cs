/*
 * Routes an allocated resource to the streaming use case that matches its concrete type. Pcoip
 * results go straight to session provisioning. Highlander and DCV results are first prepared
 * through PrepareHighlanderResourceInteractor and then handed to the router. On both prepared
 * paths the session id is appended to the debug helper before navigation, and a failure becomes an
 * error context for ConnectionStep.Streaming that is sent to the router's error use case. The
 * Highlander path clears the password held by PrepareWorkspaceInteractor when it finishes. The DCV
 * path instead emits a PrepareResource metric and records the session id on the current session.
 */
using System;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.UseCases.CommonPresenters.StreamingPresenter
{
    public class StreamingPresenter
    {
        private readonly PrepareHighlanderResourceInteractor _prepareHighlanderResourceInteractor;
        private readonly PrepareWorkspaceInteractor _prepareWorkspaceInteractor;
        private readonly IPrepareWorkspaceRouter _prepareWorkspaceRouter;
        private readonly ISessionManager _sessionManager;

        private readonly DebugHelper _debugHelper;

        public StreamingPresenter(PrepareHighlanderResourceInteractor prepareHighlanderResourceInteractor,
            PrepareWorkspaceInteractor prepareWorkspaceInteractor,
            IPrepareWorkspaceRouter prepareWorkspaceRouter,
            DebugHelper debugHelper, ISessionManager sessionManager)
        {
            _prepareHighlanderResourceInteractor = prepareHighlanderResourceInteractor;
            _prepareWorkspaceInteractor = prepareWorkspaceInteractor;
            _prepareWorkspaceRouter = prepareWorkspaceRouter;
            _debugHelper = debugHelper;
            _sessionManager = sessionManager;
        }
        
        /// <summary>
        /// The type tests run in order and each match returns, so only one branch handles a given
        /// result. A result of any other type, or null, matches no test and nothing happens.
        /// </summary>
        public void NavigateToStreaming(BrokerAllocateResourceResponseDto prepareResourceResult)
        {
            if (prepareResourceResult is PcoipAllocatedResource pcoipStreamableResource)
            {
                // Pcoip results get no preparation step here and are passed to the router as
                // received.
                _prepareWorkspaceRouter.NavigateToPcoipSessionProvisionUseCase(pcoipStreamableResource);
                return;
            }

            if (prepareResourceResult is HighlanderAllocatedResource highlanderStreamableResource)
            {
                NavigateToHighlanderStreaming(highlanderStreamableResource);
                return;
            }

            if (prepareResourceResult is DcvAllocatedResource dcvAllocatedResource)
            {
                NavigateToDcvStreaming(dcvAllocatedResource);
                return;
            }
        }

        private void NavigateToHighlanderStreaming(HighlanderAllocatedResource highlanderAllocatedResource)
        {
            try
            {
                var preparedHighlanderResource = _prepareHighlanderResourceInteractor.PrepareHighlanderResource(highlanderAllocatedResource);
                // The logged text goes through StringUtils.SanitizeHighlander before it is
                // written. A null result logs as an empty interpolation.
                Log.Info($"Starting WSP session using {(preparedHighlanderResource != null ? StringUtils.SanitizeHighlander(preparedHighlanderResource.ToString()) : null)}");
                _debugHelper.AppendHighlanderSessionId(preparedHighlanderResource.HighlanderSessionId);
                _prepareWorkspaceRouter.NavigateToHighlanderStreamingUseCase(preparedHighlanderResource);
            }
            catch (WorkspacesClientException e)
            {
                Log.Error($"WSP Provision failed with WS exception: {e}");
                
                // The error context is built from the caught exception itself, whereas the generic
                // branch below builds one from a new WspProvisionUnknownError.
                var errorContextDto = e.GetErrorContext(ConnectionStep.Streaming);
                _prepareWorkspaceRouter.NavigateToErrorUseCase(errorContextDto);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is only logged: no error use case is opened, and the password is
                // still cleared below.
                Log.Debug("WSP Provision canceled");
            }
            catch (Exception e)
            {
                Log.Error($"WSP Provision failed: {e}");
                
                // Any other exception is reported to the error use case as
                // WspProvisionUnknownError.
                var errorContextDto = new WorkspacesClientException(ErrorCode.WspProvisionUnknownError).GetErrorContext(ConnectionStep.Streaming);
                _prepareWorkspaceRouter.NavigateToErrorUseCase(errorContextDto);
            }
             
            // This runs after the try block completes or after one of its catch blocks handles the
            // failure, so the password is dropped whether or not streaming started.
            _prepareWorkspaceInteractor.ClearPassword();
        }

        private void NavigateToDcvStreaming(DcvAllocatedResource dcvAllocatedResource)
        {
            try
            {
                // DCV preparation goes through the same interactor as Highlander, via
                // PreparedDcvResource.
                var preparedDcvResource = _prepareHighlanderResourceInteractor.PreparedDcvResource(dcvAllocatedResource);
                Log.Info($"Starting WSP session using {(preparedDcvResource != null ? StringUtils.SanitizeHighlander(preparedDcvResource.ToString()) : null)}");
                _debugHelper.AppendHighlanderSessionId(preparedDcvResource.SessionId);
                _prepareWorkspaceRouter.NavigateToDcvStreamingUseCase(preparedDcvResource);
                
                // The success metric is emitted only after navigation has been requested, so a
                // failure in any earlier step reports Fault instead.
                Metric.Emit(Operation.PrepareResource, MetricResult.Success);
                // The current session's WspSessionId is set from the prepared resource's
                // SessionId, the same value that was appended to the debug helper.
                _sessionManager.CurrentSession.WspSessionId = preparedDcvResource.SessionId;
            }
            catch (Exception e)
            {
                // This single catch also receives OperationCanceledException. Here it is logged,
                // counted as Fault and routed to the error use case like any other failure.
                Log.Error($"DCV Provision failed: {e}");
                Metric.Emit(Operation.PrepareResource, MetricResult.Fault);

                var errorContextDto = new WorkspacesClientException(ErrorCode.WspProvisionUnknownError).GetErrorContext(ConnectionStep.Streaming);
                _prepareWorkspaceRouter.NavigateToErrorUseCase(errorContextDto);
            }
        }
    }
}
