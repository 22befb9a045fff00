/*
 * Holds every persisted user setting as public fields, with proxy, streaming and peripheral
 * settings in nested entities. The copy constructor assigns each field in turn, and GetDto
 * flattens the entity for the UI, putting in defaults when nested entities or the current
 * registration are null. CurrentRegistration reaches the DTO only through its remember-me,
 * log-level and upload settings, and MADCookie and UpdateURL are copied but not passed to the DTO
 * at all.
 */
using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    /// <summary>
    /// The user settings as stored on disk; GetDto gives the flat form passed to the UI, where the
    /// proxy flags become one type and the stored transport becomes the TCP-only flag.
    /// </summary>
    public class UserSettingsPersistenceEntity
    {
        /// <summary>
        /// Nullable and passed to the DTO as is, so a missing stored version stays null there.
        /// </summary>
        public int? Version;
        public RegistrationCodePersistenceEntity CurrentRegistration;
        /// <summary>
        /// Starts as a fresh entity, but the copy constructor can leave it null, which GetDto
        /// tolerates.
        /// </summary>
        public ProxyPersistenceEntity Proxy = new ProxyPersistenceEntity();
        public bool IsHwAccEnabled;
        public bool SaveRegistrationList;
        public string Locale;
        public string MADCookie;
        public string UpdateURL;
        public bool FullScreenMode;
        public bool FullScreenOnSelectedMonitorsMode;
        public string SelectedMonitors;
        public string LatestOSDesktopLayout;
        public bool FullScreenSingleMonitor;
        /// <summary>
        /// Never null: an empty position means none was saved yet, and a null assignment is ignored.
        /// </summary>
        private Position _position = new Position();
        public Position Position
        {
            get => _position;
            set
            {
                if (value == null)
                {
                    return;
                }
                _position = value;
            }
        }
        public string BaseLocalizerVersion;
        public string ExtendedLocalizerVersion;
        public string BaseErrorDefinitionVersion;
        public string ExtendedErrorDefinitionVersion;
        public bool IsHighDpiStreamingMode;
        /// <summary>
        /// Nullable, so an unset choice stays distinct from false when passed to the DTO.
        /// </summary>
        public bool? CmdToCtrlEnabled;
        public bool? RightClickShortcutEnabled;
        public bool OptionToAltEnabled;
        public bool IsKeySettingsDefault;
        /// <summary>
        /// Both start as fresh entities, so a newly created settings object never holds null here
        /// until something assigns it.
        /// </summary>
        public WSPStreamingSettingsPersistenceEntity WSPStreamingSettings = new WSPStreamingSettingsPersistenceEntity();
        public DCVSessionPeripheralSettingsPersistenceEntity DCVSessionPeripheralSettings = new DCVSessionPeripheralSettingsPersistenceEntity();
        public bool UseDualStackIPv6;
        public string LastProductVersion;
        public DateTimeOffset? LastSwitchBackSurveyShownAt;

        public UserSettingsPersistenceEntity() { }

        /// <summary>
        /// Shallow copy: the nested entities are shared with the original.
        /// </summary>
        public UserSettingsPersistenceEntity(UserSettingsPersistenceEntity other)
        {
            Version = other.Version;
            CurrentRegistration = other.CurrentRegistration;
            Proxy = other.Proxy;
            IsHwAccEnabled = other.IsHwAccEnabled;
            SaveRegistrationList = other.SaveRegistrationList;
            Locale = other.Locale;
            MADCookie = other.MADCookie;
            UpdateURL = other.UpdateURL;
            FullScreenMode = other.FullScreenMode;
            FullScreenOnSelectedMonitorsMode = other.FullScreenOnSelectedMonitorsMode;
            SelectedMonitors = other.SelectedMonitors;
            LatestOSDesktopLayout = other.LatestOSDesktopLayout;
            FullScreenSingleMonitor = other.FullScreenSingleMonitor;
            // Goes through the setter, so a null Position in other leaves this copy with its own
            // new empty Position rather than null.
            Position = other.Position;
            BaseLocalizerVersion = other.BaseLocalizerVersion;
            ExtendedLocalizerVersion = other.ExtendedLocalizerVersion;
            BaseErrorDefinitionVersion = other.BaseErrorDefinitionVersion;
            ExtendedErrorDefinitionVersion = other.ExtendedErrorDefinitionVersion;
            IsHighDpiStreamingMode = other.IsHighDpiStreamingMode;
            CmdToCtrlEnabled = other.CmdToCtrlEnabled;
            RightClickShortcutEnabled = other.RightClickShortcutEnabled;
            OptionToAltEnabled = other.OptionToAltEnabled;
            IsKeySettingsDefault = other.IsKeySettingsDefault;
            WSPStreamingSettings = other.WSPStreamingSettings;
            DCVSessionPeripheralSettings = other.DCVSessionPeripheralSettings;
            UseDualStackIPv6 = other.UseDualStackIPv6;
            LastProductVersion = other.LastProductVersion;
            LastSwitchBackSurveyShownAt = other.LastSwitchBackSurveyShownAt;
        }

        /// <summary>
        /// Log level, remember-me and upload choice come from the current registration and keep
        /// their defaults when none is set.
        /// </summary>
        public UserSettingsPersistenceDto GetDto()
        {
            // Missing proxy or peripheral entities are replaced by fresh ones only for this call;
            // the entity's own fields stay null.
            var proxy = Proxy ?? new ProxyPersistenceEntity();
            var peripherals = DCVSessionPeripheralSettings ?? new DCVSessionPeripheralSettingsPersistenceEntity();
            // ProxyType checks UseProxy first. Both flags true gives CustomProxy, only NoProxy
            // gives NoProxy, and neither gives SystemProxy. Without a registration LogLevel
            // defaults to Debug. UseTCPOnlyForWSP is true only for the Websocket transport, so
            // null streaming settings give false. Position is passed by reference, so the DTO and
            // entity share one object.
            return new UserSettingsPersistenceDto
            {
                Version = Version,
                SaveRegistrationList = SaveRegistrationList,
                Locale = Locale,
                RememberMe = CurrentRegistration?.RememberMeSetting.LocalSetting ?? false,
                LogLevel = CurrentRegistration?.LogLevelSetting.LocalSetting ?? (int)LogLevel.Debug,
                AutoLogUploadSetting = CurrentRegistration?.DiagnosticUploadSetting?.AutoLogUploadSetting?.LocalSetting ?? false,
                ProxyAddress = proxy.ProxyAddress,
                ProxyPort = proxy.ProxyPort,
                ProxyType = proxy.UseProxy ? ProxyType.CustomProxy : proxy.NoProxy ? ProxyType.NoProxy : ProxyType.SystemProxy,
                IsHwAccEnabled = IsHwAccEnabled,
                FullScreenMode = FullScreenMode,
                FullScreenOnSelectedMonitorsMode = FullScreenOnSelectedMonitorsMode,
                SelectedMonitors = SelectedMonitors,
                LatestOSDesktopLayout = LatestOSDesktopLayout,
                FullScreenSingleMonitor = FullScreenSingleMonitor,
                IsHighDpiStreamingMode = IsHighDpiStreamingMode,
                CmdToCtrlEnabled = CmdToCtrlEnabled,
                RightClickShortcutEnabled = RightClickShortcutEnabled,
                OptionToAltEnabled = OptionToAltEnabled,
                IsKeySettingsDefault = IsKeySettingsDefault,
                Position = Position,
                BaseLocalizerVersion = BaseLocalizerVersion,
                BaseErrorDefinitionVersion = BaseErrorDefinitionVersion,
                ExtLocalizerVersion = ExtendedLocalizerVersion,
                ExtErrorDefinitionVersion = ExtendedErrorDefinitionVersion,
                UseTCPOnlyForWSP = WSPStreamingSettings?.transportType == DcvTransportType.Websocket,
                UseProxyForWSPTCP = WSPStreamingSettings?.useProxyForTCP ?? false,
                UseDualStackIPv6 = UseDualStackIPv6,
                RememberDevicesStateSettingForDCV = peripherals.RememberStateSettings,
                EnableAudioRedirectionForDCV = peripherals.AudioInSettings.Enabled,
                EnableVideoRedirectionForDCV = peripherals.VideoInSettings.Enabled,
                AudioInDeviceNameForDCV = peripherals.AudioInSettings.DeviceName,
                VideoInDeviceNameForDCV = peripherals.VideoInSettings.DeviceName,
                LastProductVersion = LastProductVersion,
                LastSwitchBackSurveyShownAt = LastSwitchBackSurveyShownAt
            };
        }
    }
}
