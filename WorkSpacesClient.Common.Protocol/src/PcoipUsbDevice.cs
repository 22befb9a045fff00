/*
 * Plain record of a USB device: numeric handle, name, state, human-interface and auto-forward
 * flags, vendor and product IDs.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public class PcoipUsbDevice
    {
        public uint handle { get; set; }
        public string Name { get; set; }
        public PcoipUsbDeviceState State { get; set;}
        public bool IsHumanInteractableDevice { get; set;}
        public bool IsAutoForward { get; set; }
        public uint ProductId { get; set;}
        public uint VendorId { get;set;}
    }
}
