using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    /// <summary>
    /// Per-device state exchanged between the gateway, the interactor and the view.
    /// DeviceRedirectToRemote is the state shown and submitted.
    /// </summary>
    public class DeviceRedirectionDTO
    {
        public string DeviceUniqueID { get; set; }
        public string DeviceFriendlyName { get; set; }
        public bool DeviceRedirectToRemote { get; set; }

        public RedirectedDeviceType DeviceType { get; set; }

        /// <summary>
        /// True if this device's <see cref="IsRedirected"/> is the real, current state
        /// reported by the plugin.
        ///
        /// When true, the Interactor trusts <see cref="IsRedirected"/> as the authoritative
        /// current state of this device — re-click of connect/disconnect toggles it.
        ///
        /// The default value is false.
        /// </summary>
        public bool SupportsIsRedirected { get; set; }

        /// <summary>
        /// The current real redirection state (distinct from in-UI pending state). Only
        /// meaningful when <see cref="SupportsIsRedirected"/> is true.
        /// </summary>
        public bool IsRedirected { get; set; }

        /// <summary>
        /// Plugin-reported per-device "usable" state.
        /// </summary>
        public bool Useable { get; set; }

        /// <summary>
        /// Plugin-reported per-device "disabled" state.
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// True when the device is a HID device.
        /// </summary>
        public bool IsHID { get; set; }

        /// <summary>
        /// Device filter string; null when none was supplied for this device.
        /// </summary>
        public string FilterString { get; set; }

        public DeviceRedirectionDTO() { }

        /// <summary>
        /// Field-by-field copy of all ten properties. Any new property must be added here too, or
        /// copies will lose it.
        /// </summary>
        public DeviceRedirectionDTO(DeviceRedirectionDTO device)
        {
            DeviceFriendlyName = device.DeviceFriendlyName;
            DeviceRedirectToRemote = device.DeviceRedirectToRemote;
            DeviceType = device.DeviceType;
            DeviceUniqueID = device.DeviceUniqueID;
            SupportsIsRedirected = device.SupportsIsRedirected;
            IsRedirected = device.IsRedirected;
            Useable = device.Useable;
            Disabled = device.Disabled;
            IsHID = device.IsHID;
            FilterString = device.FilterString;
        }
    }
}
