using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    /// <summary>
    /// Gateway for platforms without USB redirection: no device is ever connected, no driver can
    /// be installed or updated, and a status update changes nothing.
    /// </summary>
    public class EmptyDesktopDeviceRedirectionGateway : IDesktopDeviceRedirectionGateway
    {
        public Task<List<DeviceRedirectionDTO>> GetConnectedUSBDevicesAsync()
        {
            return Task.FromResult(new List<DeviceRedirectionDTO>());
        }

        public Task UpdateUSBDevicesStatus(List<DeviceRedirectionDTO> deviceList, bool rememberDevicesState = false)
        {
            return Task.CompletedTask;
        }

        public bool CanInstallUsbDriver() => false;

        public bool CanUpdateUsbDriver() => false;

        public Task<bool> InstallUsbDriver()
        {
            return Task.FromResult(false);
        }
    }
}
