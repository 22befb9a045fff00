/*
 * Converts display layouts in both directions between native memory and the client's Topology
 * list. MapPointerToTopologies reads a packed array of fixed-size records from a pointer the
 * native side supplies. MapTopologiesToPcoip builds a native setting array from a list, using
 * MapRotationToPcoipRotation for each rotation. The two directions share no state, and each call
 * works only on its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.macOS.InSession.ProtocolAdapter
{
    /// <summary>
    /// Display topologies between the PCoIP library and the client, for the macOS version of the
    /// library's calls.
    /// </summary>
    public static class macTopologyCallbackMapper
    {
        /// <summary>Each native display record is x, y, width, height and rotation, 24 bytes apart.</summary>
        public static List<Topology> MapPointerToTopologies(uint numDisplays, IntPtr topologyPtr)
        {
            var topologies = new List<Topology>();
            // With zero displays the loop doesn't run and an empty list is returned; otherwise the
            // pointer must cover numDisplays whole records.
            for (var n = 0; n < numDisplays; n++)
            {
                // Record n starts n * 24 bytes in. For example, the third display (n = 2) starts
                // at offset 48 and its five fields sit at 48, 52, 56, 60 and 64; bytes 20 to 23 of
                // each record are not read.
                var record = topologyPtr + n * 24;
                var topology = new Topology
                {
                    ScreenArea = new System.Drawing.Rectangle(Marshal.ReadInt32(record), Marshal.ReadInt32(record, 4),
                        Marshal.ReadInt32(record, 8), Marshal.ReadInt32(record, 12)),
                    Rotation = (ScreenRotation)Marshal.ReadInt32(record, 16)
                };
                topologies.Add(topology);
                Log.Debug($"Display[{n}] {topology.ScreenArea}");
            }
            return topologies;
        }

        public static PCoIPClientDisplayRotation MapRotationToPcoipRotation(ScreenRotation rotation)
        {
            // Any rotation other than 90, 180 or 270 falls to the default and maps to 0 degrees,
            // including an integer read from native memory that matches no enum member.
            switch (rotation)
            {
                case ScreenRotation.Degree90:
                    return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_90_DEG;
                case ScreenRotation.Degree180:
                    return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_180_DEG;
                case ScreenRotation.Degree270:
                    return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_270_DEG;
                default:
                    return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_0_DEG;
            }
        }

        public static sPCOIP_CLIENT_DISPLAY_SETTING MapTopologiesToPcoip(IEnumerable<Topology> topologies)
        {
            // Count() enumerates the sequence here and foreach enumerates it again, so a lazily
            // built sequence is walked twice and must yield the same items both times. The array's
            // length comes from this first count.
            var settings = PcoipCoreWrapper.new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(topologies.Count());
            var index = 0;
            foreach (var topology in topologies)
            {
                var setting = new sPCOIP_CLIENT_DISPLAY_SETTING
                {
                    topology = new sPCOIP_CLIENT_DISPLAY_TOPOLOGY
                    {
                        rotation = MapRotationToPcoipRotation(topology.Rotation),
                        x = topology.ScreenArea.X,
                        y = topology.ScreenArea.Y,
                        w = topology.ScreenArea.Width,
                        h = topology.ScreenArea.Height
                    }
                };
                // index++ stores the settings in the order the sequence yields them, starting at
                // slot 0.
                PcoipCoreWrapper.sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(settings, index++, setting);
            }
            return settings;
        }
    }
}
