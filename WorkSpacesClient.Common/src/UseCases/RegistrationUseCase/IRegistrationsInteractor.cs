/*
 * Declares registration access: reading the current registration, listing and deleting saved
 * codes, fetching, validating and persisting registration data, and checking a remote remember-me
 * admin setting. Most members return tasks; only the current registration is read synchronously.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Interactor for accessing registration data and settings
    /// </summary>
    public interface IRegistrationsInteractor
    {
        RegistrationPersistenceDto GetCurrentRegistrationCode();

        System.Threading.Tasks.Task<bool> IsRememberMeAdminSettingEnabledRemotely(string registrationCode);

        System.Threading.Tasks.Task UpdateRegistrationCodeAttributes(RegistrationPersistenceDto dto);

        System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase.RegistrationPersistenceDto>> GetRegistrationList();

        System.Threading.Tasks.Task DeleteRegistrationCode(string RegCode);

        /// <summary>
        /// GetRegistrationData, ValidateRegistrationData and UpdateRegistrationPersistence all use
        /// the same RegistrationData type, so the first one's result can be passed to the other
        /// two.
        /// </summary>
        System.Threading.Tasks.Task<WorkSpacesClient.Common.Domain.RegistrationData> GetRegistrationData(string registrationCode);

        System.Threading.Tasks.Task ValidateRegistrationData(WorkSpacesClient.Common.Domain.RegistrationData registrationData);

        System.Threading.Tasks.Task UpdateRegistrationPersistence(WorkSpacesClient.Common.Domain.RegistrationData registrationData, string orgName);
    }
}
