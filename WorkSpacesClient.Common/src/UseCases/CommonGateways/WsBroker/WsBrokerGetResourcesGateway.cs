/*
 * Fetches the resources a signed-in user can stream and turns them into StreamableResource
 * objects. GetResources posts the auth token, session context and user name, filtered to two
 * resource types, through the endpoint fallback helper. It writes the reply's session context, and
 * for a single resource its type, into the current session before mapping each resource. A missing
 * reply, an error reply or an empty resource list throws WorkspacesClientException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Helpers;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker
{
    public class WsBrokerGetResourcesGateway : IGetResourcesGateway
    {
        /// <summary>
        /// Polling interval in seconds, used when the reply carries no polling configuration.
        /// </summary>
        private const int DefaultPollingInterval = 300;
        private readonly IHttpClientWorker _httpClientWorker;
        public const string GetResourcesAction = "com.amazonaws.wsbrokerservice.WSBrokerService.GetResources";
        private ISessionManager _sessionManager;
        private readonly WsBrokerHelper _brokerHelper;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        public WsBrokerGetResourcesGateway(IHttpClientWorker httpClientWorker, WsBrokerHelper brokerHelper, ISessionManager sessionManager, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _httpClientWorker = httpClientWorker;
            _brokerHelper = brokerHelper;
            _sessionManager = sessionManager;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// authToken and expiry are sent unchanged as the request's AuthToken value and expiry, and
        /// cancellationToken is forwarded to the HTTP call.
        /// </summary>
        public async Task<BrokerGetResourceListDto> GetResources(
            string sessionId,
            string authToken,
            string expiry,
            string username,
            List<(string, GenericEndpointType)> urls,
            SessionContext sessionContext,
            CancellationToken cancellationToken = default)
        {
            GetResourcesRequest request = new GetResourcesRequest()
            {
                AuthToken = new AuthToken()
                {
                    Expires = expiry,
                    Value = authToken
                },
                SessionContext = sessionContext,
                Filters = new List<Filter>
                {
                    new Filter()
                    {
                        // The two RESOURCE_TYPE filters ask for both single workspaces and
                        // workspace pools.
                        FilterType = "RESOURCE_TYPE",
                        FilterValue = "WORKSPACE"
                    },
                    new Filter()
                    {
                        FilterType = "RESOURCE_TYPE",
                        FilterValue = "WORKSPACE_POOL"
                    },
                },
                UserName = username,
                Version = "2.1",
            };
            GetResourcesResponse response = null;
            var peldatraRequestId = System.Guid.NewGuid().ToString();
            Log.Debug("GetResources Request Session-Id: " + sessionId + " Peldatra-id: " + peldatraRequestId);
            var headers = _brokerHelper.GetWSBrokerDefaultHeaders(peldatraRequestId);
            headers.Add("X-Amz-Target", GetResourcesAction);
            // Unlike GetAuthInfo, no custom JSON converter is passed here. Item1 is the reply and
            // Item2 is the answering endpoint.
            var httpResponse = await _endpointFallbackHelper.PostAsyncWithFallback<GetResourcesRequest, GetResourcesResponse>(Operation.GetResources, EndpointService.BROKER, request, urls, null, headers, cancellationToken).ConfigureAwait(false);
            response = httpResponse.Item1;
            // Logging happens before the null check, and the log helper prints an empty list for a
            // null reply.
            LogGetResourcesResponse(httpResponse.Item2, response);
            if (response == null)
            {
                Log.Error("GetResources returned no response");
                throw new WorkspacesClientException(ErrorCode.GetResourceServerFailure);
            }
            response.ThrowOnError();

            // The current session takes the broker's latest context, and a reply without one
            // leaves the previous context in place.
            if (response.SessionContext != null)
            {
                _sessionManager.CurrentSession.SetSessionContext(response.SessionContext);
            }

            // The resource type is recorded only for exactly one resource. With two or more
            // resources, the session's type is left as it was.
            if (response.Resources.Count == 1)
            {
                _sessionManager.CurrentSession.SetWorkSpaceResourceType(response.Resources[0].ResourceType);
            }

            List<StreamableResource> resources = new List<StreamableResource>();

            foreach (var resource in response.Resources)
            {
                // The null check sits inside the loop, so a missing configuration logs once per
                // resource. When the configuration is present, every resource gets the same
                // PollingIntervalSeconds.
                var pollingInterval = DefaultPollingInterval;
                if (response.PollingConfiguration == null)
                {
                    Log.Error($"Polling configuration is null, configuring resource polling default to {DefaultPollingInterval}");
                }
                else
                {
                    pollingInterval = response.PollingConfiguration.PollingIntervalSeconds;
                }

                // The state text is matched against WsBrokerOperationState descriptions, with the
                // enum's default used when nothing matches, and the result is then mapped to a
                // workspace state.
                var streamResource = new StreamableResource(
                    resource.ResourceId,
                    resource.ResourceDetails,
                    resource.ResourceType,
                    WsBrokerOperationStateToWorkspaceStateMapper.GetWorkspaceStateFromWsBrokerOperationalState(EnumExtensions.GetValueFromDescriptionWithDefault<WsBrokerOperationState>(resource.State)),
                    resource.ActionsAuthorized,
                    pollingInterval);

                resources.Add(streamResource);
            }

            // This check runs after the session updates above, so a reply with an empty list has
            // already stored its session context before this throws.
            if (!resources.Any())
            {
                Log.Error("No resources for user");
                throw new WorkspacesClientException(ErrorCode.GetResourceNoResourceFound);
            }

            return new BrokerGetResourceListDto() { Response = resources };
        }

        private static void LogGetResourcesResponse(string url, GetResourcesResponse result)
        {
            var resourcesStr = "";
            if (result?.Resources != null && result.Resources.Any())
            {
                resourcesStr = string.Join(",", result.Resources.Select(r => $"(ResourceId: {r.ResourceId}, ResourceType: {r.ResourceType})"));
            }
            Log.Debug($"Received Http GetResourcesResponse(Url: {url}) with [{resourcesStr}]");
        }
    }
}
