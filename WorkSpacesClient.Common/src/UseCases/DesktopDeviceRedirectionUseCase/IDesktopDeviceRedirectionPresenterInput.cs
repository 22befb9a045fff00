/*
 * Presenter input for device redirection that installs a driver, reads the remember-devices
 * setting and updates the states of a device list.
 */
using WorkSpacesClient.Common.Infrastructure;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public interface IDesktopDeviceRedirectionPresenterInput : IPresenterInputBase
    {
        void InstallDriver();
        bool GetRememberDevicesStateSetting();
        /// <summary>
        /// If the flag is omitted, false is passed for the remember-devices setting.
        /// </summary>
        void UpdateDevicesState(List<DeviceRedirectionDTO> deviceList, bool rememberDevicesStateSetting = false);
    }
}
