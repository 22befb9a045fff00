/*
 * Converts the DCV monitor array into the protocol's Topology list, one entry per monitor in array
 * order, each carrying only a screen rectangle.
 */
using System.Collections.Generic;
using DcvMonitor = DcvWpf.Monitor;
using Topology = WorkSpacesClient.Common.Protocol.Topology;

namespace WorkSpacesClient.Windows.InSession.Dcv
{
    internal static class DcvTopologyMapper
    {
        /// <summary>
        /// A null array throws on Length. The (int) casts drop any fractional part toward zero when
        /// the monitor values are fractional, so a width of 1919.6 becomes 1919.
        /// </summary>
        internal static List<Topology> MapMonitorsToTopology(DcvMonitor[] monitors)
        {
            var result = new List<Topology>();
            for (int i = 0; i < monitors.Length; i++)
            {
                result.Add(new Topology()
                {
                    ScreenArea = new System.Drawing.Rectangle()
                    {
                        X = (int)monitors[i].X,
                        Y = (int)monitors[i].Y,
                        Width = (int)monitors[i].Width,
                        Height = (int)monitors[i].Height
                    }
                });
            }

            return result;
        }
    }
}
