using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor
{
    /// <summary>
    /// Starts a heartbeat sequence against the broker.
    /// </summary>
    public interface IGetHeartbeatInfoInteractor
    {
        /// <summary>
        /// Request information on BSI and client authorization to start a heartbeat sequence
        /// </summary>
        /// <param name="sessionContext">The current session context</param>
        /// <param name="wsBrokerEndpointUrl">The broker endpoint</param>
        /// <returns>GetHeartbeatInfoResultDto containing the information to start a heartbeat sequence</returns>
        GetHeartbeatInfoResultDto GetHeartbeatInfo(SessionContext sessionContext, IpFallbackEndpoint wsBrokerEndpointUrl);
    }
}
