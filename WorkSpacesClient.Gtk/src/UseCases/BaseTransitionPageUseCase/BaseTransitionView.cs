/*
 * Shows a transition page with a status label and a spinner that starts at construction and is
 * never stopped here. Subclasses supply only the presenter types, and SetTitle writes the status
 * label.
 */
using Gtk;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.BaseTransitionPageUseCase
{
    public class BaseTransitionView<T> : GtkViewBase<T>, IBaseTransitionPresenterOutput
        where T : class, IBaseTransitionPresenterInput
    {
        [Builder.ObjectAttribute]
        protected global::Gtk.Label _statusLabel;

        [Builder.ObjectAttribute]
        protected Spinner _spinner;

        public BaseTransitionView() : this(new Builder("BaseTransitionView.glade"))
        {
        }

        private BaseTransitionView(Builder builder) : base(builder.GetObject("BaseTransitionView").Handle)
        {
            builder.Autoconnect(this);
            _spinner.Start();
        }

        public void SetTitle(string title)
        {
            _statusLabel.Text = title;
        }
    }
}
