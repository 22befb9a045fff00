using Foundation;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.macOS.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.macOS.UseCases.Authenticate.DeviceAuthentication
{
    /// <summary>
    /// Shown while the device's certificate is checked.
    /// </summary>
    [Register("DeviceAuthenticationViewController")]
    public class DeviceAuthenticationViewController : BaseTrasitionPageController<IDeviceAuthenticationPresenterInput>, IDeviceAuthenticationPresenterOutput
    {
    }
}
