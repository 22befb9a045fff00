using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using System;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    /// <summary>
    /// Flat form of the user settings passed to and from the UI; the proxy type here is stored as
    /// two flags and the transport as a type enum.
    /// </summary>
    public class UserSettingsPersistenceDto
    {
        public int? Version;             // Settings version.
        public Boolean SaveRegistrationList; // We save the Reg Code List?
        public string Locale;            // Localized language setting.

        public Boolean RememberMe;       // Override Login Page Prefernces
        public int LogLevel;             // Logging level setting.

        public string ProxyAddress;      // Proxy Server Address
        public string ProxyPort;         // Proxy Server Port
        public ProxyType ProxyType;      // Proxy Server Type

        public Boolean IsHwAccEnabled;   // Hardware Acceleration Enabled

        public Boolean FullScreenMode;   // Full screen mode
        public Boolean FullScreenOnSelectedMonitorsMode; // FullScreen on selected monitors mode
        /// <summary>
        /// Comma separated list of monitor ids, used only in the selected-monitors full screen
        /// mode.
        /// </summary>
        public string SelectedMonitors;  // coma separated list of monitor ids. Applicable for FullScreen on selected monitors mode only
        public string LatestOSDesktopLayout; // A string representing the latest known os desktop layout including monitors on (in use for dcv v2 client reopen in the correct window after relaunch)
        public Boolean FullScreenSingleMonitor;
        public bool IsHighDpiStreamingMode;                       // select high dpi or low dpi streaming quality at the start of a new session, not able to change it once the session started
        /// <summary>
        /// Nullable so that an unset value can be told apart from an explicit false.
        /// </summary>
        public bool? CmdToCtrlEnabled;   // Mac: Toggle to use Ctrl instead of Cmd, Windows: None
        public bool? RightClickShortcutEnabled; // A toggle that enables pass through false windows clients to windows vd.
        public bool OptionToAltEnabled; // Mac: Toggle to use Alt instead of Option, Windows: None
        public bool IsKeySettingsDefault; // Track whether a user has toggled the Key Command settings or not
        public Position Position;
        public string BaseLocalizerVersion;  // Shadowlands Point Release
        public string BaseErrorDefinitionVersion;  // Shadowlands Point Release
        public string ExtLocalizerVersion;   // ClientBanding override
        public string ExtErrorDefinitionVersion;   // ClientBanding override

        /// <summary>
        /// Maps to a forced TCP tunnel transport when true, otherwise UDP with TCP fallback.
        /// </summary>
        public Boolean UseTCPOnlyForWSP;
        public Boolean UseProxyForWSPTCP;
        public Boolean UseDualStackIPv6;

        /// <summary>
        /// Stored on the current registration rather than with the other user settings, and lost
        /// when none is set.
        /// </summary>
        public bool AutoLogUploadSetting;

        //DCV day 1 launch peripheral settings
        public bool RememberDevicesStateSettingForDCV;
        public bool EnableAudioRedirectionForDCV;
        public bool EnableVideoRedirectionForDCV;
        public string AudioInDeviceNameForDCV;
        public string VideoInDeviceNameForDCV;

        public string LastProductVersion;   // Last known product version from user's settings
        public DateTimeOffset? LastSwitchBackSurveyShownAt;   // last time the switch back survey is shown

        public UserSettingsPersistenceDto(){}
    }
}
