/*
 * Android screen for device authentication; all of its page behaviour comes from
 * BaseTransitionPageFragment, and it adds only the presenter output interface.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Droid.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Droid.UseCases.Authenticate.DeviceAuthentication
{
    public class DeviceAuthenticationFragment : BaseTransitionPageFragment<IDeviceAuthenticationPresenterInput>, IDeviceAuthenticationPresenterOutput
    {
    }
}
