/*
 * Turns raw native pointers from cursor and keyboard callbacks into managed protocol objects by
 * reading values at fixed byte offsets. The caller must pick the cursor method that matches the
 * update kind. Keyboard state is mapped in two steps: copy the native struct first, then convert
 * it to lock-key flags only if its validity byte allows.
 */
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using System;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Binding.Windows.PCoIP
{
    public static class PCoIPCursorCallbackMapper {
        /// <summary>
        /// The pointer's own value is the visibility flag and is never dereferenced: zero gives
        /// false, any other value gives true.
        /// </summary>
        public static bool MapPointerToVisibility(IntPtr ptr)
        {
            return ptr.ToInt64() != 0;
        }

        public static CursorLocation MapPointerToCursorLocation(IntPtr ptr)
        {
            if (IntPtr.Zero == ptr)
                return null;

            // The location is two 32-bit ints, X at offset 0 and Y at offset 4. A null pointer
            // yields null instead of a location.
            const int OffsetToY = 4;

            var tmpPtr = ptr;
            var x = (int) Marshal.PtrToStructure(tmpPtr, typeof(int));
            tmpPtr = tmpPtr + OffsetToY;
            var y = (int) Marshal.PtrToStructure(tmpPtr, typeof(int));

            var location = new CursorLocation
            {
                X = x,
                Y = y
            };

            return location;
        }

        public static ShapeData MapPointerToShapeData(IntPtr ptr)
        {
            if (IntPtr.Zero == ptr)
                return null;

            // Header fields are read in order: a 32-bit type at offset 0, then hot-spot X,
            // hot-spot Y, width, height, AND depth and XOR depth as single bytes at offsets 4
            // through 9.
            var tmpPtr = ptr;
            var type = Marshal.PtrToStructure<int>(tmpPtr);
            tmpPtr = tmpPtr + 4;

            var hotX = Marshal.PtrToStructure<byte>(tmpPtr);
            tmpPtr = tmpPtr + 1;

            var hotY = Marshal.PtrToStructure<byte>(tmpPtr);
            tmpPtr = tmpPtr + 1;

            var shapeWidth = Marshal.PtrToStructure<byte>(tmpPtr);
            tmpPtr = tmpPtr + 1;

            var shapeHeight = Marshal.PtrToStructure<byte>(tmpPtr);
            tmpPtr = tmpPtr + 1;

            var andDepth = Marshal.PtrToStructure<byte>(tmpPtr);
            tmpPtr = tmpPtr + 1;

            var xorDepth = Marshal.PtrToStructure<byte>(tmpPtr);

            // The pixel buffer pointer is read at offset 16 and its byte count at offset 24. The
            // bytes are copied into a managed array, so a size of 4096 gives a 4096-byte Data
            // array that no longer depends on the native buffer.
            var regPointer = (IntPtr) Marshal.PtrToStructure(ptr + 16, typeof(IntPtr));

            var dataSize = Marshal.PtrToStructure<uint>(ptr + 24);

            var data = new byte[dataSize];
            Marshal.Copy(regPointer, data, 0, (int)  dataSize);

            var shapeData = new ShapeData
            {
                ShapeDataType = (ShapeDataType) type,
                HotX = hotX,
                HotY = hotY,
                Width = shapeWidth,
                Height = shapeHeight,
                AndDepth = andDepth,
                XorDepth = xorDepth,
                Data = data,
                DataSizeInBytes = dataSize
            };

            return shapeData;
        }
    }

    public static class PcoipKeyboardStateMapper
    {
        public static PcoipKeyboardState MapFrom(IntPtr pointer)
        {
            return Marshal.PtrToStructure<PcoipKeyboardState>(pointer);
        }

        public static LockKeyStates MapFrom(PcoipKeyboardState pcoipState)
        {
            // Lock bits count only when locks_is_valid is exactly 1. Otherwise null is returned,
            // so callers must handle a missing result.
            if (pcoipState.locks_is_valid != 1) {
                Log.Info("Attempting to map a pcoip keyboard state that does not have valid values");
                return null;
            }

            // A flag is true only when every bit of its mask is set in locks.
            return 
                new LockKeyStates
                {
                    CapsLock = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_CAPS_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_CAPS_LOCK_ON, 
                    ScrollLock = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_SCROLL_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_SCROLL_LOCK_ON, 
                    NumLock = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_NUM_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_NUM_LOCK_ON, 
                    Kana = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_KANA_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_KANA_LOCK_ON
                };
        }
    }

    /// <summary>
    /// Field order and sizes decide what PtrToStructure reads: four bytes, then four 16-bit values.
    /// Reordering or retyping a property shifts every later field.
    /// </summary>
    public struct PcoipKeyboardState
    {
        public byte locks_is_valid { get; set; }
        public byte locale_is_valid { get; set; }
        public byte rate_is_valid { get; set; }
        public byte locks { get; set; }
        public ushort language { get; set; }
        public ushort layout { get; set; }
        public ushort interval { get; set; }
        public ushort delay { get; set; }
    }
}
