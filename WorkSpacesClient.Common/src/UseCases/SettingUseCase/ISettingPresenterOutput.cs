/*
 * Declares the settings view, which gets the user settings plus the log level and remember-me
 * admin flags, or shows a save error.
 */
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
    public interface ISettingPresenterOutput
    {
        void SetUserSettings(UserSettingsPersistenceDto settings, bool logLevelAdmin, bool remembermeAdmin);
        void ShowSaveSettingsError();
    }
}
