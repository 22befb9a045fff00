/*
 * Keeps the user's settings in memory and persists them through two gateways: one for the whole
 * registration list and one for the user settings entity. The settings are loaded synchronously in
 * the constructor, with built-in defaults when nothing is stored. Changing the current
 * registration publishes an event before the settings are saved. Every async save goes through
 * PersistUserSettings. That method honours the SaveRegistrationList flag: when it is off, the
 * stored list is deleted and the current registration is left out of the file. When it is on, an
 * empty stored list is seeded with the current registration. When registration-scoped values
 * change, the method also moves the current registration to the front of the list. The admin-flag
 * setters change memory only and are written out by the next save.
 */
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    public class SettingPersistenceInteractor : ISettingPersistenceInteractor
    {
        /// <summary>
        /// In-memory settings. The constructor always sets this field, either from storage or from
        /// defaults. SaveUserSettingsAsync, SaveUserSettings and RefreshUserSettings replace it
        /// wholesale, and the other members read it.
        /// </summary>
        private UserSettingsPersistenceEntity _userSettings;

        private readonly ISettingPersistenceGateway<List<RegistrationCodePersistenceEntity>> _registrationGateway;

        private readonly ISettingPersistenceGateway<UserSettingsPersistenceEntity> _userSettingGateway;
        private readonly IRegistrationEvent _registrationChangeEvent;
        /// <summary>
        /// Used only by SetUseDualStackIPv6AdminSetting, which tolerates a null reference here.
        /// </summary>
        private readonly IExternalSettingsInteractor _externalSettingsInteractor;


        public SettingPersistenceInteractor(ISettingPersistenceGateway<List<RegistrationCodePersistenceEntity>> RegistrationSettingGateway,
            ISettingPersistenceGateway<UserSettingsPersistenceEntity> UserSettingGateway,
            IRegistrationEvent registrationChangeEvent,
            IExternalSettingsInteractor externalSettingsInteractor)
        {
            _registrationGateway = RegistrationSettingGateway;
            _userSettingGateway = UserSettingGateway;
            _registrationChangeEvent = registrationChangeEvent;
            _externalSettingsInteractor = externalSettingsInteractor;
            // Loads the settings synchronously, so _userSettings is set before any other member
            // runs.
            InitialUserSettings();
        }

        private async Task OnCurrentRegistrationChanged()
        {
            // With no current registration the event carries null. Building the DTO may also fill
            // in a blank RegionKey on the current entity.
            var currentRegistrationChangedArgs = new CurrentRegistrationChangedEventArgs(_userSettings.CurrentRegistration?.GetRegistationPersistenceDto());
            await _registrationChangeEvent.PublishCurrentRegistrationChangeAsync(currentRegistrationChangedArgs);
        }

        private async Task OnRegistrationListChanged(List<RegistrationPersistenceDto> list)
        {
            var registrationListChangedArgs = new RegistrationListChangedEventArgs(list);
            await _registrationChangeEvent.PublishRegistrationListChangeAsync(registrationListChangedArgs);
        }

        public async Task<List<RegistrationCodePersistenceEntity>> GetRegistrationList()
        {
            // A null result means nothing is stored, and it is turned into an empty list so
            // callers need no null check.
            var regList = await _registrationGateway.GetSettingsAsync();

            if(regList == null)
            {
                regList = new List<RegistrationCodePersistenceEntity>();
            }

            return regList;
        }

        public async Task UpdateCurrentRegistrationWithOrgName(string orgName)
        {
            // Requires a current registration. The name is written into that same entity, which is
            // then republished and persisted through SetCurrentRegistration.
            _userSettings.CurrentRegistration.OrgName = orgName;
            await SetCurrentRegistration(_userSettings.CurrentRegistration);
        }

        public Task<bool> SaveRegistrationList(List<RegistrationCodePersistenceEntity> registrationList)
        {
            // Saves the list as given and publishes no event.
            return PersistRegistrationList(registrationList);
        }

        /// <summary>
        /// Order: assign in memory, publish the change, then persist with needToUpdateRegList
        /// false, so the list order is left alone. The event fires whether or not the save later
        /// succeeds.
        /// </summary>
        public async Task<bool> SetCurrentRegistration(RegistrationCodePersistenceEntity CurrentRegEntity)
        {
            _userSettings.CurrentRegistration = CurrentRegEntity;
            await OnCurrentRegistrationChanged();
            return await PersistUserSettings(false);
        }

        public RegistrationPersistenceDto GetCurrentRegistration()
        {
            return _userSettings.CurrentRegistration?.GetRegistationPersistenceDto();
        }

        public UserSettingsPersistenceDto GetUserSettings()
        {
            return _userSettings.GetDto();
        }

        public async Task<bool> SaveUserSettingsAsync(UserSettingsPersistenceDto settings)
        {
            // A null DTO returns false and leaves all state untouched.
            if(settings == null)
            {
                return false;
            }

            // Must run before the three assignments below. Once they copy the DTO values onto the
            // current registration, the comparison would always find no change.
            var registrationSettingsChanged = IsRegistrationSettingChanged(settings);

            // Log level, remember-me and auto upload live on the current registration, not on the
            // top-level entity. With no registration, these DTO values are dropped.
            if(_userSettings.CurrentRegistration != null)
            {
                _userSettings.CurrentRegistration.LogLevelSetting.LocalSetting = settings.LogLevel;
                _userSettings.CurrentRegistration.RememberMeSetting.LocalSetting = settings.RememberMe;
                _userSettings.CurrentRegistration.DiagnosticUploadSetting.AutoLogUploadSetting.LocalSetting = settings.AutoLogUploadSetting;
            }

            // Builds a new entity from the DTO, carrying over CurrentRegistration, MADCookie and
            // UpdateURL from the previous instance because the DTO has no such fields. Proxy type
            // CustomProxy sets UseProxy, NoProxy sets NoProxy, and any other type leaves both
            // false. UseTCPOnlyForWSP true selects the Websocket transport; false selects Default.
            _userSettings = new UserSettingsPersistenceEntity
            {
                Version = settings.Version,
                CurrentRegistration = _userSettings.CurrentRegistration,
                Proxy = new ProxyPersistenceEntity
                {
                    ProxyAddress = settings.ProxyAddress,
                    ProxyPort = settings.ProxyPort,
                    UseProxy = settings.ProxyType.Equals(ProxyType.CustomProxy),
                    NoProxy = settings.ProxyType.Equals(ProxyType.NoProxy)
                },
                IsHwAccEnabled = settings.IsHwAccEnabled,
                SaveRegistrationList = settings.SaveRegistrationList,
                Locale = settings.Locale,
                MADCookie = _userSettings.MADCookie,
                UpdateURL = _userSettings.UpdateURL,
                FullScreenMode = settings.FullScreenMode,
                FullScreenOnSelectedMonitorsMode = settings.FullScreenOnSelectedMonitorsMode,
                LatestOSDesktopLayout = settings.LatestOSDesktopLayout,
                SelectedMonitors = settings.SelectedMonitors,
                FullScreenSingleMonitor = settings.FullScreenSingleMonitor,
                Position = settings.Position,
                ExtendedLocalizerVersion = settings.ExtLocalizerVersion,
                BaseLocalizerVersion = settings.BaseLocalizerVersion,
                ExtendedErrorDefinitionVersion = settings.ExtErrorDefinitionVersion,
                BaseErrorDefinitionVersion = settings.BaseErrorDefinitionVersion,
                IsHighDpiStreamingMode = settings.IsHighDpiStreamingMode,
                CmdToCtrlEnabled = settings.CmdToCtrlEnabled,
                RightClickShortcutEnabled = settings.RightClickShortcutEnabled,
                OptionToAltEnabled = settings.OptionToAltEnabled,
                IsKeySettingsDefault = settings.IsKeySettingsDefault,
                WSPStreamingSettings = new WSPStreamingSettingsPersistenceEntity
                    {
                        transportType = (settings.UseTCPOnlyForWSP ? DcvTransportType.Websocket : DcvTransportType.Default),
                        useProxyForTCP = settings.UseProxyForWSPTCP
                    },
                    DCVSessionPeripheralSettings = 
                    new DCVSessionPeripheralSettingsPersistenceEntity
                    {
                        VideoInSettings = new PeripheralDeviceSettingPersistenceEntity
                        {
                            Enabled = settings.EnableVideoRedirectionForDCV,
                            DeviceName = settings.VideoInDeviceNameForDCV
                        },
                        AudioInSettings = new PeripheralDeviceSettingPersistenceEntity
                        {
                            Enabled = settings.EnableAudioRedirectionForDCV,
                            DeviceName = settings.AudioInDeviceNameForDCV
                        },
                        RememberStateSettings = settings.RememberDevicesStateSettingForDCV                        
                    }, 
                UseDualStackIPv6 = settings.UseDualStackIPv6,

                LastProductVersion = settings.LastProductVersion,
                LastSwitchBackSurveyShownAt = settings.LastSwitchBackSurveyShownAt
            };

            // The registration list is reordered only when one of the three registration-scoped
            // values differed.
            return await PersistUserSettings(registrationSettingsChanged);
        }

        /// <summary>
        /// Admin flags are read from the current registration, and false is returned when there is
        /// none.
        /// </summary>
        public bool GetLogLevelAdminSetting()
        {
            if (_userSettings.CurrentRegistration != null)
            {
                return _userSettings.CurrentRegistration.LogLevelSetting.AdminSetting;
            }
            return false;
        }

        /// <summary>
        /// Changes memory only. SaveUserSettingsAsync keeps the same CurrentRegistration object, so
        /// the flag is written by the next save and lost on RefreshUserSettings.
        /// </summary>
        public void SetLogLevelAdminSetting(bool setting)
        {
            if(_userSettings.CurrentRegistration != null)
            {
                _userSettings.CurrentRegistration.LogLevelSetting.AdminSetting = setting;
            }
        }

        public bool GetLocalRememberMeAdminSetting()
        {
            if (_userSettings.CurrentRegistration != null)
            {
                return _userSettings.CurrentRegistration.RememberMeSetting.AdminSetting;
            }
            return false;
        }

        public void SetRememberMeAdminSetting(bool setting)
        {
            if (_userSettings.CurrentRegistration != null)
            {
                _userSettings.CurrentRegistration.RememberMeSetting.AdminSetting = setting;
            }
        }

        public bool GetLocalAutoLogUploadAdminSetting()
        {
            if (_userSettings.CurrentRegistration != null)
            {
                return _userSettings.CurrentRegistration.DiagnosticUploadSetting.AutoLogUploadSetting.AdminSetting;
            }
            return false;
        }

        public void SetAutoLogUploadAdminSetting(bool setting)
        {
            if (_userSettings.CurrentRegistration != null)
            {
                _userSettings.CurrentRegistration.DiagnosticUploadSetting.AutoLogUploadSetting.AdminSetting = setting;
            }
        }

        public void SetUseDualStackIPv6AdminSetting()
        {
            var settings = this.GetUserSettings();
            // If the external interactor is null or returns null, the current value is kept.
            settings.UseDualStackIPv6 = _externalSettingsInteractor?.IsUseDualStackIPv6Enabled() ?? settings.UseDualStackIPv6;
            // Blocks on the async save, so the change goes through the full rebuild and
            // PersistUserSettings path.
            AsyncHelper.RunSync(() => this.SaveUserSettingsAsync(settings));
        }

        /// <summary>
        /// Reloads from storage and discards unsaved in-memory changes such as the admin flags.
        /// </summary>
        public void RefreshUserSettings()
        {
            InitialUserSettings();
        }

        /// <summary>
        /// Returns true on every path.
        /// </summary>
        private bool InitialUserSettings()
        {
            var userSettings = _userSettingGateway.GetSettings();

            if(userSettings == null)
            {
                _userSettings = GetDefaultUserSettings();
            }
            else
            {
                _userSettings = userSettings;
            }

            return true;
        }

        /// <summary>
        /// CurrentRegistration starts null, so registration-scoped settings are absent until a
        /// registration is set.
        /// </summary>
        public UserSettingsPersistenceEntity GetDefaultUserSettings()
        {
            return new UserSettingsPersistenceEntity
            {
                CurrentRegistration = null,
                Locale = "en-US",
                SaveRegistrationList = true,
                Proxy = new ProxyPersistenceEntity
                {
                    ProxyAddress = "127.0.0.1",
                    ProxyPort = "8080",
                    UseProxy = false,
                    NoProxy = false
                },
                UpdateURL = "",
                MADCookie = "",
                FullScreenMode = false,
                FullScreenOnSelectedMonitorsMode = false,
                SelectedMonitors = "",
                LatestOSDesktopLayout = "",
                IsHighDpiStreamingMode = false,
                CmdToCtrlEnabled = true,
                IsKeySettingsDefault = true,
                RightClickShortcutEnabled = true,
                OptionToAltEnabled = true,
                DCVSessionPeripheralSettings = new DCVSessionPeripheralSettingsPersistenceEntity
                {
                    AudioInSettings = new PeripheralDeviceSettingPersistenceEntity
                    {
                        Enabled = true,
                        DeviceName = "Microphone"
                    },
                    VideoInSettings = new PeripheralDeviceSettingPersistenceEntity
                    {
                        Enabled = false,
                        DeviceName = ""
                    }, 
                    RememberStateSettings = false
                },
                UseDualStackIPv6 = false,
                LastProductVersion = ""
            };
        }

        /// <summary>
        /// Synchronous counterpart of GetRegistrationList, with the same null-to-empty rule.
        /// </summary>
        public List<RegistrationCodePersistenceEntity> GetRegistrationListSync()
        {
            var regList = _registrationGateway.GetSettings();
            if(regList == null)
            {
                regList = new List<RegistrationCodePersistenceEntity>();
            }

            return regList;
        }

        private async Task<bool> PersistRegistrationList(List<RegistrationCodePersistenceEntity> registrationList)
        {
            return await _registrationGateway.SaveSettingsAsync(registrationList);
        }

        public async Task<bool> RemoveRegistrationList()
        {
            var isSuccess = await _registrationGateway.RemoveSettingsAsync();
            return isSuccess;
        }

        /// <summary>
        /// Deletes only the stored file; _userSettings keeps its values until RefreshUserSettings
        /// reloads them.
        /// </summary>
        public async Task<bool> RemoveUserSettings()
        {
            var isSuccess = await _userSettingGateway.RemoveSettingsAsync();
            return isSuccess;
        }

        private async Task<bool> PersistUserSettings(bool needToUpdateRegList)
        {
            // Setting settings.CurrentRegistration to null below changes only this new object, so
            // the in-memory _userSettings keeps its current registration.
            UserSettingsPersistenceEntity settings = new UserSettingsPersistenceEntity(_userSettings);

            // With list saving off, the stored list is deleted, the reorder is skipped and the
            // settings are written without a current registration. Listeners are sent an empty
            // list.
            if (!settings.SaveRegistrationList)
            {
                await _registrationGateway.RemoveSettingsAsync();
                needToUpdateRegList = false;
                settings.CurrentRegistration = null;

                await this.OnRegistrationListChanged(new List<RegistrationPersistenceDto>());
            }
            else
            {
                //A new user who previously has no regList or is empty would need
                //the new list to be saved when he “updates user settings” 
                //by selecting a new registration and connecting.
                if(settings.CurrentRegistration != null)
                {
                    // The list is seeded only when the stored list is null or empty. A non-empty
                    // list is not changed here, even if it lacks the current registration.
                    var regCodesList = await _registrationGateway.GetSettingsAsync();

                    if(regCodesList == null)
                    {
                        regCodesList = new List<RegistrationCodePersistenceEntity>();
                    }

                    var isRegListEmpty = !regCodesList.Any();

                    if(isRegListEmpty)
                    {
                        regCodesList.Add(settings.CurrentRegistration);
                        await _registrationGateway.SaveSettingsAsync(regCodesList);
                        // Listeners receive the seeded one-entry list as DTOs.
                        var regList = regCodesList.Select(r => r.GetRegistationPersistenceDto()).ToList();
                        await this.OnRegistrationListChanged(regList);
                    }
                }

            }

            // The save is started without awaiting, so it runs alongside the list update. If that
            // update returns false, the && below returns false without awaiting this task.
            var saveSettingsTask = _userSettingGateway.SaveSettingsAsync(settings);
            var updateSuccess = true;

            if(needToUpdateRegList)
            {
                updateSuccess = await UpdateAndPersistRegistrationList();
            }

            var success = updateSuccess && await saveSettingsTask;
            return success;
        }

        /// <summary>
        /// Finds the stored entry whose code matches the current registration, removes it and
        /// inserts the in-memory current registration at index 0. For example, [A, B, C] with
        /// current B becomes [B, A, C], with B replaced by the current object. With no list or no
        /// match, nothing is saved and true is returned. SingleOrDefault expects at most one entry
        /// per code and throws on duplicates.
        /// </summary>
        private async Task<bool> UpdateAndPersistRegistrationList()
        {
            var updateRegistrationList = true;
            var regCodesList = await _registrationGateway.GetSettingsAsync();
            
            var regCodeToMove = regCodesList
                    ?.SingleOrDefault(r => r.RegistrationCode.Equals(_userSettings.CurrentRegistration?.RegistrationCode));
            if (regCodeToMove != null)
            {
                regCodesList.Remove(regCodeToMove);
                regCodesList.Insert(0, _userSettings.CurrentRegistration);
                updateRegistrationList = await PersistRegistrationList(regCodesList);
            }
            return updateRegistrationList;
        }

        /// <summary>
        /// Replaces the in-memory entity and saves it synchronously, with no events, no list
        /// handling and no SaveRegistrationList check.
        /// </summary>
        public bool SaveUserSettings(UserSettingsPersistenceEntity userSettings)
        {
            _userSettings = userSettings;
            return _userSettingGateway.SaveSettings(_userSettings);
        }

        /// <summary>
        /// Synchronous list save with no events.
        /// </summary>
        public bool SaveRegistrations(List<RegistrationCodePersistenceEntity> registrations)
        {
            return _registrationGateway.SaveSettings(registrations);
        }

        /// <summary>
        /// Values come from the DTO produced by GetUserSettings, so the proxy type reflects that
        /// mapping rather than the stored flags directly.
        /// </summary>
        public ProxySettings GetProxySettings()
        {
            var userSettings = GetUserSettings();
            var proxySettings = new ProxySettings()
            {
                ProxyAddress = userSettings.ProxyAddress,
                ProxyPort = userSettings.ProxyPort,
                ProxyType = userSettings.ProxyType,
                UseTCPOnlyForWSP = userSettings.UseTCPOnlyForWSP,
                UseProxyForWSPTCP = userSettings.UseProxyForWSPTCP
            };
            return proxySettings;
        }

        /// <summary>
        /// Returns false when there is no current registration. Otherwise it returns true if any of
        /// the three local values differs from the DTO; for example, a stored log level of Debug
        /// against a different DTO level gives true and triggers the list reorder.
        /// </summary>
        private bool IsRegistrationSettingChanged(UserSettingsPersistenceDto settings)
        {
            // no regCodes yet.
            if(this._userSettings.CurrentRegistration == null)
            {
                return false;
            }

            // check level setting
            if (this._userSettings.CurrentRegistration?.LogLevelSetting.LocalSetting == settings.LogLevel &&
                // check remember me
                this._userSettings.CurrentRegistration?.RememberMeSetting.LocalSetting == settings.RememberMe &&
                // check upload log setting
                this._userSettings.CurrentRegistration?.DiagnosticUploadSetting.AutoLogUploadSetting.LocalSetting == settings.AutoLogUploadSetting
            )
            {
                // all regCode related setting no change, return false
                return false;
            }

            //registration setting changed
            return true;

        }

    }
}
