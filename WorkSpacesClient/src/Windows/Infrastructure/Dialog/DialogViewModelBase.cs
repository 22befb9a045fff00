using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.Infrastructure.Dialog
{
    /// <summary>
    /// Base of the view models shown in a dialog window: the window takes its title from
    /// DialogTitle and asks WindowShouldClose before it closes.
    /// </summary>
    public abstract class DialogViewModelBase<TPresenterInput> : WindowsViewModelBase<TPresenterInput>
        where TPresenterInput : class, IPresenterInputBase
    {
        public IDialogWindow DialogWindow { get; set; }

        public abstract string DialogTitle { get; }

        public virtual bool WindowShouldClose()
        {
            return true;
        }

        protected void CloseDialog()
        {
            DialogWindow?.CloseWindow();
        }
    }
}
