/*
 * Drives the language-picker window. BeginUseCase reads the saved user settings and the
 * localization manager's language list, then fills the UI with the current choice. SetNewLocale
 * applies a choice to the manager, writes it back into the persisted user settings, emits a metric
 * and closes the window. Both methods work on the Ui from PresenterBase, so a UI must be attached
 * before BeginUseCase does anything.
 */
namespace WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using WorkSpacesClient.Common.Services.Localization;
    using WorkSpacesClient.Common.Services.Metrics;
    using WorkSpacesClient.Common.UseCases.SettingUseCase;
    using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

    public class ChangeLanguagePresenter : PresenterBase<IChangeLanguagePresenterOutput>, IChangeLanguagePresenterInput
    {
        private readonly ILocalizationManager _localizationManager;

        private readonly ISettingsInteractor _settingsInteractor;

        public ChangeLanguagePresenter(
            ILocalizationManager localizationManager,
            ISettingsInteractor settingsInteractor)
        {
            this._localizationManager = localizationManager;
            this._settingsInteractor = settingsInteractor;
        }

        public async Task BeginUseCase()
        {
            // Without an attached UI there is nothing to populate, so settings are not even read.
            if (this.Ui is null)
            {
                Log.Warning("Ui object is null in ChangeLanguagePresenter::BeginUseCase");
                return;
            }

            var settings = this._settingsInteractor.GetUserSettings();
            var availableLanguages = this._localizationManager.GetAvailableLanguages();
            // Matching is ordinal and case-sensitive on the Locale strings: a saved "en-us" does
            // not match an available "en-US" and falls to the default below.
            var selectedLanguage = availableLanguages.Select(c => c.Locale).FirstOrDefault(c => c == settings.Locale);

            // default to return en-US in the event of an invalid/outdated language selection
            selectedLanguage = selectedLanguage ?? "en-US";

            this.Ui.Populate(selectedLanguage, availableLanguages);
            // Completes at once; the method has no real asynchronous work.
            await Task.CompletedTask;
        }

        public void SetNewLocale(string newLocale)
        {
            // The manager is updated before the settings are read, so the value saved on the next
            // lines is whatever the manager now reports, not the raw argument.
            this._localizationManager.Locale = newLocale;
            var userSettingsDto = this._settingsInteractor.GetUserSettings();
            userSettingsDto.Locale = this._localizationManager.Locale;
            this._settingsInteractor.SaveSettings(userSettingsDto);

            // The metric's Reason dimension records the requested locale string as passed in, with
            // a count of 1.
            Metric.Emit(Operation.Application, MetricName.LanguageChange, 1, new KeyValuePair<Dimension, string>(Dimension.Reason, newLocale));

            this.Ui?.CloseWindow();
        }
    }
}
