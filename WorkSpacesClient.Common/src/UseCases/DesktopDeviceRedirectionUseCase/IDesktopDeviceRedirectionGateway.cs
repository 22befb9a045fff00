/*
 * Contract for reading, updating and managing drivers for USB devices. CanRememberDevicesState
 * defaults to false, so an implementation that omits it makes the interactor fall back on its
 * session cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public interface IDesktopDeviceRedirectionGateway
    {
        Task<List<DeviceRedirectionDTO>> GetConnectedUSBDevicesAsync();
        Task UpdateUSBDevicesStatus(List<DeviceRedirectionDTO> deviceList, bool rememberDevicesState = false);
        bool CanRememberDevicesState() => false;

        bool CanInstallUsbDriver();

        bool CanUpdateUsbDriver();

        Task<bool> InstallUsbDriver();
    }
}
