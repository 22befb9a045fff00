using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.Heartbeat
{
    /// <summary>
    /// Requests the data needed to begin a heartbeat sequence. The call is synchronous, so keep it
    /// off the UI thread.
    /// </summary>
    public interface IGetHeartbeatInfoGateway
    {
        /// <summary>
        /// Request heartbeat information via GetHeartbeatInfo
        /// </summary>
        /// <param name="sessionContext">The current session context</param>
        /// <param name="endpointUrls">The endpoint urls</param>
        /// <returns>GetHeartbeatInfoResultDto containing the information to start a heartbeat sequence</returns>
        GetHeartbeatInfoResultDto GetHeartbeatInfo(SessionContext sessionContext, List<(string, GenericEndpointType)> endpointUrls);
    }
}
