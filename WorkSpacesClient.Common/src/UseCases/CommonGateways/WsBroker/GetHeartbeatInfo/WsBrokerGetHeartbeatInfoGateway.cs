/*
 * Fetches heartbeat settings for a session from the WorkSpaces broker. GetHeartbeatInfo copies the
 * session id and auth token out of the given SessionContext into a
 * WsBrokerGetHeartbeatInfoRequest. It adds the broker default headers plus an X-Amz-Target naming
 * the GetHeartBeatInfo operation, then posts through the endpoint fallback helper across the
 * supplied urls and waits for the result synchronously. Fields from the response are copied into a
 * GetHeartbeatInfoResultDto, and a null response throws a WorkspacesClientException. The request,
 * token and response classes are the shapes sent to and read from the broker.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.Heartbeat;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetHeartbeatInfo
{
    public class AuthToken
    {
        /// <summary>
        /// Expiry is a numeric timestamp here, unlike the string Expires in the resource action
        /// token.
        /// </summary>
        public long ExpirationTimestamp { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Request body for the post; SessionId is read with a null-conditional and can be null when
    /// the context holds no id.
    /// </summary>
    public class WsBrokerGetHeartbeatInfoRequest
    {
        public string SessionId { get; set; }
        public AuthToken AuthToken { get; set; }
    }

    /// <summary>
    /// The gateway reads only the two endpoints, the heartbeat session id and the interval inside
    /// HeartBeatContext; the response's own SessionContext is not copied into the result.
    /// </summary>
    public class WsBrokerGetHeartbeatInfoResponse : WsBrokerResponse
    {
        public SessionContext SessionContext { get; set; }
        public string HeartBeatEndpoint { get; set; }
        public string HeartBeatDualStackEndpoint { get; set; }
        public string HeartBeatSessionId { get; set; }
        public HeartBeatContext HeartBeatContext { get; set; }
    }

    /// <summary>
    /// Keeps no per-call state beyond the two injected helpers set in the constructor.
    /// </summary>
    public class WsBrokerGetHeartbeatInfoGateway : IGetHeartbeatInfoGateway
    {
        private readonly WsBrokerHelper _brokerHelper;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;
        /// <summary>
        /// Sent as the X-Amz-Target header, which tells the broker which operation this post
        /// invokes.
        /// </summary>
        private const string GetHeartbeatInfoAction = "com.amazonaws.wsbrokerservice.WSBrokerService.GetHeartBeatInfo";
        public const string ErrorInvalidInput = "INVALID_INPUT";
        public const string ErrorServiceUnavailable = "SERVICE_UNAVAILABLE";
        public const string ErrorAccessDenied = "ACCESS_DENIED";

        public WsBrokerGetHeartbeatInfoGateway(WsBrokerHelper brokerHelper, IEndpointFallbackHelper endpointFallbackHelper)
        {
            // Both dependencies are checked at construction so GetHeartbeatInfo can use them
            // without null checks.
            ThrowIf.Argument.IsNull(brokerHelper, "brokerHelper cannot be null");
            ThrowIf.Argument.IsNull(endpointFallbackHelper, "endpointFallbackHelper cannot be null");
            _brokerHelper = brokerHelper;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// endpointUrls is handed unchanged to the fallback helper, which picks among its entries;
        /// an empty list is not rejected here.
        /// </summary>
        public GetHeartbeatInfoResultDto GetHeartbeatInfo(SessionContext sessionContext, List<(string, GenericEndpointType)> endpointUrls) 
        {
            // sessionContext must not be null, and sessionContext.AuthToken must also be non-null,
            // because its fields are read with no check.
            ThrowIf.Argument.IsNull(sessionContext, $"SessionContext cannot be null!");
            ThrowIf.Argument.IsNull(endpointUrls, "endpoint url cannot be null");

            var getHeartbeatInfoRequest = new WsBrokerGetHeartbeatInfoRequest
            {
                SessionId = sessionContext?.SessionId,
                AuthToken = new AuthToken
                {
                    Value = sessionContext.AuthToken.Value,
                    ExpirationTimestamp = sessionContext.AuthToken.ExpirationTimestamp
                }
            };

            // A fresh id per call links this debug line to the default headers built from the same
            // id.
            var amznId = Guid.NewGuid().ToString();
            Log.Debug($"GetHeartbeatInfo Request Amzn-id: {amznId}");

            var headers = _brokerHelper.GetWSBrokerDefaultHeaders(amznId);
            headers.Add("X-Amz-Target", GetHeartbeatInfoAction);
            // Blocks the calling thread until the post finishes; callers must not run this where
            // blocking could deadlock.
            var (getHeartbeatInfoResponse, url) = _endpointFallbackHelper.PostAsyncWithFallback<WsBrokerGetHeartbeatInfoRequest, 
                WsBrokerGetHeartbeatInfoResponse>(
                    Operation.GetHeartbeatInfo,
                    EndpointService.BROKER,
                    getHeartbeatInfoRequest,
                    endpointUrls,
                    new AuthMethodJsonConverter(),
                    headers)
                .ConfigureAwait(true)
                .GetAwaiter()
                .GetResult();

            // url is the endpoint the fallback helper reports as having produced the response.
            Log.Debug($"Received Http AuthenticateResponse(Url: {url})");
            // A null response is turned into a client exception so the caller never gets a partly
            // filled result.
            if (getHeartbeatInfoResponse == null)
            {
                Log.Error($"Response for the get heartbeat info call is null");
                throw new WorkspacesClientException(ErrorCode.CustomCode);
            }

            // IntervalInSeconds is read from the nested HeartBeatContext, so the response must
            // carry that object for the result to be built.
            return new GetHeartbeatInfoResultDto
            {
                EndpointUri = getHeartbeatInfoResponse.HeartBeatEndpoint,
                EndpointDualStackUri = getHeartbeatInfoResponse.HeartBeatDualStackEndpoint,
                IntervalInSeconds = getHeartbeatInfoResponse.HeartBeatContext.IntervalInSeconds,
                HeartBeatSessionId = getHeartbeatInfoResponse.HeartBeatSessionId
            };
        }
    }
}
