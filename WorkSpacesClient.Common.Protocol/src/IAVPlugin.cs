/*
 * Contract for the session's audio, video and USB device control: choosing a video device, listing
 * and toggling USB devices, and installing or updating the USB driver. Remembered-device state,
 * audio input and the attached webcam have default bodies that return false or null or do nothing,
 * so an implementer only overrides those it supports.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Protocol
{
    public interface IAVPlugin
    {
        bool SetVideoDevice(string deviceName);
        Task<IEnumerable<PluginDevice>> GetVideoDevices();

        IEnumerable<UsbDevice> GetUsbDevices();
        bool EnableUsbDevice(string deviceName);
        bool DisableUsbDevice(string deviceName);

        bool CanInstallUsbDriver();
        Task<bool> InstallUsbDriver();

        bool CanUpdateUsbDriver();

        /// <summary>
        /// The default body ignores the setting; CanRememberDevicesState returning false by default
        /// matches it.
        /// </summary>
        void UpdateRememberDevicesState(bool persistSetting) { }
        bool CanRememberDevicesState()
        {
            return false;
        }

        bool SupportsAudioInModification()
        {
            return false;
        }

        bool IsAudioInEnabled()
        {
            return false;
        }

        void EnableAudioIn()
        {
        }

        void DisableAudioIn()
        {
        }

        PluginDevice GetAttachedWebcam()
        {
            return null;
        }
    }
}
