/*
 * Heartbeat report result: an SSO auth token and the returned heartbeat context.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor
{
    public class ReportHeartbeatResultDto {
	public string SsoAuthToken { get; set; }
        public HeartBeatContext HeartbeatContext { get; set; }
    }
}
