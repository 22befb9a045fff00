/*
 * Converts display layouts between native PCoIP records and managed Topology objects, in both
 * directions. Incoming records are read from a contiguous native buffer one fixed-size record at a
 * time. Outgoing ones are written into a native settings array sized to the sequence's count, with
 * rotations translated along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;

namespace WorkspacesClient.Binding.Windows
{
    public static class TopologyCallbackMapper
    {
        public static List<Topology> MapPointerToTopologies(uint numdisplays, IntPtr topologyPtr)
        {
            var topologies = new List<Topology>();

            var ptr = topologyPtr;

            // Each record holds x, y, width, height and rotation as 32-bit ints at offsets 0, 4,
            // 8, 12 and 16. Zero displays gives an empty list without reading the pointer.
            for (var n = 0; n < numdisplays; n++)
            {
                var x = (int) Marshal.PtrToStructure(ptr, typeof(int));
                ptr = ptr + 4;
                var y = (int) Marshal.PtrToStructure(ptr, typeof(int));
                ptr = ptr + 4;
                var w = (int) Marshal.PtrToStructure(ptr, typeof(int));
                ptr = ptr + 4;
                var h = (int) Marshal.PtrToStructure(ptr, typeof(int));
                ptr = ptr + 4;
                var rotation = (ScreenRotation) Marshal.PtrToStructure(ptr, typeof(int));

                var topology = new Topology
                {
                    ScreenArea = new System.Drawing.Rectangle
                    {
                        X = x, Y = y, Width = w, Height = h
                    },
                    Rotation = rotation
                };
                topologies.Add(topology);

                // Move to next displays
                topologyPtr += 24;
                // ptr is reset from the advanced base, so records sit 24 bytes apart even though
                // only 20 bytes are read; for example, display 2 starts at the original pointer
                // plus 48.
                ptr = topologyPtr;

                Log.Debug($"Display[{n}] {topology.ScreenArea}");

            }

            return topologies;
        }

        /// <summary>
        /// Any rotation outside the four known values falls back to 0 degrees.
        /// </summary>
        public static PCoIPClientDisplayRotation MapRotationToPcoipRotation(ScreenRotation rotation)
        {
            switch (rotation)
            {
                case ScreenRotation.Degree0:
                    return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_0_DEG;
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
            // The sequence is enumerated twice, once for the count and once to fill the array, so
            // it must yield the same items both times. Each element is built as a managed setting
            // and copied into slot i in enumeration order.
            var settings = PcoipCoreWrapper.new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY((uint) topologies.Count());
            uint i = 0;
            foreach (var topology in topologies)
            {
                var setting = new sPCOIP_CLIENT_DISPLAY_SETTING();
                var pcoipTopology = new sPCOIP_CLIENT_DISPLAY_TOPOLOGY
                {
                    rotation = MapRotationToPcoipRotation(topology.Rotation),
                    x = topology.ScreenArea.X,
                    y = topology.ScreenArea.Y,
                    w = topology.ScreenArea.Width,
                    h = topology.ScreenArea.Height
                };
                setting.topology = pcoipTopology;

                PcoipCoreWrapper.sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(settings, i, setting);

                i = i + 1;
            }

            return settings;
        }
    }
}
