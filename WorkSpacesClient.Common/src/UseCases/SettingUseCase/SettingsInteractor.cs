/*
 * Sits between callers and the settings store. Most reads fetch the user settings record from the
 * persistence interactor and return one field. Most writes fetch that record, change one field and
 * save the whole record back. Admin settings for RememberMe and AutoLogUpload are reconciled by
 * comparing the locally stored admin value with the value from the registration cache or the
 * client customization service, and the remote value is written locally when the two differ. Both
 * reconciliation methods share three fields that decide when the values are logged, and in-session
 * permissions live on the injected session settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using Region = WorkSpacesClient.Common.Entity.Region;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
    public class SettingsInteractor : ISettingsInteractor
    {
        private readonly ISettingPersistenceInteractor _settingPersistenceInterator;
        private readonly IRegistrationCacheInteractor _registrationCacheInteractor;
        private readonly ISessionManager _sessionManager;
        private readonly ISessionSettings _sessionSettings;
        private readonly IClientCustomizationServiceGateway _clientCustomizationServiceGateway;
        private readonly IRegistrationBuilderInteractor _registrationBuilderInteractor;
        private readonly IExternalSettingsInteractor _externalSettingsInteractor;

        /// <summary>
        /// These three fields record what was last logged by GetRememberMeAdminSettingAsync and
        /// GetAdminAutoLogUploadSettingAsync. Both methods read and write the same fields, so a
        /// call to one changes whether the next call to the other logs. They affect only logging,
        /// not the returned values.
        /// </summary>
        private bool lastAdminSetting;
        private bool lastRemoteAdminSetting;
        private bool initialPublish;

        /// <summary>
        /// HTTP client error codes handed to Metric.Embark when the client customization call is
        /// timed.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors = new ErrorCode[]
        {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError
        };

        public SettingsInteractor(
            ISettingPersistenceInteractor settingPersistenceInteractor,
            IRegistrationCacheInteractor registrationCacheInteractor,
            ISessionManager sessionManager,
            ISessionSettings sessionSettings,
            IClientCustomizationServiceGateway clientCustomizationServiceGateway,
            IRegistrationBuilderInteractor registrationBuilderInteractor,
            IExternalSettingsInteractor externalSettingsInteractor)
        {
            this._settingPersistenceInterator = settingPersistenceInteractor;
            this._sessionManager = sessionManager;
            this._sessionSettings = sessionSettings;
            this._registrationCacheInteractor = registrationCacheInteractor;
            this._clientCustomizationServiceGateway = clientCustomizationServiceGateway;
            this._registrationBuilderInteractor = registrationBuilderInteractor;
            this._externalSettingsInteractor = externalSettingsInteractor;
            lastAdminSetting = false;
            lastRemoteAdminSetting = false;
            // initialPublish starts true so the first reconciliation call always logs the local
            // and remote values, even when both equal the false defaults.
            initialPublish = true;
        }

        public event EventHandler InSessionPermissionsChanged;

        /// <summary>
        /// Raised only by SaveSettings after its save completes. The single-field save methods in
        /// this class call the persistence interactor directly and do not raise it.
        /// </summary>
        public EventHandler SettingsSaved;

        public UserSettingsPersistenceDto GetUserSettings()
        {
            return _settingPersistenceInterator.GetUserSettings();
        }

        /// <summary>
        /// Copies the proxy and transport fields of the current user settings into a new
        /// ProxySettings, so changes made to the returned object are not saved.
        /// </summary>
        public ProxySettings GetProxySettings()
        {
            var userSettings = GetUserSettings();
            return new ProxySettings()
            {
                ProxyAddress = userSettings.ProxyAddress,
                ProxyPort = userSettings.ProxyPort,
                ProxyType = userSettings.ProxyType,
                UseTCPOnlyForWSP = userSettings.UseTCPOnlyForWSP,
                UseProxyForWSPTCP = userSettings.UseProxyForWSPTCP,
                UseDualStackIPv6 = userSettings.UseDualStackIPv6,
            };
        }

        public RegistrationPersistenceDto GetCurrentRegistration()
        {
            return _settingPersistenceInterator.GetCurrentRegistration();
        }

        public Task<bool> SetCurrentRegistration(RegistrationCodePersistenceEntity currentRegEntity)
        {
            return _settingPersistenceInterator.SetCurrentRegistration(currentRegEntity);
        }

        /// <summary>
        /// Returns null when there is no current registration or it has no region code. Otherwise
        /// the code is looked up in Regions.All.
        /// </summary>
        public Region GetCurrentRegion()
        {
            Region region = null;
            RegistrationPersistenceDto registration = GetCurrentRegistration();
            if (registration != null && registration.RegionCode != null)
            {
                region = Regions.All[registration.RegionCode];
            }
            return region;
        }

        /// <summary>
        /// The event fires after the awaited save whether the save reported true or false. If the
        /// save throws, the exception propagates and the event is not raised.
        /// </summary>
        public async Task<bool> SaveSettings(UserSettingsPersistenceDto dto)
        {
            var isSaved = await _settingPersistenceInterator.SaveUserSettingsAsync(dto);
            SettingsSaved?.Invoke(this, EventArgs.Empty);

            return isSaved;
        }

        public async Task UpdateCurrentRegistrationWithOrgName(string orgName)
        {
            await _settingPersistenceInterator.UpdateCurrentRegistrationWithOrgName(orgName);
        }

        public async Task<bool> GetLogLevelAdminSetting()
        {
            return _settingPersistenceInterator.GetLogLevelAdminSetting();
        }

        public async Task<bool> GetRememberMeAdminSettingAsync(RegistrationPersistenceDto registration, bool makeServiceCall = false)
        {
            // A missing registration or registration code yields false without reading or writing
            // any stored setting.
            if (registration?.RegistrationCode == null)
            {
                Log.Warning("Registration is null, cannot get RememberMe Admin setting.");
                return false;
            }

            var currentReg = GetCurrentRegistration();
            // When the registration asked about is the current one (compared ignoring case) and
            // the active session is SSO, RememberMe is reported off and the stored admin setting
            // is left untouched. With no current registration, comparing against a null code is
            // false, so this check is skipped.
            if (registration.RegistrationCode.Equals(currentReg?.RegistrationCode, StringComparison.InvariantCultureIgnoreCase) &&
                (_sessionManager.CurrentSession?.IsSsoSession() ?? false))
            {
                Log.Info("Force disabling remember me given active session is Sso.");
                return false;
            }

            // The remote value starts from the cached registration entity. When there is no entity
            // or it has no RememberMe setting, it falls back to false.
            var adminSetting = _settingPersistenceInterator.GetLocalRememberMeAdminSetting();
            var regCodeEntity = _registrationCacheInteractor.GetRegistrationCodeEntity(registration.RegistrationCode);
            bool remoteAdminSetting = regCodeEntity?.RememberMeSetting?.AdminSetting ?? false;

            // The service is queried when the caller asks for it or when nothing is cached for
            // this code. If the call throws, the exception is recorded on the metric and logged,
            // and the remote value stays as computed above. That value is false when no entity was
            // cached, so the local admin setting can then be overwritten with false.
            if (makeServiceCall || regCodeEntity == null)
            {
                GetClientCustomizationResponseDto response = null;
                RegistrationData regData = await _registrationBuilderInteractor.BuildRegistrationData(registration.RegistrationCode).ConfigureAwait(false);

                using (var metric = Metric.Embark(Operation.DescribeClientCustomization, KnownErrors))
                {
                    try
                    {
                        response = await _clientCustomizationServiceGateway.GetClientCustomization(
                            new List<(string, GenericEndpointType)>(regData.Region.ClientCustomizationEndpoint.GetOrderedEndpoints()),
                            registration.OrgName).ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        metric.MetricException = e;
                        Log.Error($"GetClientCustomization failed while getting RememberMe Admin Settings: {e.Message}", e);
                    }
                }

                if (response != null)
                {
                    // A reconnectEnabled value of "DISABLED", in any letter case, turns remote
                    // RememberMe off; null or any other value turns it on.
                    remoteAdminSetting = ParseReconnectEnabled(response.Configuration.reconnectEnabled);
                }
            }

            // Logs only on the first call, or when either value differs from what this method or
            // GetAdminAutoLogUploadSettingAsync last recorded.
            if (initialPublish || lastAdminSetting != adminSetting || lastRemoteAdminSetting != remoteAdminSetting)
            {
                Log.Info($"Remote login setting: {remoteAdminSetting}. Current Local admin setting: {adminSetting}");
                lastAdminSetting = adminSetting;
                lastRemoteAdminSetting = remoteAdminSetting;
                initialPublish = false;
            }

            // The remote value wins: when it disagrees with the local admin setting, it is stored
            // locally and returned. Example: local true, no service call and a cached admin
            // setting of false stores false and returns false.
            if (remoteAdminSetting != adminSetting)
            {
                adminSetting = remoteAdminSetting;
                Log.Info($"Updating local setting to {adminSetting}");
                _settingPersistenceInterator.SetRememberMeAdminSetting(remoteAdminSetting);
            }

            return adminSetting;
        }

        /// <summary>
        /// Null means the field was absent and counts as enabled. For example, "Disabled" gives
        /// false and "ENABLED" gives true.
        /// </summary>
        private static bool ParseReconnectEnabled(string reconnectEnabled)
        {
            if (reconnectEnabled == null)
            {
                return true;
            }

            return !reconnectEnabled.Equals("DISABLED", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Uses only locally stored values, with no reconciliation. The result is true only when
        /// both the admin flag and the user flag are true.
        /// </summary>
        public bool IsRememberMeEnabled()
        {
            var adminSetting = _settingPersistenceInterator.GetLocalRememberMeAdminSetting();
            var userSetting = GetRememberMeUserSetting();

            return adminSetting && userSetting;
        }

        public bool IsDualStackIPv6Enabled()
        {
            return GetProxySettings().UseDualStackIPv6;
        }

        public bool GetRememberMeUserSetting()
        {
            return _settingPersistenceInterator.GetUserSettings().RememberMe;
        }

        /// <summary>
        /// The metric is emitted only when enabling; disabling emits nothing. The user record is
        /// then saved with the new flag.
        /// </summary>
        public async Task<bool> SaveRememberMeSettingAsync(bool rememberMe)
        {
            if (rememberMe)
            {
                Metric.Emit(Operation.Application, MetricName.RememberMe, 1);
            }

            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.RememberMe = rememberMe;
            return await _settingPersistenceInterator.SaveUserSettingsAsync(dto);
        }

        /// <summary>
        /// Like the other single-field save methods below, this fetches the full user settings,
        /// changes one field, and runs the async save through AsyncHelper.RunSync, so callers get
        /// no task to await.
        /// </summary>
        public void SaveIsWindowFullScreen(bool value)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.FullScreenMode = value;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveIsWindowFullScreenOnSelectedMonitors(bool value)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.FullScreenOnSelectedMonitorsMode = value;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveIsWindowFullScreenSingleMonitor(bool value)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.FullScreenSingleMonitor = value;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveSelectedMonitors(string selectedMonitors)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.SelectedMonitors = selectedMonitors;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveLatestOSDesktopLayout(string latestOSDesktopLayout)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.LatestOSDesktopLayout = latestOSDesktopLayout;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveIsHighDpiStreamingMode(bool value)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.IsHighDpiStreamingMode = value;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveIsCmdToCtrlEnabled(bool value)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.CmdToCtrlEnabled = value;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveIsRightClickShortcutEnabled(bool value)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.RightClickShortcutEnabled = value;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        public void SaveIsOptionToAltEnabled(bool value)
        {
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.OptionToAltEnabled = value;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        /// <summary>
        /// Copies each component of the rectangle into the stored Position. For example, a
        /// Rectangle at 100,50 sized 800x600 with IsMaximized true saves X=100, Y=50, Width=800,
        /// Height=600 and IsMaximized=true.
        /// </summary>
        public void SaveWindowPosition(WindowPosition windowPosition) {
            Log.Info($"Saving window position {windowPosition.Position}, is maximized {windowPosition.IsMaximized}");
            var dto = _settingPersistenceInterator.GetUserSettings();
            dto.Position.X = windowPosition.Position.X;
            dto.Position.Y = windowPosition.Position.Y;
            dto.Position.Width = windowPosition.Position.Width;
            dto.Position.Height = windowPosition.Position.Height;
            dto.Position.IsMaximized = windowPosition.IsMaximized;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(dto));
        }

        /// <summary>
        /// Rebuilds the rectangle from the stored position fields, the reverse of
        /// SaveWindowPosition.
        /// </summary>
        public WindowPosition GetWindowPosition() {
            var persistedPosition = _settingPersistenceInterator.GetUserSettings();
            WindowPosition windowPosition = new WindowPosition(
                new Rectangle(
                    persistedPosition.Position.X,
                    persistedPosition.Position.Y,
                    persistedPosition.Position.Width,
                    persistedPosition.Position.Height),
                persistedPosition.Position.IsMaximized);
            Log.Info($"Getting window position {windowPosition.Position}, is maximized {windowPosition.IsMaximized}");
            return windowPosition;
        }

        public bool IsWindowFullScreen => _settingPersistenceInterator.GetUserSettings().FullScreenMode;

        public bool IsWindowFullScreenOnSelectedMonitors => _settingPersistenceInterator.GetUserSettings().FullScreenOnSelectedMonitorsMode;

        public string LoadSelectedMonitors() => _settingPersistenceInterator.GetUserSettings().SelectedMonitors;

        public string LoadLatestOSDesktopLayout() => _settingPersistenceInterator.GetUserSettings().LatestOSDesktopLayout;

        public bool IsWindowFullScreenSingleMonitor => _settingPersistenceInterator.GetUserSettings().FullScreenSingleMonitor;

        public string BaseLocalizerVersion => _settingPersistenceInterator.GetUserSettings().BaseLocalizerVersion;

        public string BaseErrorDefinitionVersion => _settingPersistenceInterator.GetUserSettings().BaseErrorDefinitionVersion;

        public string ExtendedLocalizerVersion => _settingPersistenceInterator.GetUserSettings().ExtLocalizerVersion;

        public string ExtendedErrorDefinitionVersion => _settingPersistenceInterator.GetUserSettings().ExtErrorDefinitionVersion;

        /// <summary>
        /// Writes only the extended localizer version; this class only reads the base version.
        /// </summary>
        public void UpdateLocalizerVersion(string version)
        {
            var userSettings = _settingPersistenceInterator.GetUserSettings();
            userSettings.ExtLocalizerVersion = version;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(userSettings));
        }

        public void UpdateErrorDefinitionVersion(string version)
        {
            var userSettings = _settingPersistenceInterator.GetUserSettings();
            userSettings.ExtErrorDefinitionVersion = version;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(userSettings));
        }

        public bool GetHwAccSetting()
        {
            return _settingPersistenceInterator.GetUserSettings().IsHwAccEnabled;
        }

        public ISessionSettings GetSessionSettings()
        {
            return this._sessionSettings;
        }

        public bool IsHighDpiStreamingMode => _settingPersistenceInterator.GetUserSettings().IsHighDpiStreamingMode;

        public bool? CmdToCtrlEnabled => _settingPersistenceInterator.GetUserSettings().CmdToCtrlEnabled;

        public bool? RightClickShortcutEnabled => _settingPersistenceInterator.GetUserSettings().RightClickShortcutEnabled;

        public bool OptionToAltEnabled => _settingPersistenceInterator.GetUserSettings().OptionToAltEnabled;

        public string LastProductVersion => _settingPersistenceInterator.GetUserSettings().LastProductVersion;

        public bool IsKeySettingsDefault => _settingPersistenceInterator.GetUserSettings().IsKeySettingsDefault;

        public bool GetUserAutoLogUploadSetting()
        {
            return _settingPersistenceInterator.GetUserSettings().AutoLogUploadSetting;
        }

        /// <summary>
        /// Gets the AutoLogUpload admin setting.
        /// When the admin setting is changed, we need to change the local admin setting.
        /// </summary>
        /// <returns>the admin's AutoLogUpload setting</returns>
        public async Task<bool> GetAdminAutoLogUploadSettingAsync()
        {
            // Follows the same reconciliation as the RememberMe path but makes no service call.
            // The remote value comes only from the cached entity of the current registration, and
            // it is false when any link in that chain is null.
            var adminSetting = this._settingPersistenceInterator.GetLocalAutoLogUploadAdminSetting();
            var currentReg = GetCurrentRegistration();
            var remoteAdminSetting = this._registrationCacheInteractor.GetRegistrationCodeEntity(currentReg?.RegistrationCode)?.DiagnosticUploadSetting?.AutoLogUploadSetting?.AdminSetting ?? false;

            if (initialPublish || lastAdminSetting != adminSetting || lastRemoteAdminSetting != remoteAdminSetting)
            {
                Log.Info($"Remote login setting: {remoteAdminSetting}. Current Local admin setting: {adminSetting}");
                lastAdminSetting = adminSetting;
                lastRemoteAdminSetting = remoteAdminSetting;
                initialPublish = false;
            }

            // The local admin setting follows the remote value. For example, local true with no
            // cached entity stores false and returns false.
            if (remoteAdminSetting != adminSetting)
            {
                adminSetting = remoteAdminSetting;
                Log.Info($"Updating local setting to {adminSetting}");
                this._settingPersistenceInterator.SetAutoLogUploadAdminSetting(remoteAdminSetting);
            }

            return adminSetting;
        }

        /// <summary>
        /// A null from the external settings keeps the stored UseDualStackIPv6 value, and the
        /// record is saved in either case.
        /// </summary>
        public void SetUseDualStackIPv6AdminSetting()
        {
            var userSettings = GetUserSettings();
            bool? isUseDualStackIPv6Enabled = _externalSettingsInteractor.IsUseDualStackIPv6Enabled();
            userSettings.UseDualStackIPv6 = isUseDualStackIPv6Enabled ?? userSettings.UseDualStackIPv6;
            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(userSettings));
        }

        /// <summary>
        /// Builds a fresh entity from the flat DCV fields of the user settings. Changes to it are
        /// kept only if it is passed to SavePeripheralDevicesSettings.
        /// </summary>
        public DCVSessionPeripheralSettingsPersistenceEntity GetPeripheralDevicesSettings()
        {
            var userSettings = this._settingPersistenceInterator.GetUserSettings();

            return new DCVSessionPeripheralSettingsPersistenceEntity
            {
                RememberStateSettings = userSettings.RememberDevicesStateSettingForDCV,
                AudioInSettings = new PeripheralDeviceSettingPersistenceEntity
                {
                    Enabled = userSettings.EnableAudioRedirectionForDCV,
                    DeviceName = userSettings.AudioInDeviceNameForDCV
                },
                VideoInSettings = new PeripheralDeviceSettingPersistenceEntity
                {
                    Enabled = userSettings.EnableVideoRedirectionForDCV,
                    DeviceName = userSettings.VideoInDeviceNameForDCV
                }
            };
        }

        public void SavePeripheralDevicesSettings(DCVSessionPeripheralSettingsPersistenceEntity devicesSettings)
        {
            // A null argument is ignored. The entity's audio and video settings cannot be null,
            // because they start with defaults and their setters drop null, so their members are
            // read without checks.
            if (devicesSettings == null)
            {
                return;
            }
            var userSettings = this._settingPersistenceInterator.GetUserSettings();

            userSettings.EnableAudioRedirectionForDCV = devicesSettings.AudioInSettings.Enabled;
            userSettings.AudioInDeviceNameForDCV = devicesSettings.AudioInSettings.DeviceName;
            userSettings.EnableVideoRedirectionForDCV = devicesSettings.VideoInSettings.Enabled;
            userSettings.VideoInDeviceNameForDCV = devicesSettings.VideoInSettings.DeviceName;
            userSettings.RememberDevicesStateSettingForDCV = devicesSettings.RememberStateSettings;

            AsyncHelper.RunSync(() => _settingPersistenceInterator.SaveUserSettingsAsync(userSettings));
        }

        /// <summary>
        /// The dictionary is created lazily on the shared session settings, and the same instance
        /// is returned. Callers that write into it change the session's permissions directly,
        /// without raising InSessionPermissionsChanged.
        /// </summary>
        public Dictionary<InSessionPermission, bool> GetInSessionPermissions()
        {
            if (_sessionSettings.InSessionPermissions == null)
            {
                _sessionSettings.InSessionPermissions = new Dictionary<InSessionPermission, bool>();
            }

            return _sessionSettings.InSessionPermissions;
        }

        public void ResetInSessionPermissions()
        {
            if (_sessionSettings.InSessionPermissions == null)
            {
                _sessionSettings.InSessionPermissions = new Dictionary<InSessionPermission, bool>();
            }

            // Clears the existing dictionary rather than replacing it, so references obtained
            // earlier also see the empty state. No change event is raised.
            _sessionSettings.InSessionPermissions.Clear();
            Log.Info("Reset all In Session Permissions to defaults");
        }

        public void SetInSessionPermission(InSessionPermission permission, bool enabled)
        {
            // Assigning through the indexer adds the permission or overwrites an earlier value for
            // it, and subscribers are then notified.
            GetInSessionPermissions()[permission] = enabled;
            Log.Info("Set In Session Permission: {perm} to Enabled: {value}", permission, enabled);
            this.InSessionPermissionsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the save task instead of running it through AsyncHelper.RunSync like the other
        /// single-field setters, so callers decide when to await it.
        /// </summary>
        public Task SaveLastProductVersion(string currentVersion)
        {
            var userSettings = this._settingPersistenceInterator.GetUserSettings();
            userSettings.LastProductVersion = currentVersion;
            return this._settingPersistenceInterator.SaveUserSettingsAsync(userSettings);
        }
    }
}
