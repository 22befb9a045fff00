/*
 * Presents a GTK confirmation body for rebuilding the workspace. The layout comes from a Glade
 * file, with a warning icon and five localized paragraphs. The action button asks the presenter to
 * rebuild and lets the dialog close, while CloseDialog and Close both destroy the widget.
 */
using System;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter;
using Gtk;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.RebuildUseCase
{
    internal class RebuildView : GtkViewBase<IRebuildPresenterInput>, IRebuildPresenterOutput, IDialogView
    {
        #region Widgets

        /// <summary>
        /// The five paragraph labels are filled one-to-one from the REBUILD_DIALOG_PARAGRAPH_1 to
        /// _5 strings by Localize.
        /// </summary>
        [Builder.Object] private Label _paragraph1;
        [Builder.Object] private Label _paragraph2;
        [Builder.Object] private Label _paragraph3;
        [Builder.Object] private Label _paragraph4;
        [Builder.Object] private Label _paragraph5;
        [Builder.Object] private Image _icon;

        #endregion

        public Action<DialogActionArgs> OnAction => Rebuild;
        public string DialogTitle => LocalizedStrings.REBUILD_WORKSPACE;
        public string ActionName => LocalizedStrings.REBUILD_BUTTON;
        public string CancelName => LocalizedStrings.CANCEL_BUTTON;
        public Action OnLanguageChanged => Localize;
        public Action<bool> EnabledAction { get; set; }

        /// <summary>
        /// The icon path is concatenated directly, so AssetsDirectory must end with a separator.
        /// This runs after autoconnect has bound _icon.
        /// </summary>
        public RebuildView() : this(new Builder("RebuildView.glade"))
        {
            _icon.File = GtkDevice.AssetsDirectory + "icon/Warning.svg";

            Localize();
        }

        private RebuildView(Builder builder) : base(builder.GetObject("RebuildView").Handle)
        {
            builder.Autoconnect(this);
        }

        /// <summary>
        /// Also exposed as OnLanguageChanged, so every paragraph is rewritten when the language
        /// changes.
        /// </summary>
        private void Localize()
        {
            _paragraph1.Text = LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_1;
            _paragraph2.Text = LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_2;
            _paragraph3.Text = LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_3;
            _paragraph4.Text = LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_4;
            _paragraph5.Text = LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_5;
        }

        /// <summary>
        /// Destroys this widget, which releases it and its children.
        /// </summary>
        public void Close()
        {
            Destroy();
        }

        public void CloseDialog()
        {
            Close();
        }

        /// <summary>
        /// CanClose is set after the presenter call, so the dialog may close right after the
        /// rebuild is requested.
        /// </summary>
        private void Rebuild(DialogActionArgs actionArgs)
        {
            Presenter.Rebuild();
            actionArgs.CanClose = true;
        }

        /// <summary>
        /// The error dialog is parented to this view's top-level window, or to null when that is
        /// not a Window.
        /// </summary>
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
