/*
 * Declares what a registration management view can ask of its presenter: removing, editing and
 * listing registrations, the save-registration flag, and remember-me handling for the remote admin
 * setting and the current session.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase
{
    public interface IRegistrationManagementPersenterInput : IPresenterInputBase
    {
        Task RemoveRegistration(string RegistrationCode);
        Task SaveRegistrationChange(RegistrationPersistenceDto dto);
        Task SaveSaveRegistration(bool saveRegistration);
        Task<IEnumerable<RegistrationPersistenceDto>> GetRegistrationsList();
        Task<bool> GetRemoteRememberMeAdminSetting(string registrationCode);
        bool DisplayInUse { get; }
        /// <summary>
        /// Takes both the current and the updated remember-me values and returns whether to alert.
        /// </summary>
        bool ShowRememberMeAlert(bool currentRememberMe, bool updatedRememberMe);
        void UpdateRememberMeForCurrentSession(bool updatedRememberMe);
    }
}
