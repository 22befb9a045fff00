/*
 * Assembles a WorkspaceInfoDto from the current registration, the current session, the first
 * resource returned by the resource gateway, and the protocol manager's settings. Workspace pools
 * and single workspaces are handled differently. For a pool, the name is the resource id, the id
 * is the session's WSP session id, and the state is forced to healthy. An in-session health check
 * runs only for Highlander resources. If the gateway reports that no resource was found, a
 * placeholder DTO is returned instead. Any other client exception is rethrown to the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    public class WorkspaceInfoInteractor
    {
        private readonly IGetResourcesInteractor _getResourcesInteractor;
        private readonly Infrastructure.ISessionManager _sessionManager;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly DebugHelper _debugHelper;
        private readonly ProtocolManager _protocolManager;
        private readonly IHealthCheckInteractor _healthCheckInteractor;

        public WorkspaceInfoInteractor(
            IGetResourcesInteractor getResourcesInteractor,
            Infrastructure.ISessionManager sessionManager,
            ISettingsInteractor settingsInteractor,
            DebugHelper debugHelper,
            ProtocolManager protocolManager,
            IHealthCheckInteractor healthCheckInteractor)
        {
            _getResourcesInteractor = getResourcesInteractor;
            _sessionManager = sessionManager;
            _settingsInteractor = settingsInteractor;
            _debugHelper = debugHelper;
            _protocolManager = protocolManager;
            _healthCheckInteractor = healthCheckInteractor;
        }

        public async Task<WorkspaceInfoDto> GetWorkspaceInfoAsync()
        {
            var regCode = _settingsInteractor.GetCurrentRegistration()?.RegistrationCode ?? "N/A";
            // This read expects a current session with a successful authentication, because it has
            // no null-conditional guard, unlike the registration and region reads.
            var username = _sessionManager.CurrentSession.SuccessfulAuthentication.Username ?? "N/A";
            var region = _settingsInteractor.GetCurrentRegistration()?.FriendlyRegionName ?? "N/A";
            var bellatiaTermsUrl = _sessionManager.CurrentSession?.RegistrationCode?.Region?.BellatiaServiceTermsUrl ?? "";
            // Yields null, not "N/A", when there is no DCV connection endpoint.
            var DcvConnectionGatewayType = _sessionManager.CurrentSession?.DcvConnectionEndpoint?.gatewayType.ToString();

            try
            {
                // These fields are read before the try block, so the no-resource placeholder below
                // can still show who is signed in and where.
                var response = await _getResourcesInteractor.GetResources(_sessionManager.CurrentSession).ConfigureAwait(false);
                // Only the first resource in the response is described, even if more are returned.
                var streamableResource = response.Response.FirstOrDefault();
                var sessionUrl = _sessionManager.CurrentSession.WspSessionId;

                // For a pool the resource id serves as the display name. For a single workspace
                // the resource's own name is used.
                var workspaceName = streamableResource.ResourceType == DcvResourceType.WORKSPACE_POOL.ToString()
                    ? streamableResource.ResourceId
                    : streamableResource.ResourceDetails.WorkSpaceName ?? "N/A";

                // Pools have no per-workspace id, so the session's WSP session id is shown in its
                // place.
                var workspaceId = streamableResource.ResourceType == DcvResourceType.WORKSPACE_POOL.ToString()
                    ? sessionUrl
                    : streamableResource.ResourceId ?? "N/A";

                var computeType = "N/A";
                var protocol = streamableResource.Protocol;

                // These defaults stand for every protocol except Highlander: status Unavailable
                // and round trip time 0.
                var healthCheckResult = HealthCheckResultType.Unavailable;
                var roundTripTime = 0;
                if (protocol == Protocols.Highlander)
                {
                    (healthCheckResult, roundTripTime) = await _healthCheckInteractor.GetInSessionHealthCheckStatus().ConfigureAwait(false);
                }

                // Keeps the text before the first hyphen, so "ab-cd" becomes "ab". A value without
                // a hyphen, or a null value, leaves "N/A".
                if (streamableResource.ResourceDetails.ComputeType != null
	                && streamableResource.ResourceDetails.ComputeType.Contains('-'))
                {
	                computeType = streamableResource.ResourceDetails.ComputeType.Split('-')[0];
                }

                // Pools have no workspace state of their own and are always reported as healthy,
                // which also makes their status colour green.
                var workspaceState = streamableResource.ResourceType == DcvResourceType.WORKSPACE_POOL.ToString()
                    ? WorkspaceState.WORKSPACE_STATE_HEALTHY
                    : streamableResource.WorkspaceState;

                var status = GetPrettyString(workspaceState.GetDescriptionFromEnumValue());
                var statusColor = GetStatusColor(workspaceState);
                var ip = streamableResource.ResourceDetails.IpAddress ?? "N/A";
                var ipv6 = streamableResource.ResourceDetails.Ipv6Address ?? "N/A";
                // Falls back to "N/A" when the protocol manager has no settings adapter.
                var protocolInfo = _protocolManager.SettingsAdapter?.ConnectionType ?? "N/A";
                var resourceType = streamableResource.ResourceType ?? "N/A";

                return new WorkspaceInfoDto()
                {
                    Username = username,
                    RegCode = regCode,
                    Region = region,
                    WorkspaceName = workspaceName,
                    WorkspaceId = workspaceId,
                    ComputeType = computeType,
                    Status = status,
                    Ip = ip,
                    Ipv6 = ipv6,
                    StatusColor = statusColor,
                    protocol = protocol,
                    protocolInfo = protocolInfo,
                    SessionIds =  _debugHelper.GetLatestSessionIds(),
                    BellatiaTermsUrl = bellatiaTermsUrl,
                    ResourceType = resourceType,
                    DcvConnectionGatewayType = DcvConnectionGatewayType,
                    RoundTripTime = roundTripTime,
                    HealthCheckStatus = healthCheckResult,
                };
            }
            catch (WorkspacesClientException ex)
            {
                // When no resource exists, a placeholder DTO keeps the user, registration, region
                // and terms URL and fills the rest with "N/A" and a black status. Gateway type,
                // round trip time and health status are left at their defaults.
                if (ex.ErrorCode.Equals(ErrorCode.GetResourceNoResourceFound))
                {
                    return new WorkspaceInfoDto()
                    {
                        Username = username,
                        RegCode = regCode,
                        Region = region,
                        WorkspaceName = "N/A",
                        WorkspaceId = "N/A",
                        ComputeType = "N/A",
                        Status = "N/A",
                        Ip = "N/A",
                        Ipv6 = "N/A",
                        StatusColor = StatusColor.Black,

                        // Setting Pcoip arbitrarily as no session/resource has been established yet
                        protocol = Protocols.Pcoip,
                        SessionIds = new(),
                        BellatiaTermsUrl = bellatiaTermsUrl,
                        ResourceType = "N/A"
                    };
                }

                // Rethrows with the original stack trace, letting the presenter show the error
                // message.
                throw;
            }
        }

        /// <summary>
        /// Maps healthy to green and unhealthy to red. Every other state, including pending or
        /// unknown ones, becomes black.
        /// </summary>
        private StatusColor GetStatusColor(WorkspaceState workspaceState)
        {
            switch (workspaceState)
            {
                case WorkspaceState.WORKSPACE_STATE_HEALTHY:
                {
                    return StatusColor.Green;
                }
                case WorkspaceState.WORKSPACE_STATE_UNHEALTHY:
                {
                    return StatusColor.Red;
                }
                default:
                {
                    return StatusColor.Black;
                }
            }
        }

        private string GetPrettyString(string str)
        {
            // Null or empty input is returned unchanged, so the indexing below never sees an empty
            // string.
            if (str.IsNullOrEmpty())
            {
                return str;
            }

            // Uppercases the first character and lowercases the rest, so "aBC" becomes "Abc".
            // Invariant casing keeps the result independent of the machine's culture.
            return char.ToUpperInvariant(str[0]) + str.Substring(1).ToLowerInvariant();
        }
    }
}
