using System;
using Gdk;
using Gtk;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Localization;
using UI = Gtk.Builder.ObjectAttribute;

namespace WorkSpacesClient.Gtk.Infrastructure.Dialog
{
    /// <summary>
    /// Wraps a dialog view in a window with OK and Cancel buttons. It registers itself with the
    /// dialog service under the presenter type and deregisters on close.
    /// </summary>
    public class BaseDialog<TPresenter> : global::Gtk.Dialog, IDialogWindow
    {
        [UI] private Container _content;
        [UI] private Button _okButton;
        [UI] private Button _cancelButton;
        [UI] private ButtonBox _buttonBox;
        private IDialogView _view;
        private readonly IDialogService _dialogService;
        private readonly bool _hasBackground;

        public BaseDialog(IDialogService dialogService = null, bool hasBackground = false) : this(new Builder("BaseDialog.glade"))
        {
            _dialogService = dialogService;
            _hasBackground = hasBackground;
            // Register the localization change event handler
            LocalizedStrings.LocalizationManager.PropertyChanged += OnLanguageChanged;
            // The view's handler can set CanClose to false to keep the dialog open, for example
            // when input fails validation.
            _okButton.Clicked += (sender, args) =>
            {
                var okArgs = new DialogActionArgs(true);
                _view.OnAction?.Invoke(okArgs);
                if (okArgs.CanClose) 
                {
                    CloseDialog();
                }
            };
            _cancelButton.Clicked += (sender, args) =>
            {
               CloseDialog();
            };
            DeleteEvent += (sender, args) => CloseDialog();
            Drawn += BaseDialog_Drawn;
            _dialogService?.RegisterDialog(typeof(TPresenter), this);
        }

        private void BaseDialog_Drawn(object o, DrawnArgs args)
        {
            if (!_hasBackground)
            {
                return;
            }
            Cairo.Context cr = args.Cr;

            //Hardcode the width and height to 376 and 448 respectively so that the background image does not look pixelated.
            var pixbuf = new Pixbuf(GtkDevice.AssetsDirectory + "background@1x.png",376,448);
            // Anchors the image to the bottom-right corner of the dialog.
            Gdk.CairoHelper.SetSourcePixbuf(cr, pixbuf, Allocation.Width - pixbuf.Width, Allocation.Height - pixbuf.Height);
            cr.PaintWithAlpha(1); // Adjust alpha for desired transparency
        }


        private BaseDialog(Builder builder) : base(builder.GetObject("BaseDialog").Handle)
        {
            builder.Autoconnect(this);
        }

        /// <summary>
        /// Deregisters and detaches the language handler before destroying, so the static
        /// localization event keeps no reference to a destroyed dialog.
        /// </summary>
        private void CloseDialog()
        {
            _dialogService?.DeregisterDialog(typeof(TPresenter));
            // Unregister the localization change event handler
            LocalizedStrings.LocalizationManager.PropertyChanged -= OnLanguageChanged;
            // Gtk# 3.1.2's Dispose only drops the managed wrapper; Destroy closes the window.
            Destroy();
        }

        private void OnLanguageChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            Title = _view.DialogTitle;
            _view.OnLanguageChanged?.Invoke();
        }

        public void EnableAction(bool enable)
        {
            _okButton.Sensitive = enable;
        }

        /// <summary>
        /// Must be called before any button is clicked or the language changes, because those
        /// handlers use _view. An empty action name hides OK, and if the cancel name is also empty
        /// the whole button row is hidden.
        /// </summary>
        public void SetView<TView>(TView view) where TView : Widget, IDialogView
        {
            _view = view;
            _content.Add(view);
            _okButton.Label = _view.ActionName;
            _cancelButton.Label = _view.CancelName;
            if (String.IsNullOrEmpty(_view.ActionName) && String.IsNullOrEmpty(_view.CancelName))
            {
                _buttonBox.Visible = false; //Hide dialog action buttons
            } else if (String.IsNullOrEmpty(_view.ActionName))
            {
                _okButton.Visible = false; //Hide only OK button
            }
            Title = _view.DialogTitle;
            // Lets the view enable or disable the OK button through this dialog.
            view.EnabledAction = EnableAction;
        }

        public void CloseWindow()
        {
            CloseDialog();
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public bool CloseWhenDeactivated { get; set; }
    }
}
