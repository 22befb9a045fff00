/*
 * Binds the reauthentication presenter interfaces to the shared transition view with no added
 * behaviour.
 */
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Gtk.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.Reauthenticate
{
    public class ReauthenticateView : BaseTransitionView<IReauthenticatePresenterInput>, IReauthenticatePresenterOutput
    {
    }
}
