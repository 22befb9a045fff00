using System.ComponentModel.DataAnnotations;
using WorkSpacesClient.Common.UseCases;
using StartupUseCase = WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.Constants
{
    /// <summary>
    /// Shared constants for sign-in, streaming protocols, settings defaults and window sizes;
    /// changing a value here changes it for every caller at once.
    /// </summary>
    public static class Constants
    {
        public const string AppName = "WorkSpaces";

        /// <summary>
        ///  This for setting Network Name in DCV. 
        ///  Please get confirmation from graphics team before updating. Otherwise DCV will not work.
        /// </summary>
        public const string HighlanderVersion = "1.9.8.mainline.18175";

        /// <summary>
        ///  This for setting Version number in DCV (Client instance requirement). 
        ///  Please get confirmation from graphics team before updating. Otherwise DCV will not work.
        /// </summary>
        public const string DCVVersion = "2.0.0.11";

        /// <summary>
        /// A Windows time zone id, not an IANA name, so it only resolves where Windows ids are
        /// recognised.
        /// </summary>
        public const string DefaultTimeZone = "Pacific Standard Time";
        /// <summary>
        /// The file names below have no extension; FileStorageProvider appends ".json" to whatever
        /// key it is given.
        /// </summary>
        public const string RegistrationCacheFileName = "RegistrationList";
        public const string UserSettingFileName = "UserSettings";
        public const string WebViewPropertiesFileName = "LoginPageProperties";
        public const string DomainNameCookie = "domain_name";
        /// <summary>
        /// Users with no stored choice start in registration mode.
        /// </summary>
        public const StartupUseCase.LoginMode DefaultLoginMode = StartupUseCase.LoginMode.Register;
        public const string LogsFolder = "logs";
        public const string PCoIPLogsFolder = "pcoip";
        public const string DCVLogsFolder = "WSP";
        /// <summary>
        /// Both the old and new DCV log folder names are kept so logs written under either can
        /// still be found.
        /// </summary>
        public const string DCVLogsFolderNew = "dcv";

        public const string HelperLogsFolder = "helper";
        public const string ServiceLogsFolder = "service";
        public const string LogUploaderStoredFolder = "uploadstore";
        /// <summary>
        /// Tag added to a log file name once the uploader has stored it, so it is not picked up
        /// twice.
        /// </summary>
        public const string LogUploaderStoredFileTag = ".stored";
        public const string WorkspacesUriScheme = "workspaces://";
        public const string LauncherPreferenceFileName = "LauncherPreference.json";
        public const string SwitchBackFeedbackContextFileName = "SwitchBackFeedbackContext.json";
        /// <summary>
        /// Field name looked up inside LauncherPreference.json, so renaming it breaks reading
        /// existing files.
        /// </summary>
        public const string LauncherHomeRegionField = "LauncherHomeRegion";

        /// <summary>
        /// Action labels for context menu
        /// </summary>
        public const string EnterFullScreen = "ENTER_FULL_SCREEN";
        public const string EnterFullScreenOnSelectedMonitors = "ENTER_FULL_SCREEN_ON_SELECTED_MONITORS";
        public const string EnterFullScreenAllDisplays = "ENTER_FULL_SCREEN_ALL_DISPLAYS";
        public const string LeaveFullScreen = "LEAVE_FULL_SCREEN";
        public const string InstructionFullScreenSelectedMonitors = "INSTRUCTION_FULL_SCREEN_SELECTED_MONITORS";
        public const string InstructionFullScreenSelectedMonitorsSub = "INSTRUCTION_FULL_SCREEN_SELECTED_MONITORS_SUB";
        public const string FullScreenSelectedMonitorsButton = "FULL_SCREEN_SELECTED_MONITORS_BUTTON";
        public const string ShowKeyboard = "MOBILE_MENU_SHOW_KEYBOARD";
        public const string HideKeyboard = "MOBILE_MENU_HIDE_KEYBOARD";
        public const string TurnOnTrackpad = "MOBILE_MENU_TURN_ON_TRACKPAD";
        public const string TurnOffTrackpad = "MOBILE_MENU_TURN_OFF_TRACKPAD";

        // The key size of 256 bytes containing 2048 bits.
        public const int KeySizeOf256Bytes = 256;

        // The default value of 5 seconds for API calls
        public const uint ApiDefaultTimeoutInMilliSeconds = 5000;

        // The default value of 10 seconds for SSO Auth API calls
        public const uint SSOAuthApiTimeoutInMilliSeconds = 10000;

        // Download timeout for getting the Portal connection files
        public const int DownloadTimeoutInMilliSecond = 3600000;

        // Time internal to gather and upload diagnostic logs regularly
        public const int DiagnosticsLogUploadInterval = 300000; // 5 mins

        // Number of days to retain the diagnostic logs
        public const int DiagnosticsLogRetentionPeriod = -10;

        // This is the 30 minute refresh interval for the authentication page effort
        public const int AuthenticationPageRefreshInterval = 1800000;

        // This is to check if 30 minute refresh interval has arrived for the authentication page effort
        public const int AuthenticationPageRefreshCheckInterval = 10000;

        // This is a delay to let network stack catch up before making a decision on whether network is really active or not.
        // This is to run a check at around 30 minute boundary.
        public const int AuthenticationPageRefreshNetworkVerificationDelay = 2000;

        /// <summary>
        /// Metric name sent with DCV metrics; the receiving side matches on this exact string.
        /// </summary>
        public const string DCVMetricName = "Maxibon";
        public const string Quit = "quit";
        /// <summary>
        /// Divisor between file transfer size units, e.g. 1048576 bytes / 1024 = 1024 KB.
        /// </summary>
        public const int DCVFileTransferSizeFactor = 1024;
        /// <summary>
        /// Case-insensitive match for a Windows or Unix path with an optional drive letter, at
        /// least one separator, and a final file name with no path separators or reserved
        /// characters; it expects a space before the path.
        /// </summary>
        public const string DCVFileTransferPathRegex = @"(?i) ([a-z]:)?(((\\|\/)[a-z0-9^&'@{}\[\],$=!\-#\(\)%\.\+~_]+)*(\\|\/))([^\\\/:\*<>\|])+";
        /// <summary>
        /// File names longer than 35 characters are shortened before display.
        /// </summary>
        public const int DCVFileTransferNameLengthCutoff = 35;
        /// <summary>
        /// The progress bar is drawn as running for 90 seconds regardless of actual progress.
        /// </summary>
        public const int TotalTimeInSecondsOfProgressBar = 90;
        public const string StreamingIpVersionIPv4 = "IPv4";
        public const string StreamingIpVersionIPv6 = "IPv6";

        // Message Channel Name used to pass sign message between Proxy and Helper for preload
        public const string WorkSpacesClientMessageChannelName = "PhotonMessageChannel";

        // Must be same as WorkSpacesClient.Common.Infrastructure.Switchback.SwitchbackManager.PhotonChannelName
        public const string WorkSpacesClientChannelNameSpace = "photon";

        // This is for Serialization timout , to Serialize log files.
        public const int SerializationTimeoutInSeconds = 10;
        public const string WsBrokerKey = "WSBroker";
        public const string PcmBrokerKey = "PcmBroker";
        public const string WorkspaceResourceType = "WORKSPACE";
        /// <summary>
        /// 230000 ms is about 3.8 minutes; provisioning a session can take far longer to answer
        /// than to send to, which gets only 10 seconds.
        /// </summary>
        public const int PcoipSessionProvisionReadTimeoutInMilliSeconds = 230000;
        public const int PcoipSessionProvisionWriteTimeoutInMilliSeconds = 10000;

        public const string AmazonWorkspacesPricingUrl = "https://aws.amazon.com/workspaces/pricing/";
        public const string ChromiumCreditPageUrl = "chrome://credits";
        public const string EdgeCreditPageUrl = "edge://credits";
        public const string AmazonServiceTermsUrl = "https://aws.amazon.com/service-terms/";
        public const string PublicUserGuideUrl = "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-clients.html";
        public const string PublicNetworkSetupUserGuideUrl = "https://docs.aws.amazon.com/workspaces/latest/adminguide/workspaces-port-requirements.html";
        public const string PublicReleaseNotesWindows = "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html#windows-release-notes";
        public const string PublicReleaseNotesOSX = "https://docs.aws.amazon.com/workspaces/latest/userguide/amazon-workspaces-osx-client.html#osx-release-notes";

        /// <summary>
        /// Keys used to look up persistence providers; the spelling must stay as it is because
        /// callers look it up by this exact string.
        /// </summary>
        public const string RegisterationListPersistenceKey = "RegistrationListPersistence";

        public const string UserSettingsPersistenceKey = "UserSettingsPersistence";

        /// <summary>
        /// Template for text banner that is displayed when streaming browser / display is not ready.
        /// Arguments are as follows:
        /// 0 - link to stylesheet
        /// 1 - class to apply to overall container
        /// 2 - class to apply to inner text container
        /// 3 - user-displayed string
        /// </summary>
        public const string TextBannerHtmlString = "<html><head><meta charset='UTF-8'><link href='{0}' rel='stylesheet' type='text/css'></head><body oncontextmenu=\"return false\"><div class='Main'><div class='{1}'><div class='{2}' style='user-select:none;-webkit-user-select:none;'>{3}</div></div></div></div></body></html>";
        /// <summary>
        /// Icon names are case sensitive where the file system is, so "Info" differs from the
        /// others on purpose.
        /// </summary>
        public const string ErrorIconName = "error";
        public const string InfoIconName = "Info";
        public const string SuccessIconName = "success";
        public const string NoNetworkIconName = "nonetwork";


        /// <summary>
        /// Get the nth value of bit in 32 bits intenger
        /// </summary>
        /// <param name="flags">32 bits integer</param>
        /// <param name="bitNumber">indicates the bit number which we are checking from the flags</param>
        /// <returns>boolean value indicates if bit number 'bitNumber' in 'flags'' is 1</returns>
        public static bool GetBit(this int flags, int bitNumber)
        {
            // Shifting by bitNumber is taken modulo 32 for an int, so bitNumber 32 tests bit 0
            // again; valid input is 0 to 31, and bit 31 is the sign bit.
            return (flags & (1 << bitNumber)) != 0;
        }

        #region Authentication Constants
        public static class AuthenticationUrlPatterns
        {
            /// <summary>
            /// Host name patterns for each sign-in kind; entries starting with "." match any
            /// subdomain, the others a full host.
            /// </summary>
            public static readonly string[] WarpDrive = { ".awsapps.com", "login.us-gov-home.awsapps.com", "warpspeed.us-iso-east-1.c2s.ic.gov", "warpspeed.us-iso-west-1.c2s.ic.gov", "warpspeed.us-isob-east-1.sc2s.sgov.gov", "warpspeed-prodish.us-iso-west-1.c2s.ic.gov", "warpspeed-prodish.us-isob-east-1.sc2s.sgov.gov" };
            public static readonly string[] UnifiedSignIn = { "signin.aws.amazon.com", ".apps.signin.aws", ".signin.aws", "us-iso-west-1.signin.c2shome.ic.gov", "us-iso-east-1.signin.c2shome.ic.gov", "us-isob-east-1.signin.sc2shome.sgov.gov", "us-gov-west-1.signin.amazonaws-us-gov.com" };
            public static readonly string[] Connectivity = { "connectivity.amazonworkspaces.com", "connectivity-gamma.amazonworkspaces.com" };
        }

        public static class WsBrokerConstants
        {
            /// <summary>
            /// Authentication method names exchanged with the broker; they must match what the
            /// broker sends byte for byte.
            /// </summary>
            public const string OAuth = "OAUTH";

            public const string Token = "TOKEN";

            public const string Certificate = "CERTIFICATE";

            public const string MethodTypeUser = "USER";
            public const string MethodTypeReauthenticate = "REAUTHENTICATE";
            public const string MethodTypeDevice = "DEVICE";

            // The default authentication prompt mode for legacy clients (Windows/Mac) is DONT_CAPTURE_CREDS,
            // in which case we let the embedded webview to collect credentials
            public const string DONT_CAPTURE_CREDS = "DONT_CAPTURE_CREDS";
            public const string CAPTURE_CREDS = "CAPTURE_CREDS";

            // OAuth auth provider
            public const string SSOAuthProvider = "SSO";
            public const string IDCAuthProvider = "IDC";
            public const string SamlIamAuthProvider = "SAML_IAM";
            public const string WarpDriveAuthProvider = "WARP_DRIVE";

            // Authentication methods priority number
            public const int DeviceAuthenticationPriority = 0;
            /// <summary>
            /// Lower number means tried first; unknown methods get int.MaxValue so they sort last.
            /// </summary>
            public const int ReconnectAuthenticationPriority = 1;
            public const int ReauthenticateAuthenticationPriority = 2;
            public const int SSOAuthenticationPriority = 3;
            public const int WarpDriveAuthenticationPriority = 4;
            public const int UnknownAuthenticationPriority = int.MaxValue;
        }
        #endregion

        #region Protocol Constants

        public static class ProtocolName
        {
            /// <summary>
            /// "Highlander" is the internal name of the protocol that ExternalProtocolName shows to
            /// users as "DCV".
            /// </summary>
            public const string Highlander = "Highlander";
            public const string PCoIP = "PCoIP";
        }
        public static class DcvConnectionConstants
        {
            /**
             * Timeout value in ms to waiting for checking transport availability is check. 
             */
            public const int TransportAvailabilityCheckTimeoutMilliSeconds = 5000;

            /**
             * DCV Connection Port.
             */
            public const ushort DefaultConnectionPort = 4195;
        }
        #endregion

        #region External Protocol Constants

        public static class ExternalProtocolName
        {
            public const string PCoIP = "PCoIP";
            public const string WSP = "DCV";
        }
        #endregion

        #region SelfService

        public static class SelfService
        {
            /// <summary>
            /// Self service action list
            /// </summary>
            public enum Action
            {
                /// <summary>
                /// The Display descriptions are the wire names sent for each action; the numeric
                /// values must not be reordered either.
                /// </summary>
                [Display(Description = "REBOOT")]
                Reboot = 0,

                [Display(Description = "REBUILD")]
                Rebuild = 1,

                [Display(Description = "TERMINATE")]
                Terminate = 2,

                [Display(Description = "CHANGE_COMPUTE_TYPE")]
                ChangeComputeType = 3
            }
        }

        #endregion

        #region Vendor IDC

        /// <summary>
        /// Custom Override status list
        /// </summary>
        public static class CustomOverride
        {
            public enum OverideStatus
            {
                /// <summary>
                /// Wire names for override status; Unknown covers any reply not matching the other
                /// two.
                /// </summary>
                [Display(Description = "OVERRIDE_EXISTS")]
                OverrideExists = 0,

                [Display(Description = "OVERRIDE_DOES_NOT_EXISTS")]
                OverrideDoesNotExists = 1,

                [Display(Description = "UNKNOWN")]
                Unknown = 2
            }
        }
        #endregion

        #region Helpers

        public static class HelperConstants
        {
            /// <summary>
            /// Command-line flag passed to the helper process to start it in auto-update mode.
            /// </summary>
            public const string ArgAutoUpdate = "--autoupdate";
            public const string ProcessDirPath = "Helpers";
            public const string ProcessName = "WorkSpacesHelper";
            /// <summary>
            /// The helper executable name is ProcessName plus ProcessExt, e.g.
            /// "WorkSpacesHelper.exe" under the Helpers folder.
            /// </summary>
            public const string ProcessExt = ".exe";
            public const string ServiceProcessDirPath = "Services";
            public const string ServiceProcessName = "WorkSpacesService";
        }
        #endregion

        /// <summary>
        /// Settings constant
        /// </summary>
        public static class SettingsConstant
        {
            public const bool DefaultRememberMeSetting = false;
            /// <summary>
            /// Log level stored as a number; 2 is the starting level for a fresh install.
            /// </summary>
            public const int DefaultLogLevelSetting = 2;
            public const bool DefaultSaveRegistrationListSetting = true;
            /// <summary>
            /// The proxy port is kept as a string, unlike the int timeouts, so it must be parsed
            /// before use.
            /// </summary>
            public const string DefaultProxyAddress = "127.0.0.1";
            public const string DefaultProxyPort = "8080";
            public const bool DefaultProxySetting = false;
            public const string DefaultLocale = "en-US";
            /// <summary>
            /// Empty defaults here mean "not set".
            /// </summary>
            public const string DefaultUpdateURL = "";
            public const string DefaultMADCookie = "";

            public const bool DefaultFullScreenMode = false;
            public const bool DefaultFullScreenOnSelectedMonitorsMode = false;
            public const string DefaultSelectedMonitors = "";
            public const string DefaultLatestOSDesktopLayout = "";
            public const bool DefaultAutoLogUploadSetting = true;
            public const bool DefaultCmdToControlSetting = true;
            public const bool DefaultControlClickToRightClickSetting = true;
            public const bool DefaultOptionToAltSetting = true;
            public const bool DefaultEnableAudioRedirection = true;
            public const bool DefaultEnableVideoRedirection = false;
            public const string DefaultMicrophoneName = "Microphone";
            public const string DefaultVideoInDeviceName = "";
            public const bool DefaultRememberDevicesStateSetting = false;

            public const bool DefaultUseDualStackIPv6Setting = false;
        }

        /// <summary>
        /// PCoIP constant
        /// </summary>
        public static class PcoipConstants
        {
            public const string ProtocolVersion = "2.1";

            /// <summary>
            /// Keyboard linux input event key code
            /// </summary>
            public static class Keyboard
            {
                /// <summary>
                /// Values follow the Linux input event convention: 0 for release, 1 for press.
                /// </summary>
                public const int keyUp = 0;
                public const int keyDown = 1;

                public const int ScanCode = 0;
                public const int Unicode = 1;
            }

            /// <summary>
            /// Mouse buttons
            /// </summary>
            public static class Mouse
            {
                /// <summary>
                /// Mouse buttons are bit flags so several can be pressed at once, e.g. left plus
                /// right is 0x5.
                /// </summary>
                public const int leftButton = 0x1;
                public const int middleButton = 0x2;
                public const int rightButton = 0x4;
            }
        }

        /// <summary>
        /// DCV Frame size
        /// </summary>
        public static class FrameSize
        {
            /// <summary>
            /// Dialog sizes in pixels for each DCV frame kind.
            /// </summary>
            public static class Default
            {
                public const int Width = 650;
                public const int Height = 281;
            }

            public static class Reboot
            {
                public const int Width = 443;
                public const int Height = 120;
            }

            public static class Rebuild
            {
                public const int Width = 646;
                public const int Height = 311;
            }

            public static class WorkspaceInformation
            {
                public const int Width = 650;
                public const int Height = 271;
            }
        }

        /// <summary>
        /// Option names and the log folder that the Highlander (WSP) adapter hands to the native library.
        /// The code holds no names for the two options, so each option is named after its constant.
        /// </summary>
        public static class HighlanderConstants
        {
            public const string HighlanderLogFolder = DCVLogsFolder;
            public const string SetOptionLogFolder = nameof(SetOptionLogFolder);
            public const string SetOptionControlSchemeChannel = nameof(SetOptionControlSchemeChannel);
        }
    }
}
