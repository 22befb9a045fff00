/*
 * Backs the change-language dialog. The presenter calls Populate with the current locale and the
 * available languages, and the user then picks a Locale. Save passes that locale to the presenter,
 * while Cancel only closes the dialog. IsChanged compares the selection with the locale given to
 * Populate, so the view can tell whether anything would be saved.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.UseCases.ChangeLanguageUseCase
{
    public class ChangeLanguageViewModel : DialogViewModelBase<IChangeLanguagePresenterInput>, IChangeLanguagePresenterOutput
    {
        private string _locale;
        private string _initial_locale;
        public ChangeLanguageViewModel()
        {
            CancelCommand = new RelayCommand(CloseWindow);
            SaveCommand = new RelayCommand(Save);
        }
        public string Locale
        {
            get => _locale;
            set
            {
                SetProperty(ref _locale, value, nameof(Locale));
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public RelayCommand CancelCommand { get;}
        public RelayCommand SaveCommand { get; }
        private IList<Language> _languages = new List<Language>();

        public IList<Language> Languages
        {
            get => _languages;
            set => SetProperty(ref _languages, value, nameof(Languages));    
        }

        /// <summary>
        /// Plain string comparison against the baseline from Populate, so picking the original
        /// locale again makes it false once more.
        /// </summary>
        public bool IsChanged => _locale != _initial_locale;

        private void Save()
        {
            Presenter.SetNewLocale(Locale);
        }

        public void Populate(string currentLocale, IEnumerable<Language> languages)
        {
            // The baseline is set before Locale, so the IsChanged notice Locale raises reads false.
            _initial_locale = currentLocale;
            Locale = currentLocale;
            // The languages are copied into a new list, so the bound collection is separate from
            // the sequence passed in.
            Languages = new List<Language>(languages);
        }

        public void CloseWindow()
        {
            CloseDialog();
        }

        public override string DialogTitle => LocalizedStrings.CHANGE_LANGUAGE_DIALOG_TITLE;
    }
}
