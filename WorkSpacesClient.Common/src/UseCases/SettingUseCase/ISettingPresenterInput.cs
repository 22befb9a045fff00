/*
 * Declares the async calls the settings view makes to its presenter: load settings, save an edited
 * user settings DTO, and read two admin flags.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
    /// <summary>
    /// Presenter input for the user settings screen.
    /// </summary>
    public interface ISettingPresenterInput: IPresenterInputBase
    {
        Task UpdateSettings(UserSettingsPersistenceDto dto);

        Task<bool> GetLocalRememberMeAdminSetting();

        Task<bool> GetLogLevelAdminSetting();

        Task PopulateSettings();
    }
}
