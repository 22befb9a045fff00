/*
 * Sends one action on one resource to the broker and checks the outcome. PerformResourceAction
 * builds a version 2.1 request from the current session context (or a bare one built from the
 * given session id), the token and the typed user input. It adds a fresh correlation id and the
 * target header, then posts through the endpoint fallback helper. A missing response, a response
 * carrying an error, or a result type other than PENDING or SUCCESS ends in an exception. A normal
 * return means the broker accepted the action, which may still be pending.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction
{
    /// <summary>
    /// Generic form with typed result values; the response type below uses the non-generic form, so
    /// only ResultType is read.
    /// </summary>
    public class DoActionResult<T>
    {
        public string ResultType { get; set; }

        public T ResultValues { get; set; }
    }

    public class DoActionResult
    {
        public string ResultType { get; set; }
    }

    /// <summary>
    /// The type argument fixes the user input for one action, e.g.
    /// ResourceAction&lt;SwitchRunningModeUserInput&gt; carries NewRunningMode.
    /// </summary>
    public class ResourceAction<T> where T : class
    {
        public string ActionType { get; set; }

        public T ActionUserInput { get; set; }
    }

    public class SwitchRunningModeUserInput
    {
        public string NewRunningMode { get; set; }
    }

    public class IncreaseRootVolumeSizeUserInput
    {
        public string NewRootVolume { get; set; }
    }

    public class IncreaseUserVolumeSizeUserInput
    {
        public string NewUserVolume { get; set; }
    }

    public class UpgradeComputeTypeUserInput
    {
        public string NewComputeUpgradeType { get; set; }
    }

    public class DowngradeComputeTypeUserInput
    {
        public string NewComputeDowngradeType { get; set; }
    }

    /// <summary>
    /// Request that the gateway actually sends; the non-generic PerformResourceActionRequest below
    /// is a different shape, with client input and metadata.
    /// </summary>
    public class PerformResourceActionRequest<T> where T : class
    {
        public string Version { get; set; }

        public SessionContext SessionContext { get; set; }

        public AuthToken AuthToken { get; set; }

        public WsBrokerResource Resource { get; set; }

        public ResourceAction<T> Action { get; set; }
    }

    public class PerformResourceActionResponse : WsBrokerResponse
    {
        public DoActionResult ActionResult { get; set; }
    }

    /// <summary>
    /// Same shape as the AuthToken in the GetResources namespace but a distinct type, so values
    /// must be copied field by field between them.
    /// </summary>
    public class AuthToken
    {
        public string Value { get; set; }
        public string Expires { get; set; }
    }

    public class WsBrokerResource
    {
        public string ResourceType { get; set; }
        public string ResourceId { get; set; }
    }

    public class Action
    {
        public string ActionType { get; set; }
        public ActionClientInput ActionClientInput { get; set; }
        public ActionUserInput ActionUserInput { get; set; }
    }

    public class ActionClientInput
    {
        public string ClientIp { get; set; }
        public string ClientMacAddress { get; set; }
        public string Timezone { get; set; }
    }

    /// <summary>
    /// Adds version, fingerprint and model to the base client input fields.
    /// </summary>
    public class ActionClientInputV2 : ActionClientInput
    {
        public string ClientVersion { get; set; }
        public string ClientFingerPrint { get; set; }
        public string ClientModel { get; set; }
    }

    public class ActionUserInput
    {
        public string Protocol { get; set; }
    }

    public class PerformResourceActionRequest
    {
        public string Version { get; set; }

        public SessionContext SessionContext { get; set; }

        public AuthToken AuthToken { get; set; }

        public WsBrokerResource Resource { get; set; }

        public Action Action { get; set; }

        public List<KeyValuePair<string, string>> WSPClientMetadata { get; set; } 
    }

    public class WsBrokerPerformResourceActionGateway : IPerformResourceActionGateway
    {
        /// <summary>
        /// Sent as the X-Amz-Target header to name the broker operation being called.
        /// </summary>
        public const string PerformResourceActionAction = "com.amazonaws.wsbrokerservice.WSBrokerService.PerformResourceAction";
        private readonly IHttpClientWorker _httpClientWorker;
        private readonly WsBrokerHelper _brokerHelper;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;
        private ISessionManager _sessionManager;

        public WsBrokerPerformResourceActionGateway(
            IHttpClientWorker httpClientWorker, 
            WsBrokerHelper brokerHelper,
            ISessionManager sessionManager,
            IEndpointFallbackHelper endpointFallbackHelper)
        {
            _httpClientWorker = httpClientWorker;
            _brokerHelper = brokerHelper;
            _sessionManager = sessionManager;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        public async Task PerformResourceAction<TUserInput>(ResourceAction<TUserInput> action, 
            string resourceId, 
            string sessionId, 
            string authToken, 
            string expiry,
            List<(string, GenericEndpointType)> urls,
            Operation operation) where TUserInput : class
        {
            // An active session's context wins, and the sessionId argument then only appears in
            // the log line; a new context holding just sessionId is used when the manager or its
            // current session is null.
            var sessionContext = _sessionManager?.CurrentSession?.SessionContext ?? new SessionContext { SessionId = sessionId };

            // The resource type is fixed to "WORKSPACE", so this gateway only acts on that
            // resource type.
            PerformResourceActionRequest < TUserInput > perfResourceActionRequest = new PerformResourceActionRequest< TUserInput >
                {
                    SessionContext = sessionContext,
                    AuthToken = new AuthToken { Value = authToken, Expires = expiry },
                    Action = action,
                    Resource = new WsBrokerResource { ResourceId = resourceId, ResourceType = "WORKSPACE" },
                    Version = "2.1"
                };

            // One new id per call, placed in the default headers and in the log line so a request
            // can be matched to its log entries.
            var amznId = Guid.NewGuid().ToString();
            Log.Debug($"PerformResourceAction-{perfResourceActionRequest.Action.ActionType} Request Session-Id: {sessionId} Amzn-id: {amznId}");

            var headers = _brokerHelper.GetWSBrokerDefaultHeaders(amznId);
            headers.Add("X-Amz-Target", PerformResourceActionAction);
            // Returns the deserialized response together with the URL it came from; the URL is
            // only used for logging.
            var (actionResponse, url) = await _endpointFallbackHelper.PostAsyncWithFallback<PerformResourceActionRequest<TUserInput>, PerformResourceActionResponse>(
                operation, 
                EndpointService.BROKER,
                perfResourceActionRequest, 
                urls, 
                null, 
                headers).ConfigureAwait(false);


            // Logged before the null check so an empty reply still leaves a line with an empty
            // result detail.
            LogPerformResourceActionResponse(url, actionResponse);
            if (actionResponse == null)
            {
                Log.Error("PerformResourceAction returned no response");
                throw new WorkspacesClientException(ErrorCode.PerformResourceActionServerFailure);
            }
            // Error fields on the response are handled here, before the result type is looked at.
            actionResponse.ThrowOnError();

            // A missing ActionResult or ResultType is accepted without error. Case is ignored:
            // "pending" becomes "PENDING" and passes, while "FAILED" throws.
            if (actionResponse?.ActionResult?.ResultType != null)
            {
                var resultType = actionResponse.ActionResult.ResultType.ToUpperInvariant();
                if (resultType != "PENDING" && resultType != "SUCCESS")
                {
                    Log.Error($"Perform Resource Action failed, unexpected result: {resultType}");
                    throw new WorkspacesClientException(ErrorCode.PerformResourceActionServerFailure);
                }
            }
        }

        /// <summary>
        /// Logs the URL and, when present, the result type; nothing else from the response is
        /// written.
        /// </summary>
        private static void LogPerformResourceActionResponse(string url, PerformResourceActionResponse response)
        {
            string resultDetail = "";
            if (response?.ActionResult != null)
            {
                resultDetail = "ResultType: " + response.ActionResult.ResultType;
            }

            Log.Debug($"Received Http PerformResourceActionResponse(Url: {url}) with ({resultDetail})");
        }

    }
}
