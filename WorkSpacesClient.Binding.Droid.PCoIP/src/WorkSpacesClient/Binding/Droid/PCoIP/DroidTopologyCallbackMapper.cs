/*
 * Converts display topologies between the native PCoIP form and the managed Topology type in both
 * directions. Incoming, a count and raw pointer are walked as packed records, each becoming a
 * Topology with a Rectangle and a rotation; outgoing, managed topologies are written into a native
 * array made through PcoipCoreWrapper, with rotations translated by MapRotationToPcoipRotation.
 * The class holds no state, so its methods can be called in any order.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using System.Linq;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.Droid.PCoIP {
    public static class DroidTopologyCallbackMapper {
        /// <summary>
        /// Reads numdisplays packed records from native memory; each is 24 bytes: four ints for the
        /// rectangle, an int rotation, then the int port, which is skipped. A count of zero returns
        /// an empty list without touching topologyPtr.
        /// </summary>
        public static List<WorkSpacesClient.Common.Protocol.Topology> MapPointerToTopologies(uint numdisplays, IntPtr topologyPtr) {
            List<WorkSpacesClient.Common.Protocol.Topology> topologyList = new List<WorkSpacesClient.Common.Protocol.Topology>();
            IntPtr current = topologyPtr;

            // x is an int compared with the uint count, so both are widened to long for the
            // comparison and no cast is needed.
            for(int x = 0; x < numdisplays; x++) {
                 int currentX = (int)Marshal.PtrToStructure(current, typeof(int));
                 // Each read moves current on by 4 bytes, so the rectangle takes bytes 0 to 15 of
                 // the record.
                 current += Marshal.SizeOf(typeof(int));
                 int currentY = (int)Marshal.PtrToStructure(current, typeof(int));
                 current += Marshal.SizeOf(typeof(int));
                 int currentWidth = (int)Marshal.PtrToStructure(current, typeof(int));
                 current += Marshal.SizeOf(typeof(int));
                 int currentHeight = (int)Marshal.PtrToStructure(current, typeof(int));
                 current += Marshal.SizeOf(typeof(int));
                 // The raw int is cast straight to ScreenRotation with no range check, so a native
                 // code becomes the ScreenRotation member with the same number; current is not
                 // advanced here, which the +8 below accounts for.
                 ScreenRotation rotation = (Common.Protocol.ScreenRotation)Marshal.PtrToStructure(current, typeof(int));

                 Topology topology = new Topology{
                    ScreenArea = new System.Drawing.Rectangle(currentX, currentY, currentWidth, currentHeight),
                    Rotation = rotation
                 };          

                 topologyList.Add(topology);
                 // Skips 4 rotation bytes plus the 4-byte port; for example the second display
                 // starts at topologyPtr + 24. Changing this stride shifts every later display.
                 current += 8;
            }

            return topologyList;
        }

        public static PCoIPClientDisplayRotation MapRotationToPcoipRotation(WorkSpacesClient.Common.Protocol.ScreenRotation rotation) {
            switch(rotation) {
                case Common.Protocol.ScreenRotation.Degree0: return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_0_DEG;
                case Common.Protocol.ScreenRotation.Degree90: return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_90_DEG;
                case Common.Protocol.ScreenRotation.Degree180: return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_180_DEG;
                case Common.Protocol.ScreenRotation.Degree270: return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_270_DEG;
                // Any rotation outside the four listed, including an out-of-range cast value, maps
                // to 0 degrees instead of failing.
                default: return PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_0_DEG;
            }
        }

        public static sPCOIP_CLIENT_DISPLAY_SETTING MapTopologiesToPcoip(IEnumerable<WorkSpacesClient.Common.Protocol.Topology> topologies) {
            // topologies is enumerated twice, once by Count() and once by the loop, so the
            // sequence must yield the same items both times or the array size and the writes
            // disagree.
            sPCOIP_CLIENT_DISPLAY_SETTING pcoipTopologies = PcoipCoreWrapper.new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(topologies.Count());
            int i = 0;

            foreach(var topology in topologies) {
                // Only the topology field of this fresh setting is assigned here.
                sPCOIP_CLIENT_DISPLAY_SETTING pcoipTopology = new sPCOIP_CLIENT_DISPLAY_SETTING();
                var d = new sPCOIP_CLIENT_DISPLAY_TOPOLOGY();
                d.rotation = MapRotationToPcoipRotation(topology.Rotation);
                d.x = topology.ScreenArea.X;
                d.y = topology.ScreenArea.Y;
                d.w = topology.ScreenArea.Width;
                d.h = topology.ScreenArea.Height;

                pcoipTopology.topology = d;
                // Writes the setting into slot i of the native array; with three topologies, i
                // takes 0, 1 and 2.
                PcoipCoreWrapper.sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(pcoipTopologies, i, pcoipTopology);
                i++;
            }
            // Returns the value made by new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY with its slots
            // filled; for empty input it is the zero-length array, unchanged.
            return pcoipTopologies;     
        }
    }
}
