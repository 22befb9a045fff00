/*
 * JSON body for a heartbeat post; the lowercase property names are kept as the serialized field
 * names.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.ReportHeartbeat
{
    public class ApiGatewayReportHeartbeatRequest
    {
        public string sessionId { get; set; }
        public string sessionToken { get; set; }
    }
}
