/*
 * A dialog view for editing the high-DPI streaming setting. The presenter supplies the stored
 * settings through ShowCurrentSettings. Each toggle of the checkbox enables the dialog's action
 * button only while the box differs from the stored value. Save deep-clones the stored settings,
 * applies the checkbox state and awaits the presenter's SaveSettings.
 */
using System;
using Gtk;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using UI = Gtk.Builder.ObjectAttribute;
using WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase;
using WorkSpacesClient.Common.Services.Localization;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.StreamingSettingsUseCase
{
    public class StreamingSettingsView : GtkViewBase<IStreamingSettingsPresenterInput>,
        IStreamingSettingsPresenterOutput, IDialogView
    {
        [UI] private CheckButton _highDpiCheckBox = null;
        [UI] private Label _highDpiLabel = null;

        private StreamingSettings _currentSettings;

        public StreamingSettingsView() : this(new Builder("StreamingSettingsView.glade"))
        {
            Localize();
            // The handler is attached after construction and Localize, so setting the label does
            // not trigger the enable check.
            _highDpiCheckBox.Toggled += HighDpiCheckBoxToggled;
        }

        public void ShowCurrentSettings(StreamingSettings getSettings)
        {
            _currentSettings = getSettings;
            // In GTK, changing Active from code raises Toggled. Because _currentSettings is
            // assigned first, the check then sees equal values and disables Save.
            _highDpiCheckBox.Active = _currentSettings.IsHighDpiMode;
        }

        public void Close()
        {
            Destroy();
        }

        public void SetHelpUrl(string url)
        {
            // The label shows the localized description followed by a link whose target is the
            // given url.
            string markUp = $"{LocalizedStrings.HIGH_DPI_MODE_DESCRIPTION}<a href=\"{url}\">{LocalizedStrings.HIGH_DPI_MODE_LINK}</a>";
            _highDpiLabel.Markup = markUp;
        }

        private StreamingSettingsView(Builder builder) : base(builder.GetObject("StreamingSettingsView").Handle)
        {
            builder.Autoconnect(this);
        }

        public Action<DialogActionArgs> OnAction => Save;

        public string DialogTitle => LocalizedStrings.STREAMING_SETTINGS_DIALOG_TITLE;

        public string ActionName => LocalizedStrings.SAVE_BUTTON;

        public string CancelName => LocalizedStrings.CANCEL_BUTTON;

        public Action OnLanguageChanged => Localize;

        public Action<bool> EnabledAction { get; set; }

        private void Localize()
        {
            _highDpiCheckBox.Label = LocalizedStrings.HIGH_DPI_MODE_LABEL;
        }

        private void HighDpiCheckBoxToggled(Object sender, EventArgs e)
        {
          EnableOrDisableActionButton();
        }

        private void EnableOrDisableActionButton()
        {
            // For example, if the stored value is false and the box becomes checked, true is
            // passed and Save is enabled. Unchecking the box again passes false. Before any
            // settings arrive, false is passed.
            EnabledAction.Invoke(_currentSettings != null && _currentSettings.IsHighDpiMode != _highDpiCheckBox.Active);
        }

        private async void Save(DialogActionArgs obj)
        {
            // A copy is edited so the stored settings object is left unchanged by the checkbox
            // value.
            var settings = _currentSettings.DeepClone();
            settings.IsHighDpiMode = _highDpiCheckBox.Active;
            // ConfigureAwait(true) resumes on the captured context, so any code after the await
            // runs back on that context.
            await Presenter.SaveSettings(settings).ConfigureAwait(true);
        }
    }
}
