/*
 * Ties the device authentication page to its presenter; all behavior comes from
 * BaseTransitionPageViewModel, and this class only fixes the presenter input type and implements
 * the output interface.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Windows.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Windows.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.DeviceAuthentication
{
    public class DeviceAuthenticationViewModel : BaseTransitionPageViewModel<IDeviceAuthenticationPresenterInput>, IDeviceAuthenticationPresenterOutput
    {
        public DeviceAuthenticationViewModel() : base() { }
    }
}
