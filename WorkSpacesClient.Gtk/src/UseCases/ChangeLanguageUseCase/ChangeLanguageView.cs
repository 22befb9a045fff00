/*
 * Provides the body of a change-language dialog: a label and a combo box of languages, plus the
 * title, button names and save action an IDialogView host reads. Populate fills the combo from a
 * language list. Selection changes toggle the action through EnabledAction, and saving passes the
 * chosen locale code to the presenter.
 */
using System;
using Gtk;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.ChangeLanguageUseCase
{
    internal class ChangeLanguageView : GtkViewBase<IChangeLanguagePresenterInput>, IChangeLanguagePresenterOutput, IDialogView
    {
        /// <summary>
        /// Must be assigned before Populate, because selecting the current locale there raises
        /// Changed, which invokes it.
        /// </summary>
        public Action<bool> EnabledAction { get; set; }

        private string _initialLocale;

        [Builder.ObjectAttribute]
        private global::Gtk.Label _localeLabel;

        [Builder.ObjectAttribute]
        private global::Gtk.ComboBox _localeComboBox;

        /// <summary>
        /// The chained constructor runs Autoconnect first, so the widgets exist before Localize and
        /// the handler hookup here.
        /// </summary>
        public ChangeLanguageView() : this (new Builder("ChangeLanguageView.glade"))
        {
            Localize();

            _localeComboBox.Changed += LocaleChanged;
        }

        private ChangeLanguageView (Builder builder) : base (builder.GetObject("ChangeLanguageView").Handle)
        {
            builder.Autoconnect (this);
        }

        private void Localize()
        {
            _localeLabel.Text = LocalizedStrings.SELECT_LANGUAGE;
        }

        public void Populate(string currentLocale, System.Collections.Generic.IEnumerable<Language> languages)
        {
            _initialLocale = currentLocale;
            var cell = new global::Gtk.CellRendererText();
            _localeComboBox.PackStart(cell, false);
            _localeComboBox.AddAttribute(cell, "text", 0);

            // Column 0 holds the display name shown by the cell renderer, and column 1 holds the
            // locale code read back on change and on save.
            var store = new global::Gtk.ListStore(typeof(string), typeof (string));
            _localeComboBox.Model = store;

            var index = 0;
            foreach (var language in languages)
            {
                store.AppendValues(language.LocalizedName, language.Locale);

                // If several entries match, the last one stays selected; if none match, no entry
                // is active.
                if (language.Locale == currentLocale)
                {
                    _localeComboBox.Active = index;
                }
                ++index;
            }
        }

        public void CloseWindow()
        {
        }

        private void LocaleChanged(object sender, EventArgs e)
        {
            if (_localeComboBox.GetActiveIter(out var iter))
            {
                var locale = (string)_localeComboBox.Model.GetValue(iter, 1);

                // Enables the action only when the selection differs from the locale the dialog
                // opened with.
                EnabledAction(locale != _initialLocale);
            }
        }

        private void OnSaveClicked(DialogActionArgs args)
        {
            if (_localeComboBox.GetActiveIter(out var iter))
            {
                var locale = (string)_localeComboBox.Model.GetValue(iter, 1);
                EnabledAction(locale != _initialLocale);
                Log.Debug("Setting locale to "+locale);
                this.Presenter.SetNewLocale(locale);
            }
        }

        public Action<DialogActionArgs> OnAction => OnSaveClicked;

        public string DialogTitle => LocalizedStrings.CHANGE_LANGUAGE_DIALOG_TITLE;

        public string ActionName => LocalizedStrings.SAVE_BUTTON;

        public string CancelName => LocalizedStrings.CANCEL_BUTTON;

        /// <summary>
        /// Re-running Localize lets the label follow a language change. The string properties above
        /// are read on each access, so they follow it too.
        /// </summary>
        public Action OnLanguageChanged => Localize;
    }
}
