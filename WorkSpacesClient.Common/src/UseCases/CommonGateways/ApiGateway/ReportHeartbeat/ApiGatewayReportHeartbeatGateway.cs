/*
 * Reports a session heartbeat to the EUC_SSO service and returns the refreshed token and heartbeat
 * context. ReportHeartbeat checks its inputs, builds a JSON body from the heartbeat session id and
 * the session's auth token, tags the request with a new random request id and fixed headers, then
 * posts it through the endpoint fallback helper across the given URLs. The post blocks until it
 * completes, and the response fields are copied into a ReportHeartbeatResultDto.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.Heartbeat;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.ReportHeartbeat
{
    public class ApiGatewayReportHeartbeatGateway : IReportHeartbeatGateway
    {
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        public const string ErrorInvalidInput = "INVALID_INPUT";
        public const string ErrorServiceUnavailable = "SERVICE_UNAVAILABLE";
        public const string ErrorAccessDenied = "ACCESS_DENIED";

        public ApiGatewayReportHeartbeatGateway(IEndpointFallbackHelper endpointFallbackHelper)
        {
            // The helper is checked once here, so ReportHeartbeat can use it without a null check.
            ThrowIf.Argument.IsNull(endpointFallbackHelper, "endpointFallbackHelper cannot be null");
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// Construct ReportHeartbeat POST Json request and return the result.
        /// </summary>
        /// <param name="sessionContext">Session Context</param>
        /// <param name="endpointUrls">Input endpoints to fallback to.</param>
        /// <param name="heartbeatSessionId">WS Web Session Id</param>
        /// <returns>ReportHeartbeatResultDto</returns>
        public ReportHeartbeatResultDto ReportHeartbeat(SessionContext sessionContext, List<(string, GenericEndpointType)> endpointUrls, string heartbeatSessionId)
        {
            ThrowIf.Argument.IsNull(sessionContext, "sessionContext cannot be null");
            ThrowIf.Argument.IsNull(endpointUrls, "endpointUrls cannot be null");
            // The condition passed in is true only when the id has at least one non-whitespace
            // character; for example, "   " yields false and is rejected as blank.
            ThrowIf.Argument.IsFalse((!String.IsNullOrWhiteSpace(heartbeatSessionId)), "heartbeatSessionId cannot be blank");

            // sessionContext is known to be non-null here, but AuthToken may be null, in which
            // case sessionToken is sent as null rather than throwing.
            var heartbeatRequest = new ApiGatewayReportHeartbeatRequest
            {
                sessionId = heartbeatSessionId,
                sessionToken = sessionContext?.AuthToken?.Value
            };

            // A new GUID is made for each call, logged here, and sent as the request-id header, so
            // one request can be matched across client and service logs.
            string peldatra_id = Guid.NewGuid().ToString();
            Log.Debug("ReportHeartbeat Request Peldatra-id: " + peldatra_id);

            // Fixed headers for every heartbeat; only the request id changes between calls.
            var requestHeaders = new Dictionary<string, string>
            {
                {"Accept", "application/json, text/javascript, */*"},
                {"x-peldatra-RequestId", peldatra_id},
                { "Connection", "Keep-Alive" },
                { "User-Agent", "command/euc-sso-sm.report-heart-beat" },
                { "Cache-Control", "no-cache" },
                { "ContentType", "application/x-amz-json-1.1" }
            };

            (ApiGatewayReportHeartbeatResponse gatewayResponse, string workingUrl) = _endpointFallbackHelper.PostAsyncWithFallback<ApiGatewayReportHeartbeatRequest, ApiGatewayReportHeartbeatResponse>(
                Operation.ReportHeartbeat, EndpointService.EUC_SSO, heartbeatRequest, endpointUrls, null, requestHeaders, CancellationToken.None, 10000u, false).Result;

            // The post above blocks this thread through .Result until the helper finishes, so a
            // failure appears here as an AggregateException wrapping the original error.
            Log.Debug($"Received Http ApiGatewayReportHeartbeatResponse(Url: {workingUrl})");

            // Only the token and heartbeat context are carried forward; any other response data is
            // dropped.
            var result = new ReportHeartbeatResultDto
            {
                SsoAuthToken = gatewayResponse.SessionToken,
                HeartbeatContext = gatewayResponse.HeartbeatContext,
            };

            return result;
        }
    }
}
