using WorkSpacesClient.Common.UseCases.CommonGateways;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    /// <summary>
    /// Persistence of registrations and user settings, including admin flags saved per
    /// registration.
    /// </summary>
    public interface ISettingPersistenceInteractor
    {
        /// <summary>
        /// Sets the Current Registration to CurrentRegEntity and call for UpdataRegistrationCodes.
        /// And also calls the next method __FetchSettingsFromServer__.
        /// </summary>
        /// <param name="CurrentRegEntity">Registration entity</param>
        Task<bool> SetCurrentRegistration(RegistrationCodePersistenceEntity CurrentRegEntity);

        /// <summary>
        /// Fetches the Current Registration from the Persistence
        /// </summary>
        /// <returns>returns the Registration object from persitence </returns>
        RegistrationPersistenceDto GetCurrentRegistration();

        /// <summary>
        /// Defaults for a first run or when nothing is stored.
        /// </summary>
        UserSettingsPersistenceEntity GetDefaultUserSettings();

        /// <summary>
        /// Gets the HAS settings from last setup from disk.
        /// </summary>
        /// <returns>HaSAdmin Config from last session</returns>
        bool GetLocalAutoLogUploadAdminSetting();

        /// <summary>
        /// Gets current local LogLevel Admin setting from persistence
        /// </summary>
        /// <returns>True if log level setting is mandated by admin otherwise false</returns>
        bool GetLogLevelAdminSetting();

        /// <summary>
        /// Gets the Registration List.
        /// First gets the existing value from Persistence.
        /// </summary>
        /// <returns></returns>
        Task<List<RegistrationCodePersistenceEntity>> GetRegistrationList();

        /// <summary>
        /// Gets the Registration List.
        /// First gets the existing value from Persistence.
        /// </summary>
        /// <returns></returns>
        List<RegistrationCodePersistenceEntity> GetRegistrationListSync();

        /// <summary>
        /// Loads the stored User Settings from Persistence
        /// </summary>
        UserSettingsPersistenceDto GetUserSettings();

        /// <summary>
        /// Saves the User Settings to the persistence store
        /// </summary>
        /// <param name="settings">Any _changes_ to User Settings are persisted here</param>
        /// <returns>true if the Settings were saved, otherwise false</returns>
        Task<bool> SaveUserSettingsAsync(UserSettingsPersistenceDto settings);


        /// <summary>
        /// Function to call from Setting_InSession to change the org name for the registration
        /// code object. The DTO contains the Regcode we are trying to update.
        /// The DTO also contains the OrgName that the region data fetch will send on completion
        /// </summary>
        Task UpdateCurrentRegistrationWithOrgName(string orgName);

        /// <summary>
        /// Sets the remember me setting of the user from the admin 
        /// registration settings
        /// </summary>
        void SetRememberMeAdminSetting(bool setting);

        /// <summary>
        /// returns whether or not remember user is enabled by the admin
        /// </summary>
        /// <returns></returns>
        bool GetLocalRememberMeAdminSetting();

        /// <summary>
        /// Saves the Registration List to Persistence
        /// </summary>
        /// <param name="registrationList"></param>
        /// <returns></returns>
        Task<bool> SaveRegistrationList(List<RegistrationCodePersistenceEntity> registrationList);

        /// <summary>
        /// Stores the admin auto log upload flag that GetLocalAutoLogUploadAdminSetting reads back.
        /// </summary>
        void SetAutoLogUploadAdminSetting(bool setting);

        /// <summary>
        /// Synchronous saves; true on success.
        /// </summary>
        bool SaveUserSettings(UserSettingsPersistenceEntity userSettings);
        bool SaveRegistrations(List<RegistrationCodePersistenceEntity> registrations);
        /// <summary>
        /// Removes the stored list or settings entirely; true on success.
        /// </summary>
        Task<bool> RemoveRegistrationList();
        Task<bool> RemoveUserSettings();
        CommonGateways.HttpClientWorker.ProxySettings GetProxySettings();
        /// <summary>
        /// Saves UseDualStackIPv6AdminSetting to current Registration setting
        /// </summary>
        void SetUseDualStackIPv6AdminSetting();

        /// <summary>
        /// Reloads user settings from the store.
        /// </summary>
        void RefreshUserSettings();
    }
}
