/*
 * Binds the reconnect presenter interfaces to the shared transition view with no added behaviour.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Gtk.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.Reconnect
{
    public class ReconnectView : BaseTransitionView<IReconnectPresenterInput>, IReconnectPresenterOutput
    {
    }
}
