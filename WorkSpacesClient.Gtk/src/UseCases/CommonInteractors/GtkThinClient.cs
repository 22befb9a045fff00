/*
 * The GTK client reports that it is not a thin client: IsThinClient always returns false.
 */
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Gtk.UseCases.CommonInteractors
{
    public class GtkThinClient : IThinClient
    {
        public bool IsThinClient()
        {
            return false;
        }
    }
}
