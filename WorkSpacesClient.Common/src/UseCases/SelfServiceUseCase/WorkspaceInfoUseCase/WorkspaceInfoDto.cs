/*
 * Plain field container that WorkspaceInfoInteractor fills for the workspace information screen.
 * Missing string values arrive as "N/A", with two exceptions: BellatiaTermsUrl falls back to an
 * empty string and DcvConnectionGatewayType to null.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    public class WorkspaceInfoDto
    {
        public string Username;
        public string RegCode;
        public string Region;
        public string WorkspaceName;
        public string WorkspaceId;
        public string ComputeType;
        public string Status;
        public string Ip;
        public string Ipv6;
        public StatusColor StatusColor;
        public string BellatiaTermsUrl;
        public string ResourceType;
        public Protocols protocol;
        public string protocolInfo;
        public string DcvConnectionGatewayType;
        /// <summary>
        /// Stays 0 unless the resource uses the Highlander protocol and the in-session health check
        /// ran.
        /// </summary>
        public int RoundTripTime;
        public HealthCheckResultType HealthCheckStatus;
        /// <summary>
        /// Pairs a timestamp with a session id, taken from the debug helper, or empty when no
        /// resource was found.
        /// </summary>
        public List<KeyValuePair<System.DateTime, string>> SessionIds;
    }
}
