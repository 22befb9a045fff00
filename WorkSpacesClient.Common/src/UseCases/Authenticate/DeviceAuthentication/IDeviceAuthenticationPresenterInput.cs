using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication
{
    /// <summary>
    /// Presenter input for the page shown while the device certificate is checked.
    /// </summary>
    public interface IDeviceAuthenticationPresenterInput : IBaseTransitionPresenterInput
    {
    }
}
