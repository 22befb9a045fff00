using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.Heartbeat
{
    /// <summary>
    /// Sends one heartbeat for an ongoing sequence. The heartbeatSessionId must be the id obtained
    /// when the sequence started. The call is synchronous, so keep it off the UI thread.
    /// </summary>
    public interface IReportHeartbeatGateway
    {
        /// <summary>
        /// Report a heartbeat via ReportHeartbeat
        /// </summary>
        /// <param name="sessionContext">The current session context</param>
        /// <param name="endpointUrls">The endpoint urls</param>
        /// <param name="heartbeatSessionId">The unique identifier for the session</param>
        /// <returns>ReportHeartbeatResultDto containing the information to resume an in progress heartbeat sequence</returns>
        ReportHeartbeatResultDto ReportHeartbeat(SessionContext sessionContext, List<(string, GenericEndpointType)> endpointUrls, string heartbeatSessionId);
    }
}
