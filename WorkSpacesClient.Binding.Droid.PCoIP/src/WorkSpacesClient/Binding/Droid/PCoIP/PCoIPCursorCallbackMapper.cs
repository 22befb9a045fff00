/*
 * Decodes the untyped data pointer of cursor callbacks into managed values: a visibility flag
 * carried in the pointer value itself, an x and y location read from two consecutive ints, or a
 * shape record copied out together with its pixel buffer. Location and shape return null for a
 * zero pointer.
 */
using System.Runtime.InteropServices;
using System;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.Droid.PCoIP {
    public static class PCoIPCursorCallbackMapper {
        public static bool MapPointerToVisibility(IntPtr ptr) {
            // The pointer is never dereferenced here; its numeric value is the flag, so any
            // nonzero value means visible.
            int visibility = (int)ptr;
            return visibility != 0;
        }

        public static CursorLocation MapPointerToCursorLocation(IntPtr ptr) {
            if(ptr == IntPtr.Zero) {
                return null;
            }

            var current = ptr;
            // x is at offset 0 and y at offset 4.
            int x = (int)Marshal.PtrToStructure(current, typeof(int));
            current += Marshal.SizeOf(typeof(int));
            int y = (int)Marshal.PtrToStructure(current, typeof(int));

            return new CursorLocation{X = x, Y  = y};
        }

        public static ShapeData MapPointerToShapeData(IntPtr ptr) {
            if(ptr == IntPtr.Zero) {
                return null;
            }

            IntPtr current = ptr;
            Int32 shapeType = Marshal.PtrToStructure<Int32>(current);
            current += Marshal.SizeOf(typeof(Int32));
            // The six one-byte fields sit at offsets 4 to 9 in order: hotx, hoty, width, height,
            // andDepth and xorDepth.
            byte hotx = Marshal.PtrToStructure<byte>(current);
            current += 1;
            byte hoty = Marshal.PtrToStructure<byte>(current);
            current += 1;
            byte width = Marshal.PtrToStructure<byte>(current);
            current += 1;
            byte height = Marshal.PtrToStructure<byte>(current);
            current += 1;
            byte andDepth = Marshal.PtrToStructure<byte>(current);
            current += 1;
            byte xorDepth = Marshal.PtrToStructure<byte>(current);
            current += 1;
            // The buffer pointer and its size are read at fixed offsets 16 and 24 from ptr, not
            // from current, so the running offset after the byte fields does not affect them.
            IntPtr dataBuffer = (IntPtr)Marshal.PtrToStructure(ptr+16, typeof(IntPtr));
            current += Marshal.SizeOf(typeof(IntPtr));
            UInt32 dataSizeInBytes = Marshal.PtrToStructure<UInt32>(ptr+24);

            byte[] data = new byte[(int)dataSizeInBytes];
            // Copies dataSizeInBytes bytes out of native memory into the managed array, so the
            // returned ShapeData does not refer to the native buffer; a size of 0 gives an empty
            // array.
            Marshal.Copy(dataBuffer, data, 0 ,(int)dataSizeInBytes);

            return new ShapeData {
                ShapeDataType = (Common.Protocol.ShapeDataType)shapeType,
                HotX = hotx,
                HotY = hoty,
                Width = width,
                Height = height,
                AndDepth = andDepth,
                XorDepth = xorDepth,
                Data = data,
                DataSizeInBytes = dataSizeInBytes
            };
        }
    }
}
