/*
 * Turns settings files left by an older desktop client into the current user settings and
 * registration records, and upgrades stored user settings through numbered versions.
 * MigrateLegacySettings runs only when no UserSettings.json exists in the app data folder. It
 * starts from default settings, lets each Migrate step read one legacy file and fill the shared
 * settings object, then saves the settings and the collected registrations. Each step returns
 * quietly when its file is missing, and read or parse errors are logged rather than thrown.
 * MigrateSettings separately applies version steps 1 to 4 to a loaded settings object and saves it
 * as version 4.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.LegacySettingsMigration
{
    public class DesktopSettingsMigrator
    {
        private readonly IDevice _device;
        private readonly ISettingPersistenceInteractor _settingPersistenceInteractor;
        /// <summary>
        /// These file names are appended straight to _device.AppDataFolder with no separator added,
        /// so that folder path must already end in one.
        /// </summary>
        private const string ProxySettingsFileName = "proxy.cfg";
        private const string LocaleSettingsFileName = "locale.cfg";
        private const string registrationCacheFileName = "registrationCache.json";
        private const string clientSettingsFileName = "client_settings.ini";
        private const string saveRegistrationsEnabledKey = "SaveRegistrationsEnabled";
        private const string registrationSettingsFileName = "registration_settings.ini";
        private const string rememberMeKey = "SaveCredentialPreference";
        /// <summary>
        /// Matching _device.Platform against this value selects plist rather than INI parsing, and
        /// limits some version steps to macOS.
        /// </summary>
        private const string OSX = "OSX";

        public DesktopSettingsMigrator(IDevice device, ISettingPersistenceInteractor settingPersistenceInteractor)
        {
            _device = device;
            _settingPersistenceInteractor = settingPersistenceInteractor;
        }

        /// <summary>
        /// Marking each Json.NET error as handled stops DeserializeObject from throwing on it. The
        /// result can then be partial or null, which is why the callers check for null.
        /// </summary>
        private void HandleDeserializationError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
        {
            Log.Error(e.ErrorContext.Error.Message);
            e.ErrorContext.Handled = true;
        }

        /// <summary>
        /// Copies the three legacy proxy fields into userSettings.Proxy; the port is carried over
        /// as a string.
        /// </summary>
        private void MigrateProxy(UserSettingsPersistenceEntity userSettings)
        {
            var path = _device.AppDataFolder + ProxySettingsFileName;
            if (!File.Exists(path))
                return;
            try
            {
                Log.Info("Proxy migration...");
                var proxyJson = File.ReadAllText(path);
                var settings = new JsonSerializerSettings()
                {
                    Error = HandleDeserializationError
                };
                var proxySettings = JsonConvert.DeserializeObject<LegacyProxySettings>(proxyJson, settings);
                if (proxySettings != null)
                {
                    userSettings.Proxy.ProxyAddress = proxySettings.proxyAddress;
                    userSettings.Proxy.ProxyPort = proxySettings.proxyPort;
                    userSettings.Proxy.UseProxy = proxySettings.useProxy;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Any locale file that exists overwrites Locale, falling back to en-US when nothing
        /// matches. Example: "fr_FR" gives language "fr", and the first supported locale starting
        /// with "fr" is used; "fr" with no underscore gives en-US. A value like "_FR" yields an
        /// empty language, which every locale starts with, so the first supported language is
        /// chosen.
        /// </summary>
        internal void MigrateLocale(UserSettingsPersistenceEntity userSettings)
        {
            var path = _device.AppDataFolder + LocaleSettingsFileName;
            if (!File.Exists(path))
                return;
            try
            {
                Log.Info("Locale migration...");
                var legacyLocale = File.ReadAllText(path);

                const string defaultLocale = "en-US";
                var mappedLocale = defaultLocale;
                if (legacyLocale.Contains("_"))
                {
                    var language = legacyLocale.Split('_')[0];
                    var lang = LocalizationManager.SupportedLanguages.FirstOrDefault(c => c.Locale.StartsWith(language));
                    if (lang != null)
                    {
                        mappedLocale = lang.Locale;
                        Log.Info($"Locale migrated {mappedLocale}");
                    }
                }

                userSettings.Locale = mappedLocale;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// The flag changes only when the key is present and parses as a bool ("true" or "True",
        /// for example); otherwise the default stays. MigrateLegacySettings reads this flag
        /// afterwards to decide whether registrations are migrated at all.
        /// </summary>
        private void MigrateSaveRegistrationList(UserSettingsPersistenceEntity userSettings)
        {
            var flagPath = _device.AppDataFolder + clientSettingsFileName;
            if (!File.Exists(flagPath))
                return;
            Log.Info("'Save registration list' flag migration...");
            Dictionary<string, string> clientSettings;
            if (_device.Platform == OSX)
            {
                clientSettings = ParsePlistFile(flagPath);
            }
            else
            {
                clientSettings = ParseIniFile(flagPath);
            }

            if (clientSettings.ContainsKey(saveRegistrationsEnabledKey) && bool.TryParse(clientSettings[saveRegistrationsEnabledKey], out var saveRegistrationsEnabled))
            {
                userSettings.SaveRegistrationList = saveRegistrationsEnabled;
            }
        }

        /// <summary>
        /// The first cached code becomes CurrentRegistration and is also the first item in
        /// registrations; the rest follow in file order. Each one reads its remember-me flag from
        /// its own profile file. If an exception occurs partway through, the entries added before
        /// it stay in the list.
        /// </summary>
        private void MigrateRegistrationsList(UserSettingsPersistenceEntity userSettings, List<RegistrationCodePersistenceEntity> registrations)
        {
            var path = _device.AppDataFolder + registrationCacheFileName;
            if (!File.Exists(path))
                return;
            try
            {
                Log.Info("Registrations migration...");
                var registrationsJson = File.ReadAllText(path);

                var settings = new JsonSerializerSettings()
                {
                    Error = HandleDeserializationError
                };
                var regCodes = JsonConvert.DeserializeObject<LegacyRegCode[]>(registrationsJson, settings);
                // A missing, null or empty array leaves both the settings and the list unchanged.
                if (regCodes != null && regCodes.Length > 0)
                {
                    var currentRegistration = regCodes[0].registrationCode;

                    userSettings.CurrentRegistration = new RegistrationCodePersistenceEntity()
                    {
                        RegistrationCode = currentRegistration,
                        RegionKey = GetRegionKey(currentRegistration)
                    };
                    Log.Info($"Current registration {currentRegistration}");

                    var profileData = GetProfileData(currentRegistration);

                    userSettings.CurrentRegistration.RememberMeSetting.LocalSetting = profileData.rememberMe;
                    userSettings.CurrentRegistration.LogLevelSetting.LocalSetting = 2;

                    registrations.Add(userSettings.CurrentRegistration);

                    foreach (var register in regCodes.Skip(1))
                    {
                        Log.Info($"Registration {register.registrationCode}");
                        profileData = GetProfileData(register.registrationCode);
                        registrations.Add(new RegistrationCodePersistenceEntity
                        {
                            RegistrationCode = register.registrationCode,
                            RegionKey = GetRegionKey(register.registrationCode),
                                    RememberMeSetting = new DirectorySettingPersistenceEntity<bool>()
                                    {
                                        LocalSetting = profileData.rememberMe
                                    },
                                    LogLevelSetting = new DirectorySettingPersistenceEntity<int>()
                                    {
                                        LocalSetting = 2
                                    }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Example: "abc+XYZ" gives "abc", while "abc" or "a+b+c" gives null because the split does
        /// not produce exactly two parts. A null registrationCode throws.
        /// </summary>
        public static string GetRegionKey(string registrationCode)
        {
            var reg = registrationCode.Split('+');
            if (reg.Length != 2)
                return null;
            return reg[0];
        }

        /// <summary>
        /// The existence of UserSettings.json marks migration as already done.
        /// MigrateSaveRegistrationList must run before the check below, because that check reads
        /// the flag it sets.
        /// </summary>
        public void MigrateLegacySettings()
        {
            if (File.Exists(_device.AppDataFolder + "UserSettings.json"))
                return;

            UserSettingsPersistenceEntity userSettings = _settingPersistenceInteractor.GetDefaultUserSettings();

            List<RegistrationCodePersistenceEntity> registrations = new List<RegistrationCodePersistenceEntity>();

            MigrateProxy(userSettings);
            MigrateLocale(userSettings);
            MigrateSaveRegistrationList(userSettings);
            if (userSettings.SaveRegistrationList)
            {
                MigrateRegistrationsList(userSettings, registrations);
            }

            _settingPersistenceInteractor.SaveUserSettings(userSettings);
            _settingPersistenceInteractor.SaveRegistrations(registrations);
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. A save failure is caught and logged
        /// here. A null Version counts as older than every step. Example: Version 2 runs steps 3
        /// and 4 and saves as 4; Version 4 or higher changes nothing and saves nothing.
        /// </summary>
        public async void MigrateSettings(UserSettingsPersistenceDto userSettings)
        {
            if (userSettings == null)
                return;
            bool changed = false;
            var version = userSettings.Version;
            if (version == null || version < 1)
            {
                // On macOS SystemProxy becomes NoProxy; every other proxy type and every other
                // platform keeps its value.
                var proxyType = userSettings.ProxyType;
                if (_device.Platform == OSX && proxyType == ProxyType.SystemProxy)
                    proxyType = ProxyType.NoProxy;
                userSettings.ProxyType = proxyType;
                changed = true;
            }

            if (version == null || version < 2)
            {
                // Turned on for Windows whatever the earlier value was; the step still counts as a
                // change on other platforms.
                if (_device.Platform == "Windows")
                    userSettings.IsHwAccEnabled = true;
                changed = true;
            }

            if (version == null || version < 3)
            {
                if (_device.Platform == OSX)
                {
                    // Only unset values get the default of true and mark the key settings as
                    // default; an explicit false from the user is kept.
                    if (userSettings.CmdToCtrlEnabled == null)
                    {
                        userSettings.CmdToCtrlEnabled = true;
                        userSettings.IsKeySettingsDefault = true;
                    }

                    if (userSettings.RightClickShortcutEnabled == null)
                    {
                        userSettings.RightClickShortcutEnabled = true;
                        userSettings.IsKeySettingsDefault = true;
                    }
                }

                changed = true;
            }

            if (version == null || version < 4)
            {
                if (_device.Platform == OSX)
                {
                    // Unlike step 3, this overwrites any earlier value on macOS.
                    userSettings.OptionToAltEnabled = true;
                }

                changed = true;
            }

            if (changed)
            {
                // Version is set before the save, so the object in memory reads 4 even if the save
                // fails.
                userSettings.Version = 4;
                try
                {
                    await _settingPersistenceInteractor.SaveUserSettingsAsync(userSettings).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Example: AppDataFolder "/data/" and regCode "abc+XYZ" give
        /// "/data/profiles/abc+XYZ/registration_settings.ini" when the separator is '/'. A missing
        /// file yields rememberMe false.
        /// </summary>
        private ProfileData GetProfileData(string regCode)
        {
            string path = $"{_device.AppDataFolder}profiles{Path.DirectorySeparatorChar}{regCode}{Path.DirectorySeparatorChar}{registrationSettingsFileName}";
            var profileData = new ProfileData();
            if (!File.Exists(path))
                return profileData;

            Dictionary<string, string> regSettings;
            if (_device.Platform == OSX)
            {
                regSettings = ParsePlistFile(path);
            }
            else
            {
                regSettings = ParseIniFile(path);
            }
            if (regSettings.ContainsKey(rememberMeKey) && bool.TryParse(regSettings[rememberMeKey], out var rememberMe))
            {
                profileData.rememberMe = rememberMe;
            }
            return profileData;
        }

        private Dictionary<string, string> ParsePlistFile(string fileName)
        {
            var result = new Dictionary<string, string>();
            try
            {
                var text = File.ReadAllText(fileName);
                text = Regex.Replace(text, @"@Variant\(.+?\)", "");
                var elements = XDocument.Parse(text).Element("plist").Element("dict").Elements();
                for (int i = 0; i < elements.Count(); i += 2)
                {
                    var key = elements.ElementAt(i);
                    var value = elements.ElementAt(i + 1);
                    result[key.Value] = String.IsNullOrEmpty(value.Value) ? value.Name.ToString() : value.Value;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Comment lines (;), section headers ([) and lines without "=" are skipped, and sections
        /// are flattened, so a key repeated in two sections keeps the last value. Nothing is
        /// trimmed, so "Key = true" stores "Key " and does not match a lookup of "Key". Only the
        /// text between the first and second "=" is kept: "a=b=c" stores "b".
        /// </summary>
        private Dictionary<string, string> ParseIniFile(string fileName)
        {
            var result = new Dictionary<string, string>();
            try
            {
                var text = File.ReadAllLines(fileName);
                foreach (var line in text)
                {
                    if (line.StartsWith(";") || line.StartsWith("[") || !line.Contains("="))
                        continue;
                    var s = line.Split('=');
                    result[s[0]] = s[1];
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }

            return result;
        }

        #region Legacy json objects

        /// <summary>
        /// ProfileData is filled from the parsed INI or plist entries. The other two classes are
        /// filled by Json.NET from the legacy JSON files.
        /// </summary>
        internal class ProfileData
        {
            public bool rememberMe;
        }

        internal class LegacyProxySettings
        {
            public string proxyAddress;
            public string proxyPort;
            public bool useProxy;
        }

        internal class LegacyRegCode
        {
            public string externalRegion;
            public string registrationCode;
        }

        #endregion
    }
}
