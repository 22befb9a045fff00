/*
 * Presents a GTK confirmation body for restarting the workspace. It loads its layout from a Glade
 * file, shows a warning icon and a localized message, and on the action button asks the presenter
 * to reboot and lets the dialog close.
 */
using System;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter;
using Gtk;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.RebootUseCase
{
    public class RebootView : GtkViewBase<IRebootPresenterInput>, IRebootPresenterOutput, IDialogView
    {
        #region Widgets

        [Builder.Object] private Label _message;
        [Builder.Object] private Image _icon;

        #endregion

        public Action<DialogActionArgs> OnAction => Reboot;
        public string DialogTitle => LocalizedStrings.RESTART_WORKSPACE;
        public string ActionName => LocalizedStrings.RESTART_BUTTON;
        public string CancelName => LocalizedStrings.CANCEL_BUTTON;
        public Action OnLanguageChanged => Localize;
        public Action<bool> EnabledAction { get; set; }

        /// <summary>
        /// The icon path is built by plain concatenation, so AssetsDirectory is expected to end
        /// with a path separator. The icon and text are set after the private constructor has
        /// autoconnected the widgets.
        /// </summary>
        public RebootView() : this(new Builder("RebootView.glade"))
        {
            _icon.File = GtkDevice.AssetsDirectory + "icon/Warning.svg";
            Localize();
        }

        private RebootView(Builder builder) : base(builder.GetObject("RebootView").Handle)
        {
            builder.Autoconnect(this);
        }

        private void Reboot(DialogActionArgs actionArgs)
        {
            Presenter.Reboot();
            // Set after the request is handed to the presenter, which allows the dialog to close
            // as soon as the action finishes.
            actionArgs.CanClose = true;
        }

        public void Close()
        {
        }

        /// <summary>
        /// Public, and also exposed as OnLanguageChanged, so the message is replaced with the text
        /// for the current language.
        /// </summary>
        public void Localize()
        {

            _message.Text = LocalizedStrings.REBOOT_DIALOG_MESSAGE;
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            var closeDialog = new ConfirmationDialog(localizedMessage, LocalizedStrings.DIALOG_TITLE_ERROR, LocalizedStrings.OK_BUTTON);
            closeDialog.ShowDialog(Toplevel as Window);
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
        }
    }
}
