using Android.Content;
using Android.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.LegacySettingsMigration;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using DirectorySettingPersistence = WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase.DirectorySettingPersistenceEntity<int>;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Droid.Util
{
    /// <summary>
    /// One-time copy of registration settings from shared preferences into the current settings
    /// files.
    /// </summary>
    public class DroidLegacySettingMigrator
    {
        private const string LOG_TAG = "WorkSpacesClient";
        private const string KEY_SAVED_REGCODES = "savedregisrations";
        private const string KEY_CURRENT_REGCODE = "validregcode";
        private const string KEY_ENABLED_SAVED_REGISTRATION = "savedRegistrationsEnabled";
        private const string KEY_REMEMBER_ME_PREFIX = "reconnectEnabled_";

        private readonly IDevice _device;

        private readonly ISettingPersistenceInteractor _settingPersistenceInteractor;
        private readonly DroidExternalSettingsGateway _externalSettingsGateway;

        public DroidLegacySettingMigrator(Context context, IDevice device, ISettingPersistenceInteractor settingPersistenceInteractor)
        {
            _device = device;
            _settingPersistenceInteractor = settingPersistenceInteractor;
            _externalSettingsGateway = new DroidExternalSettingsGateway(context);
        }

        /// <summary>
        /// Migrates legacy setting to the current persisted settings.
        /// </summary>
        public void Migrate()
        {
            // Skip migration if user settings file already exists.
            if (File.Exists(_device.AppDataFolder + "UserSettings.json"))
            {
                // Existing UserSettings.json means migration already ran or the app is new, so
                // nothing is overwritten.
                Log.Debug(LOG_TAG, "Skip legacy setting migration");
                return;
            }
            Log.Info(LOG_TAG, "Start legacy setting migration");

            UserSettingsPersistenceEntity userSettings = _settingPersistenceInteractor.GetDefaultUserSettings();
            // Holds list of registrations object to be later persisted.
            List<RegistrationCodePersistenceEntity> registrations = new List<RegistrationCodePersistenceEntity>();

            // Migrate reg code settings.
            MigrateSaveRegCodeFlag(userSettings);

            // If user setting allow saving reg code, start migrating the saved reg code.
            if (userSettings.SaveRegistrationList)
            {
                MigrateRegistrationsList(userSettings, registrations);
            }
            // Both saves run even when nothing was migrated, so defaults and an empty list are
            // written and the skip check passes on the next start.
            _settingPersistenceInteractor.SaveUserSettings(userSettings);
            _settingPersistenceInteractor.SaveRegistrations(registrations);
        }

        /// <summary>
        /// Migrates setting flag to enable saving reg codes.
        /// </summary>
        /// <param name="userSettings">The user setting object that contains the migrated reg code setting flag.</param>
        private void MigrateSaveRegCodeFlag(UserSettingsPersistenceEntity userSettings)
        {
            // The default is true, so saving stays enabled when the old key was never written.
            bool savedRegCodeEnabled = _externalSettingsGateway.ReadExternalSetting<bool>(ExternalSettingsNamespace.Defaults, KEY_ENABLED_SAVED_REGISTRATION, true);
            Log.Debug(LOG_TAG, "Flag to enable regcode saving: " + savedRegCodeEnabled);
            userSettings.SaveRegistrationList = savedRegCodeEnabled;
        }

        /// <summary>
        /// Migrates saved regcode list and other setting related to the regst
        /// by saving them in the appropriate places:
        /// - Current reg code item in the user setting file.
        /// - Other reg codes are persisted differently in their own files.
        /// </summary>
        /// <param name="userSettings">The user setting file that will have the current reg code item and its settings.</param>
        /// <param name="registrations">The list of reg code item to be persisted.</param>
        private void MigrateRegistrationsList(UserSettingsPersistenceEntity userSettings, List<RegistrationCodePersistenceEntity> registrations)
        {
            string savedRegistrationList = _externalSettingsGateway.ReadExternalSetting<string>(ExternalSettingsNamespace.Defaults, KEY_SAVED_REGCODES);
            string currentRegistrationCode = _externalSettingsGateway.ReadExternalSetting<string>(ExternalSettingsNamespace.Defaults, KEY_CURRENT_REGCODE);
            // Without both the saved list and the in-use code, no registrations are migrated and
            // the defaults stay in place.
            if (savedRegistrationList.IsNullOrEmpty() || currentRegistrationCode.IsNullOrEmpty())
            {
                Log.Info(LOG_TAG, "Invalid registration list or in-use registration code");
                return;
            }
            // This sits outside the try, so malformed JSON throws out of Migrate instead of being
            // logged.
            List<LegacySavedRegistration> savedRegistrations = JsonConvert.DeserializeObject<List<LegacySavedRegistration>>(savedRegistrationList);
            try
            {
                // Migrate and assign the current reg code to be persisted later along with the user settings.
                userSettings.CurrentRegistration = new RegistrationCodePersistenceEntity
                {
                    RegistrationCode = currentRegistrationCode,
                    RegionKey = DesktopSettingsMigrator.GetRegionKey(currentRegistrationCode)
                };
                userSettings.CurrentRegistration.RememberMeSetting.LocalSetting = _externalSettingsGateway.ReadExternalSetting<bool>(ExternalSettingsNamespace.Defaults, KEY_REMEMBER_ME_PREFIX + currentRegistrationCode);
                // Every migrated registration gets log level 2.
                userSettings.CurrentRegistration.LogLevelSetting.LocalSetting = 2;
                // The current registration is also added to the list so it is persisted alongside
                // the others.
                registrations.Add(userSettings.CurrentRegistration);

                // Migrate other regcodes list to be persisted with their own settings file.
                foreach (LegacySavedRegistration savedRegInfo in savedRegistrations)
                {
                    // The current code is skipped because it was already added above; other
                    // duplicates in the list are not filtered.
                    if (savedRegInfo.mRegistrationCode == currentRegistrationCode)
                        continue;
                    // Remember-me is stored per code under the "reconnectEnabled_" prefix and
                    // defaults to false when the key is missing.
                    bool rememberMeEnabled = _externalSettingsGateway.ReadExternalSetting<bool>(ExternalSettingsNamespace.Defaults, KEY_REMEMBER_ME_PREFIX + savedRegInfo.mRegistrationCode);
                    registrations.Add(new RegistrationCodePersistenceEntity
                    {
                        RegistrationCode = savedRegInfo.mRegistrationCode,
                        OrgName = savedRegInfo.mOrgName,
                        RegionKey = DesktopSettingsMigrator.GetRegionKey(savedRegInfo.mRegistrationCode),
                        RememberMeSetting = new DirectorySettingPersistenceEntity<bool> { LocalSetting = rememberMeEnabled },
                        LogLevelSetting = new DirectorySettingPersistence { LocalSetting = 2 },
                    });
                }
            }
            catch (Exception e)
            {
                Log.Error(LOG_TAG, "Failed to migrate legacy setting: " + e.StackTrace);
            }
        }
    }
}
