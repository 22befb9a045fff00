/*
 * Reads one USB device record from native memory at fixed byte offsets, logs it and returns it as
 * a managed device object.
 */
using System;
using System.Runtime.InteropServices;
using Serilog;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.Windows.PCoIP
{
    public static class PcoipUsbMapper
    {
        private const int NameSize = 512;

        public static PcoipUsbDevice MapFrom(IntPtr ptr)
        {
            var usb = new PcoipUsbDevice();

            var tmpPtr = ptr;
            var handle = (uint)Marshal.PtrToStructure(tmpPtr, typeof(uint));
            tmpPtr = tmpPtr + 4;

            // The name is read up to its first null byte, but the pointer always skips the full
            // 512-byte field. So the state is at offset 516, the flag bytes at 520 and 521, the
            // product ID at 522 and the vendor ID at 524.
            var name = Marshal.PtrToStringAnsi(tmpPtr);
            tmpPtr = tmpPtr + NameSize;

            var state = (PcoipUsbDeviceState)Marshal.PtrToStructure(tmpPtr, typeof(int));
            tmpPtr = tmpPtr + 4;

            var isHumanInteractableDevice = (byte)Marshal.PtrToStructure(tmpPtr, typeof(byte));
            tmpPtr = tmpPtr + 1;

            var isAutoForward = (byte)Marshal.PtrToStructure(tmpPtr, typeof(byte));
            tmpPtr = tmpPtr + 1;

            var productId = (UInt16)Marshal.PtrToStructure(tmpPtr, typeof(UInt16));

            var vendorId = (UInt16)Marshal.PtrToStructure(tmpPtr + 2, typeof(UInt16));

            Log.Information($"USB device: {name} state: {state} hid: {isHumanInteractableDevice} vid: 0x{vendorId:X} pid: 0x{productId:X}");

            usb.State = state;
            // A flag byte counts as true only when it is exactly 1, and an empty or null name
            // becomes "Unknown".
            usb.IsAutoForward = isAutoForward == 1;
            usb.IsHumanInteractableDevice = isHumanInteractableDevice == 1;
            usb.handle = handle;
            usb.Name = string.IsNullOrEmpty(name) ? "Unknown" : name;
            usb.ProductId = productId;
            usb.VendorId = vendorId;

            return usb;
        }
    }
}
