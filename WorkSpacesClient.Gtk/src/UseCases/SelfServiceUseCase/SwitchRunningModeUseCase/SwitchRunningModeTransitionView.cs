/*
 * Shows the progress of a running-mode switch inside a dialog. SetNewRunningMode stores the target
 * mode, shows a spinner and a "switching to" message. Later, ShowSuccess or ShowError sets
 * _isFinished, swaps the spinner for an icon and writes the final message. Localize reads
 * _isFinished and the stored mode, so a language change rewrites the message for the current
 * stage. The dialog has no action or cancel captions and no action handler.
 */
using System;
using Gtk;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using UI = Gtk.Builder.ObjectAttribute;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModeTransitionView : GtkViewBase<ISwitchRunningModeTransitionPresenterInput>, ISwitchRunningModeTransitionPresenterOutput, IDialogView
    {
        [UI] private Label _message = null;
        [UI] private Image _icon = null;

        private readonly GtkSpinner _spinner = new GtkSpinner();
        /// <summary>
        /// These are full file paths under the assets directory, passed to SetStatusIcon and loaded
        /// directly as pixbufs.
        /// </summary>
        private readonly string SUCCESS_ICON = $"{GtkDevice.AssetsDirectory}icon/Success.svg";
        private readonly string ERROR_ICON = $"{GtkDevice.AssetsDirectory}icon/Error.svg";

        [UI] private Box _container = null;

        private RunningMode _newRunningMode;

        /// <summary>
        /// ShowSuccess and ShowError set this flag. Localize uses it to choose between the
        /// "switched" and "switching" texts.
        /// </summary>
        private bool _isFinished = false;

        /// <summary>
        /// This sentinel tells SetStatusIcon to show the spinner instead of treating its argument
        /// as an icon file path.
        /// </summary>
        private const string SPINNER = "SPINNER";


        public string DialogTitle => LocalizedStrings.SWITCH_RUNNING_MODE_DIALOG_TITLE;

        public string ActionName => string.Empty;

        public string CancelName => string.Empty;

        public Action OnLanguageChanged => Localize;

        public Action<bool> EnabledAction { get; set; }
        Action<DialogActionArgs> IDialogView.OnAction => null;

        public SwitchRunningModeTransitionView() : this(new Builder("SwitchRunningModeTransitionView.glade"))
        {
            Localize();
        }

        /// <summary>
        /// The spinner is packed into _container only after Autoconnect, because _container is null
        /// until then. It gets no expand or fill, a 24x24 size request, a stroke width of 3 and a
        /// 20-pixel bottom margin.
        /// </summary>
        private SwitchRunningModeTransitionView(Builder builder) : base(builder.GetObject("SwitchRunningModeTransitionView").Handle)
        {
            builder.Autoconnect(this);

            // Spinner Settings
            _spinner.SetSizeRequest(24, 24);
            _spinner.SpinnerWidth = 3;
            _spinner.MarginBottom = 20;
            _container.PackStart(_spinner,false, false, 0);
        }

        public void SetNewRunningMode(RunningMode runningMode)
        {
            _newRunningMode = runningMode;
            SetStatusIcon(SPINNER);
            _message.Text = string.Format(LocalizedStrings.SWITCHING_TO_RUNNING_MODE, _newRunningMode.GetDescriptionFromEnumValue());
        }

        private void Localize()
        {
            if (_isFinished)
            {
                _message.Text = string.Format(LocalizedStrings.SWITCHED_TO_RUNNING_MODE, _newRunningMode.GetDescriptionFromEnumValue());

            }
            else
            {
                _message.Text = string.Format(LocalizedStrings.SWITCHING_TO_RUNNING_MODE, _newRunningMode.GetDescriptionFromEnumValue());
            }

        }

        /// <summary>
        /// Only one of the spinner and the image is visible at a time. Any argument other than
        /// SPINNER is treated as a file path.
        /// </summary>
        protected void SetStatusIcon(string iconName)
        {
            if (iconName == SPINNER)
            {
                _icon.Visible = false;
                _spinner.Visible = true;
                return;
            }

            _spinner.Visible = false;
            _icon.Visible = true;
            // The file is loaded at 24x24 to match the spinner's size request, so the layout does
            // not shift when the icon is swapped in.
            _icon.Pixbuf = new Gdk.Pixbuf(iconName, 24, 24);
        }

        public void CloseDialog()
        {
            Destroy();
        }

        public void ShowError()
        {
            _isFinished = true;
            SetStatusIcon(ERROR_ICON);
            _message.Text = LocalizedStrings.SELF_SERVICE_SWITCH_RUNNING_MODE_ERROR;
        }

        public void ShowSuccess()
        {
            _isFinished = true;
            SetStatusIcon(SUCCESS_ICON);
            _message.Text = string.Format(LocalizedStrings.SWITCHED_TO_RUNNING_MODE, _newRunningMode.GetDescriptionFromEnumValue());
        }
    }
}
