/*
 * Translates screen layouts between managed Topology lists and native CGCLScreen and
 * CGCLFrameBuffer memory by walking raw pointers with fixed offsets. The offsets assume an 8-byte
 * pointer, 4-byte ints and 16-byte screen and frame-buffer records, so they must change if the
 * native layouts do.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.macOS.Highlander {
public static class HighlanderTopologyMapper
    {
        private static int _bitSizeInBytes = 8;
        private static int _intSizeInBytes = 4;

        public static CGCLScreen MapTopologiesToWsp(List<Topology> topologies)
        {
            // Allocates a native array of topologies.Count entries and copies each ScreenArea into
            // it; width and height are cast to uint, so negative sizes wrap to large values.
            var topologyArray = HighlanderWrapper.new_CGCLScreen_Array(topologies.Count);
            int i = 0;
            foreach (var topology in topologies)
            {
                var cgclScreen = new CGCLScreen();
                cgclScreen.x = topology.ScreenArea.X;
                cgclScreen.y = topology.ScreenArea.Y;
                cgclScreen.width = (uint)topology.ScreenArea.Width;
                cgclScreen.height = (uint) topology.ScreenArea.Height;
                HighlanderWrapper.CGCLScreen_Array_setitem(topologyArray, i, cgclScreen);
                i++;
            }

            return topologyArray;
        }

        public static List<Topology> MapCgclScreenLayoutToTopologies(IntPtr ptr)
        {
            List<Topology> topologies = new List<Topology>();

            var ptr_ = ptr;
            // The layout header holds the array pointer at offset 0 and a uint count at offset 8;
            // entries follow at 16-byte steps, so with count 2 starting at P the second screen is
            // read at P+16.
            var ptrToFirstLayout = Marshal.PtrToStructure<IntPtr>(ptr_);
            ptr_ += _bitSizeInBytes; 
            var length = Marshal.PtrToStructure<uint>(ptr_);
            var ptrToLayout = ptrToFirstLayout;

            for (int i = 0; i < length; i++)
            {
                var cgclScreenLayout  = new CGCLScreen(ptrToLayout, false);
                var topology = new Topology {
                    ScreenArea = new System.Drawing.Rectangle(cgclScreenLayout.x, cgclScreenLayout.y, (int)cgclScreenLayout.width, (int)cgclScreenLayout.height)
                };
                
                topologies.Add(topology);
                ptrToLayout += _intSizeInBytes * 4;
            }
            return topologies;
        }

        public static List<CGCLFrameBuffer> MapBufferListFromCGCLFrameBufferArray(IntPtr frameBufferPtr, int count)
        {
            var arry = new CGCLFrameBuffer(frameBufferPtr, false);

            List<CGCLFrameBuffer> result = new List<CGCLFrameBuffer>();
            
            for (int i = 0; i < count; i++)
            {
                var item = GetItemFromCGCLFrameBufferArray(arry, i);
                result.Add(item);
            }
            
            return result;
        }

        public static CGCLFrameBuffer GetItemFromCGCLFrameBufferArray(CGCLFrameBuffer ary, int index)
        {
            // Each frame-buffer entry is 8 + 2*4 = 16 bytes, so index 3 lands at base + 48; the
            // returned wrapper does not own that memory.
            return new CGCLFrameBuffer(CGCLFrameBuffer.getCPtr(ary).Handle + (_bitSizeInBytes + 2 * _intSizeInBytes) * index, 
                false);
        }
    }
}
