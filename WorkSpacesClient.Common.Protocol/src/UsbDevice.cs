/*
 * Describes a USB device offered for redirection. The first constructor reads the redirected state
 * from a string and derives the device type from the class string. The second builds the device
 * from disabled and HID flags, always types it UsbOther and leaves DeviceClass null.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public class UsbDevice
    {
        public string Name { get; }
        public string DeviceClass { get; }
        public RedirectedDeviceType DeviceType { get; }
        public string Id { get; }
        public bool Redirected { get; set; }
        public bool Disabled { get; set; }
        public bool IsHID { get; set; }
        public string FilterString { get; set; }

        public UsbDevice(string name, string deviceClass, string id, string state, string filterString = null)
        {
            Name = name;
            DeviceClass = deviceClass;
            Id = id;
            // Only the exact string "1" counts as redirected; any other value, null included,
            // gives false.
            Redirected = state == "1";
            // Matching is on the leading characters and is case-sensitive. Example: class "0E0100"
            // becomes UsbCamera, while "0e0100" falls through to UsbOther. A null class string
            // throws here.
            DeviceType = deviceClass.StartsWith("08") ? RedirectedDeviceType.UsbMassStorage :
                         deviceClass.StartsWith("0B") ? RedirectedDeviceType.UsbSmartCard :
                         deviceClass.StartsWith("07") ? RedirectedDeviceType.UsbPrinter :
                         deviceClass.StartsWith("0E") ? RedirectedDeviceType.UsbCamera :
                         RedirectedDeviceType.UsbOther;
            FilterString = filterString;
        }

        public UsbDevice(string name,string id, bool disabled, bool isHid, string filterString = null)
        {
            Name = name;
            Id = id;
            DeviceType = RedirectedDeviceType.UsbOther;
            Disabled = disabled;
            IsHID = isHid;
            FilterString = filterString;
        }
    }
}
