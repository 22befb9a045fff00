using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor
{
    /// <summary>
    /// Reports one heartbeat within a running sequence.
    /// </summary>
    public interface IReportHeartbeatInteractor
    {
        /// <summary>
        /// Report a heartbeat to the BSI/heartbeat service
        /// </summary>
        /// <param name="sessionContext">The current session context</param>
        /// <param name="reportHeartbeatEndpoint">The heartbeat endpoint</param>
        /// <param name="heartbeatSessionId">The unique identifier for the session</param>
        /// <returns>ReportHeartbeatResultDto containing the information to resume an in progress heartbeat sequence</returns>
        ReportHeartbeatResultDto ReportHeartbeat(SessionContext sessionContext, IpFallbackEndpoint reportHeartbeatEndpoint, string heartbeatSessionId);
    }
}
