/*
 * View contract fed by DesktopDeviceRedirectionPresenter. The two remember-state members have
 * empty default bodies, so views without that checkbox need not implement them.
 */
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public interface IDesktopDeviceRedirectionPresenterOutput : IPresenterOutputBase
    {
        void PopulateDeviceList(System.Collections.Generic.List<DeviceRedirectionDTO> deviceList);
        void ShowDeviceDriverInstallUi(bool shouldShow);
        void ShowDeviceDriverUpdateUi(bool shouldShow);
        void SetRememberDevicesStateProperty(bool rememberDevicesState) { }
        void ShowRememberDevicesStateCheckbox(bool shouldShow) { }
    }
}
