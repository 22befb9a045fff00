/*
 * Heartbeat reply holding the new session token and the context for the next heartbeat.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.ReportHeartbeat
{
    public class ApiGatewayReportHeartbeatResponse
    {
        public string SessionToken { get; set; }
        public HeartBeatContext HeartbeatContext { get; set; }
    }
}
