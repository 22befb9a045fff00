using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication
{
    /// <summary>
    /// Presenter output for the page shown while the device certificate is checked.
    /// </summary>
    public interface IDeviceAuthenticationPresenterOutput : IBaseTransitionPresenterOutput
    {
    }
}
