/*
 * Turns raw cursor callback arguments into managed values: a visibility flag, and a ShapeData with
 * its own copy of the cursor bytes.
 */
using System;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.Windows.Highlander
{
    public static class HighlanderCursorCallbackMapper
    {
        public static bool MapPointerToVisibility(IntPtr ptr)
        {
            // Only zero versus non-zero counts; nothing is read through the pointer.
            return ptr != IntPtr.Zero;
        }

        public static ShapeData MapPointerToShapeDataHighlander(byte format, IntPtr ptr, uint hotSpotX, uint hotSpotY, uint width, uint height, uint datasize)
        {
            if (ptr == IntPtr.Zero) return null;
            var data = new byte[datasize];
            // The managed copy stays valid after the native buffer is gone; datasize 0 yields an
            // empty array.
            Marshal.Copy(ptr, data, 0, (int)datasize);

            return new ShapeData
            {
                CursorFormat = (CursorFormat)format,
                HotX = hotSpotX,
                HotY = hotSpotY,
                Width = width,
                Height = height,
                Data = data,
                DataSizeInBytes = datasize
            };
        }
    }
}
