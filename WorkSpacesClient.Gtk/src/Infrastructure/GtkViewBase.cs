/*
 * Base for Gtk views built on an existing native handle. SetPresenter stores the presenter input,
 * which subclasses reach through the protected Presenter field.
 */
using Gtk;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Gtk.Infrastructure
{
    public class GtkViewBase<TPresenterInput>: Widget
        where TPresenterInput : class, IPresenterInputBase
    {
        protected TPresenterInput Presenter;

        public GtkViewBase(nint handle) : base(handle)
        {
        }

        public virtual void SetPresenter(TPresenterInput input)
        {
            Presenter = input;
        }
    }
}
