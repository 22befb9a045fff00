/*
 * Declares the store of saved registration codes: saving, deleting, listing and refreshing them,
 * tracking the current one, and per-code values such as remember-me and auto log upload settings,
 * username and client experience policy. Reads of the current code, of a single entity and of the
 * username are synchronous, while the list read and every write return tasks.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase
{
    public interface IRegistrationCacheInteractor
    {
        Task SaveRegistrationCode(string RegCode, string OrgName, Region region);

        Task UpdateRememberMeAdminSetting(bool setting, string RegistrationCode);

        Task DeleteRegistrationCode(string RegCode);

        Task<List<RegistrationCodePersistenceEntity>> GetRegistrationList();

        RegistrationCodePersistenceEntity GetCurrentRegistrationCode();

        /// <summary>
        /// This setter takes a persistence DTO, while the matching reads return persistence
        /// entities.
        /// </summary>
        Task SetCurrentRegistrationCode(RegistrationPersistenceDto registrationCode);

        RegistrationCodePersistenceEntity GetRegistrationCodeEntity(string regCode);

        Task RefreshRegistrationList();

        Task UpdateRegistrationCodes(RegistrationPersistenceDto dto);

        Task UpdateAutoLogUploadSetting(bool setting, string RegistrationCode);

        Task SaveUserName(string registrationCode, string username);

        Task ClearUsername(string registrationCode);

        string GetUsername(string registrationCode);

        Task UpdateClientExperiencePolicy(string clientExperiencePolicy, string registrationCode);
    }
}
