/*
 * Metrics contract that takes topologies through a write-only setter, counts per-display frame
 * refreshes, and returns FPS and topology size.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Protocol
{
    public interface IProtocolMetricsCalculator
    {
        List<Topology> LatestTopology { set; }
        long TopologiesSize { get; }

        void NewFrameRefresh(int displayId);
        long CalculateFPS();
    }
}
