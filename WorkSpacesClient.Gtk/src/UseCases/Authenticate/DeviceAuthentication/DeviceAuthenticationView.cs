/*
 * Binds the device authentication presenter interfaces to the shared transition view, adding no
 * behaviour of its own.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Gtk.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.DeviceAuthentication
{
    public class DeviceAuthenticationView : BaseTransitionView<IDeviceAuthenticationPresenterInput>, IDeviceAuthenticationPresenterOutput
    {

    }
}
