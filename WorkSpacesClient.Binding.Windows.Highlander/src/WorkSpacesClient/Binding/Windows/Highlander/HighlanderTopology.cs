/*
 * Converts screen layouts between managed Topology lists and native CGCLScreen data, and steps
 * through a native CGCLFrameBuffer array by pointer offsets. Every read goes through fixed byte
 * offsets, so the native struct layouts must match the strides used here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.Windows.Highlander
{
    public class DirtyRectangle
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public static class HighlanderTopologyMapper
    {
        private const int IntSizeInBytes = 4;

        public static CGCLScreen MapTopologiesToWsp(List<Topology> topologies)
        {
            // The native array is sized to topologies.Count before filling, and slot i gets the
            // i-th topology in list order.
            var wspScreenLayout = HighlanderWrapper.new_CGCLScreen_Array(topologies.Count);
            int i = 0;
            foreach (var topology in topologies)
            {
                var wspScreen = new CGCLScreen();
                wspScreen.x = topology.ScreenArea.X;
                wspScreen.y = topology.ScreenArea.Y;
                wspScreen.width = (uint)topology.ScreenArea.Width;
                wspScreen.height = (uint)topology.ScreenArea.Height;
                HighlanderWrapper.CGCLScreen_Array_setitem(wspScreenLayout, i, wspScreen);
                i++;
            }
            return wspScreenLayout;
        }

        public static List<Topology> MapCgclScreenLayoutToTopologies(IntPtr ptr)
        {
            var topologies = new List<Topology>();
            IntPtr pointerToScreenLayout = ptr;
            // ptr points at a layout whose first field is the screen-array pointer and whose uint
            // count follows at offset IntPtr.Size, which is 8 in a 64-bit process.
            IntPtr screenPointer = Marshal.PtrToStructure<IntPtr>(pointerToScreenLayout);
            uint screenCount = Marshal.PtrToStructure<uint>(pointerToScreenLayout + IntPtr.Size);
            IntPtr currentScreenPointer = screenPointer;
            for (int i = 0; i < screenCount; i++)
            {
                var cgclScreen = new CGCLScreen(currentScreenPointer, false);
                var topology = new Topology
                {
                    ScreenArea = new Rectangle(cgclScreen.x,
                    cgclScreen.y,
                    (int)cgclScreen.width,
                    (int)cgclScreen.height),
                };
                topologies.Add(topology);
                // Screens are taken to be 16 bytes apart; each is copied into a Rectangle, so the
                // returned list holds no native references.
                currentScreenPointer = currentScreenPointer + 16;
            }

            return topologies;
        }

        public static List<CGCLFrameBuffer> MapBufferListFromCGCLFrameBufferArray(IntPtr frameBufferPtr, int count)
        {
            var frameBufferArray = new CGCLFrameBuffer(frameBufferPtr, false);
            var frameBuffers = new List<CGCLFrameBuffer>();

            for (int i = 0; i < count; i++)
            {
                var frameBuffer = GetItemFromCGCLFrameBufferArray(frameBufferArray, i);
                frameBuffers.Add(frameBuffer);
            }

            return frameBuffers;
        }

        public static CGCLFrameBuffer GetItemFromCGCLFrameBufferArray(CGCLFrameBuffer ary, int index)
        {
            // Item stride is IntPtr.Size plus two ints: 16 bytes in a 64-bit process, so index 3
            // sits 48 bytes past the base, and 12 bytes in a 32-bit one.
            return new CGCLFrameBuffer(CGCLFrameBuffer.getCPtr(ary).Handle + (IntPtr.Size + IntSizeInBytes * 2) * index, false);
        }
    }
}
