/*
 * Turns native cursor callback arguments into managed values: a visibility flag and a ShapeData
 * holding a copy of the cursor bitmap.
 */
using System;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.macOS.Highlander {
public static class HighlanderCursorCallbackMapper {
    public static bool MapPointerToVisibility(IntPtr ptr) {
        return ptr != IntPtr.Zero;
    }

    public static ShapeData MapPointerToShapeDataHighlander (byte format, IntPtr ptr, uint hotSpotX, uint hotSpotY,
        uint width, uint height, uint datasize) {
        if (ptr == IntPtr.Zero) {
            return null;
        }

        // datasize bytes are copied into a managed array, so the ShapeData stays usable
        // independent of the native buffer; format is cast to CursorFormat without a range check.
        var bytes = new byte [datasize];
        System.Runtime.InteropServices.Marshal.Copy(ptr, bytes, 0, (int)datasize);
            
        return new ShapeData {
            CursorFormat     = (CursorFormat)format,
            HotX             = hotSpotX,
            HotY             = hotSpotY,
            Width            = width,
            Height           = height,
            Data             = bytes,
            DataSizeInBytes  = datasize
        };
    }
}
}
