/*
 * Session metrics contract; the two bool queries also hand back a latency through an out
 * parameter.
 */
namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    public interface ISessionMetricsAdapter
    {
        bool IsSsigCompleted(out long latency);
        bool IsStreaming(out long latency);
        long RoundTripTimeLatency();
        long GetTopologySize();
        long GetFPS();
    }
}
