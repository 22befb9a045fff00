/*
 * Shows a confirmation message as a view hosted in its own BaseDialog. The constructors fill the
 * message, icon and labels from a Glade layout. ShowDialog hands the view to the dialog and runs
 * it, and the OK button reaches the supplied action through OnAction.
 */
using System;
using Gtk;
using WorkSpacesClient.Common.Services.Localization;
using UI = Gtk.Builder.ObjectAttribute;
using Image = Gtk.Image;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.Infrastructure.Dialog
{
    
    class ConfirmationDialog: Widget, IDialogView
    {
        private BaseDialog<ConfirmationDialog> dialog;
        [UI] private Label _confirmationMessage;
        [UI] private Image _confirmationIcon;
        private string _title = LocalizedStrings.CONFIRMATION_DIALOG_TITLE;
        private readonly string DEFAULT_ICON_PATH = GtkDevice.AssetsDirectory + "AppIcon-512.png";
        private readonly int HEIGHT_ICON = 18;
        private readonly int WIDTH_ICON = 18;
        private Action ConfirmAction;
        public string ActionName { get; set; } = LocalizedStrings.YES_BUTTON;
        public string CancelName { get; set; } = LocalizedStrings.NO_BUTTON;
        public ConfirmationDialog(string message, Action onAction, string title = null, string iconFilePath = null) : this(new Builder("ConfirmationDialog.glade")){
            // The dialog is built with no dialog service, so it is not registered with one.
            dialog = new BaseDialog<ConfirmationDialog>();
            // A null icon path falls back to the application icon, and either one is scaled to 18
            // by 18.
            var buff = new Gdk.Pixbuf(iconFilePath ?? DEFAULT_ICON_PATH, HEIGHT_ICON, WIDTH_ICON);
            _confirmationIcon.Pixbuf = buff;
            _confirmationMessage.Text = message;
            ConfirmAction = onAction;
            if (title != null)
            {
                _title = title;
            }
        }

        /// <summary>
        /// These labels replace the Yes/No defaults. An empty actionName makes BaseDialog hide the
        /// OK button, and two empty names hide the whole button row.
        /// </summary>
        public ConfirmationDialog(string message, string title, string cancelName, string actionName = null, string iconFilePath = null, Action onAction = null) : this(message, onAction, title, iconFilePath)
        {
            ActionName = actionName;
            CancelName = cancelName;
        }

        /// <summary>
        /// Autoconnect fills the [UI] label and image fields, which the public constructors use
        /// once this chained constructor returns.
        /// </summary>
        private ConfirmationDialog(Builder builder) : base(builder.GetObject("ConfirmationDialog").Handle)
        {
            builder.Autoconnect(this);
        }


        public Action<DialogActionArgs> OnAction => Confirm;

        /// <summary>
        /// CanClose is left true, so BaseDialog closes once the action has run.
        /// </summary>
        private void Confirm(DialogActionArgs obj)
        {
            ConfirmAction?.Invoke();
        }

        public string DialogTitle
        {
            get
            {
                return _title;
            }
        }

        public Action OnLanguageChanged => Localize;

        private void Localize()
        {
        }

        public Action<bool> EnabledAction { get; set;}

        /// <summary>
        /// SetView runs before Run so the labels and title are in place when the dialog appears.
        /// </summary>
        public void ShowDialog(global::Gtk.Window parent = null)
        {
            dialog.SetView(this);
            dialog.TransientFor = parent;
            dialog.Deletable = false;
            dialog.Run();
        }
    }
}
