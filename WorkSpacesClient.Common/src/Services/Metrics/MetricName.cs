/*
 * Names the metrics the client records and the three outcomes an operation can end in. Each
 * MetricName member carries a DataAnnotations Display attribute whose Description holds a string
 * name. Most descriptions repeat the identifier exactly, but several differ, so reading the
 * Description and calling ToString on the member give different text for those members. Neither
 * enum sets explicit values, so each member's numeric value is its zero-based position in
 * declaration order. MetricResult repeats the names and order of the first three MetricName
 * members, so those three share the values 0, 1 and 2 in both enums.
 */
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.Services.Metrics
{
    /// <summary>
    /// Members are numbered implicitly from 0 in declaration order: Success is 0, Fault is 2 and
    /// Time is 3. Inserting a member anywhere but the end shifts the value of every member after
    /// it. That matters wherever the numeric value, rather than the name or Description, is stored
    /// or compared. The comment headings inside the enum only group members and do not affect
    /// values.
    /// </summary>
    public enum MetricName
    {
        /// <summary>
        /// Success, Error and Fault hold values 0, 1 and 2, the same values MetricResult gives its
        /// members of the same names. A cast between the two enums therefore maps each of these
        /// three onto its counterpart.
        /// </summary>
        [Display(Description = "Success")]
        Success,
        [Display(Description = "Error")]
        Error,
        [Display(Description = "Fault")]
        Fault,
        /// <summary>
        /// The identifier is Time but the Description is OpTime, so matching on the Description
        /// string must use OpTime.
        /// </summary>
        [Display(Description = "OpTime")]
        Time,
        [Display(Description = "StartAttempts")]
        StartAttempts,
        [Display(Description = "Cancel")]
        Cancel,
        [Display(Description = "Launch")]
        Launch,

        /// <summary>
        /// UriTrigger heads a small group, and the next three members add RegCode, Username or Mfa
        /// to both identifier and description.
        /// </summary>
        [Display(Description = "UriTrigger")]
        UriTrigger,
        [Display(Description = "UriTriggerRegCode")]
        UriTriggerRegCode,
        [Display(Description = "UriTriggerUsername")]
        UriTriggerUsername,
        [Display(Description = "UriTriggerMfa")]
        UriTriggerMfa,
        /// <summary>
        /// LanguageChange is a separate member from ChangeLanguage in the user actions group, with
        /// its own value and its own Description.
        /// </summary>
        [Display(Description = "LanguageChange")]
        LanguageChange,
        [Display(Description = "Crash")]
        Crash,
        [Display(Description = "UnhandledException")]
        UnhandledException,
        [Display(Description = "UnhandledExceptionNoCrash")]
        UnhandledExceptionNoCrash,
        [Display(Description = "RememberMe")]
        RememberMe,
        [Display(Description = "SavedRegistration")]
        SavedRegistration,
        [Display(Description = "JsonException")]
        JsonException,
        /// <summary>
        /// Both the identifier and the Description start with a lower-case letter, unlike their
        /// neighbours, so a lookup keyed by Description must use that exact casing.
        /// </summary>
        [Display(Description = "cursorDataException")]
        cursorDataException,
        [Display(Description = "HttpClientWorkerRetry")]
        HttpClientWorkerRetry,

        // IPv6 metrics
        [Display(Description = "IPv6Fallback")]
        IPv6Fallback,
        /// <summary>
        /// Each IPv6 fallback metric in this group comes as a plain name followed by the same name
        /// ending in Latency, and the two customization-update members further down follow the same
        /// pairing.
        /// </summary>
        [Display(Description = "IPv6FallbackLatency")]
        IPv6FallbackLatency,
        [Display(Description = "PcoipSessionProvisionIPv6Fallback")]
        PcoipSessionProvisionIPv6Fallback,
        [Display(Description = "PcoipSessionProvisionIPv6FallbackLatency")]
        PcoipSessionProvisionIPv6FallbackLatency,

        // Reachable DCV Endpoint metrics
        [Display(Description = "ReachableDCVEndpointPercentage")]
        ReachableDCVEndpointPercentage,

        // Streaming fallback metrics
        [Display(Description = "StreamingFallbackCount")]
        StreamingFallbackCount,
        /// <summary>
        /// The pools streaming members name the connection path in the identifier, Wsp or Pulsar.
        /// The third records Pulsar after a Wsp failure, and each Description matches its
        /// identifier.
        /// </summary>
        [Display(Description = "PoolsStreamingConnectedViaWsp")]
        PoolsStreamingConnectedViaWsp,
        [Display(Description = "PoolsStreamingConnectedViaPulsar")]
        PoolsStreamingConnectedViaPulsar,
        [Display(Description = "PoolsStreamingPulsarFallbackAfterWspFailure")]
        PoolsStreamingPulsarFallbackAfterWspFailure,

        // Cobranding metrics
        [Display(Description = "CustomizationUpdateIPv6Fallback")]
        CustomizationUpdateIPv6Fallback,
        [Display(Description = "CustomizationUpdateIPv6FallbackLatency")]
        CustomizationUpdateIPv6FallbackLatency,

        // Dialog error counter
        [Display(Description = "WdResourceLoadError")]
        WdResourceLoadError,
        /// <summary>
        /// The dialog error members pair a resource-load error and a page-load network error for
        /// each of two dialogs, Wd and UnifiedSignIn, in that order.
        /// </summary>
        [Display(Description = "WdPageLoadNetworkError")]
        WdPageLoadNetworkError,
        [Display(Description = "UnifiedSignInResourceLoadError")]
        UnifiedSignInResourceLoadError,
        [Display(Description = "UnifiedSignInPageLoadNetworkError")]
        UnifiedSignInPageLoadNetworkError,

        // User actions telemetry
        [Display(Description = "NewRegistration")]
        NewRegistration,
        [Display(Description = "AboutWorkSpaces")]
        AboutWorkSpaces,
        [Display(Description = "DisconnectWorkSpace")]
        DisconnectWorkSpace,
        /// <summary>
        /// The identifier is RestartWorkSpace but the Description is only Restart, so text built
        /// from the identifier and text read from the attribute differ for this member.
        /// </summary>
        [Display(Description = "Restart")]
        RestartWorkSpace,
        [Display(Description = "EnterFullScreen")]
        EnterFullScreen,
        [Display(Description = "SendCtrlAltDelete")]
        SendCtrlAltDelete,
        [Display(Description = "ManageLogin")]
        ManageLogin,
        [Display(Description = "ManageProxy")]
        ManageProxy,
        [Display(Description = "ChangeHardwareAcceleration")]
        ChangeHardwareAcceleration,
        /// <summary>
        /// ChangeLanguage is a distinct member from LanguageChange declared earlier, so the two are
        /// counted under different names.
        /// </summary>
        [Display(Description = "ChangeLanguage")]
        ChangeLanguage,
        [Display(Description = "ChangeComputeType")]
        ChangeComputeType,
        [Display(Description = "ChangeDiskSize")]
        ChangeDiskSize,
        [Display(Description = "SwitchRunningMode")]
        SwitchRunningMode,
        [Display(Description = "RebuildWorkSpace")]
        RebuildWorkSpace,
        [Display(Description = "TerminateWorkSpace")]
        TerminateWorkSpace,
        [Display(Description = "CheckNetworkHealth")]
        CheckNetworkHealth,
        [Display(Description = "AboutMyWorkSpace")]
        AboutMyWorkSpace,
        [Display(Description = "SendFeedback")]
        SendFeedback,
        [Display(Description = "OpenUserGuide")]
        OpenUserGuide,
        [Display(Description = "DeviceRedirection")]
        DeviceRedirection,
        [Display(Description = "StreamingSettings")]
        StreamingSettings,
        [Display(Description = "ChangeAutoLogUpload")]
        ChangeAutoLogUpload,
        [Display(Description = "ModifierKeySettings")]
        ModifierKeySettings,
        [Display(Description = "FileTransfer")]
        FileTransfer,

        // Login Time Tracker timers
        [Display(Description = "LoginWithStartTime")]
        LoginWithStartTime,
        /// <summary>
        /// LoginWithStartTime and LoginTime are separate members; the smart-card pair below repeats
        /// both with a SmartCard suffix on identifier and description.
        /// </summary>
        [Display(Description = "LoginTime")]
        LoginTime,

        // Disconnect latency
        [Display(Description = "Disconnect")]
        Disconnect,

        // Usage time
        [Display(Description = "UsageTime")]
        UsageTime,

        // Session RTT
        [Display(Description = "SessionRtTime")]
        SessionRtt,

        // LoginTimeLoginState
        [Display(Description = "LoginWithStartTimeSmartCard")]
        LoginWithStartTimeSmartCard,
        /// <summary>
        /// The suffix is the only difference from the earlier LoginWithStartTime and LoginTime
        /// pair, so code handling one pair needs the other named separately.
        /// </summary>
        [Display(Description = "LoginTimeSmartCard")]
        LoginTimeSmartCard,

        // In session statistics
        [Display(Description = "InSessionStatitistics")]
        InSessionStatistics,
        /// <summary>
        /// The InSessionStatistics member just above has a Description spelled
        /// InSessionStatitistics, which differs from its identifier. Matching by Description must
        /// use that spelling, while InSessionCpu and InSessionMem match their identifiers.
        /// </summary>
        [Display(Description = "InSessionCpu")]
        InSessionCpu,
        [Display(Description = "InSessionMem")]
        InSessionMem,

        // Health Check error counter metrics
        [Display(Description = "NetworkError")]
        HcNetworkError,
        /// <summary>
        /// In the health check group the identifiers carry an Hc prefix that the descriptions drop:
        /// HcNetworkError above reports NetworkError and this member reports InternetError.
        /// </summary>
        [Display(Description = "InternetError")]
        HcInternetError,
        [Display(Description = "BrokerError")]
        HcBrokerError,
        [Display(Description = "TcpError")]
        HcTcpError,
        [Display(Description = "UdpError")]
        HcUdpError,

        // Health Check RTT metrics
        [Display(Description = "SsgRtTime")]
        HcRtt,

        /// <summary>
        /// HcUnhealthy reports Unhealthy, and the HcRtt member above reports SsgRtTime rather than
        /// a name built from its identifier.
        /// </summary>
        [Display(Description = "Unhealthy")]
        HcUnhealthy,

        /// <summary>
        /// The two remote configuration members differ only in the part that was updated, locale or
        /// errors.
        /// </summary>
        [Display(Description = "RemoteConfigLocaleUpdated")]
        RemoteConfigLocaleUpdated,
        [Display(Description = "RemoteConfigErrorsUpdated")]
        RemoteConfigErrorsUpdated,

        // Output Cache System
        [Display(Description = "NumEntries")]
        NumEntries,

        [Display(Description = "WorkSpacesStatusError")]
        WorkSpacesStatusError,

        // Registration Code
        [Display(Description = "LaunchAuthProcess")]
        LaunchAuthProcess,
        /// <summary>
        /// LaunchAuthProcess and AuthProcessAbruptExit form the registration code group, one for
        /// starting the auth process and one for its abrupt exit.
        /// </summary>
        [Display(Description = "AuthProcessAbruptExit")]
        AuthProcessAbruptExit,

        // Session Ended
        [Display(Description = "UserDisconnect")]
        UserDisconnect,
        /// <summary>
        /// The session ended group names three sources of a disconnect: user, protocol and
        /// workspace. These are separate from the Disconnect latency member declared earlier.
        /// </summary>
        [Display(Description = "ProtocolDisconnect")]
        ProtocolDisconnect,
        [Display(Description = "WorkspaceDisconnect")]
        WorkspaceDisconnect,

        [Display(Description = "ClientAddInBrowserNotAvailable")]
        ClientAddInBrowserNotAvailable,

        // Bad log files
        [Display(Description = "BadLogFileDetectionFailure")]
        BadLogFileDetectionFailure,
        [Display(Description = "BadLogFileCleanUpFailure")]
        BadLogFileCleanUpFailure,

        // Cobranding
        [Display(Description = "CobrandingFallbackCalled")]
        CobrandingFallbackCalled,
        /// <summary>
        /// Cobranding-related names also appear elsewhere in the enum, as the CustomizationUpdate
        /// pair and the usage counts near the end. Each is a distinct member.
        /// </summary>
        [Display(Description = "CobrandingCustomizationServicesCalled")]
        CobrandingCustomizationServicesCalled,

        // Attach Persisted Webcam
        [Display(Description = "AttachPersistedWebcam")]
        AttachPersistedWebcam,

        // Certificate mismatch validation
        [Display(Description = "CertificateMismatch")]
        CertificateMismatch,
        [Display(Description = "CertificateValidNoPolicyError")]
        CertificateValidNoPolicyError,
        /// <summary>
        /// The three certificate members separate a mismatch from a valid certificate with no
        /// policy error and a valid certificate with a chain error.
        /// </summary>
        [Display(Description = "CertificateValidWithChainError")]
        CertificateValidWithChainError,

        // Updater related
        [Display(Description = "CheckForUpdatesHeartBeat")]
        CheckForUpdatesHeartBeat,
        /// <summary>
        /// The updater group runs from CheckForUpdatesHeartBeat to InstallationFailure, and each
        /// Description matches its identifier exactly.
        /// </summary>
        [Display(Description = "UpdateDisabledExternally")]
        UpdateDisabledExternally,
        [Display(Description = "UpdateDisabledInCustomUpdateUrl")]
        UpdateDisabledInCustomUpdateUrl,
        [Display(Description = "CustomUpdateUrlHttpRequestUnexpectedFailure")]
        CustomUpdateUrlHttpRequestUnexpectedFailure,
        [Display(Description = "CustomOverrideStatusUnknown")]
        CustomOverrideStatusUnknown,
        [Display(Description = "FeedUrlUnreachable")]
        FeedUrlUnreachable,
        [Display(Description = "CheckForUpdatesError")]
        CheckForUpdatesError,
        [Display(Description = "InvalidInstallerSignature")]
        InvalidInstallerSignature,
        [Display(Description = "DownloadSkipped")]
        DownloadSkipped,
        [Display(Description = "DownloadUpdateError")]
        DownloadUpdateError,
        [Display(Description = "InstallUpdateError")]
        InstallUpdateError,
        [Display(Description = "DisableUpdaterError")]
        DisableUpdaterError,
        [Display(Description = "InvalidPkgCertificate")]
        InvalidPkgCertificate,
        [Display(Description = "FeedParsingError")]
        FeedParsingError,
        [Display(Description = "UpdateBlockedByRunningWorkSpaces")]
        UpdateBlockedByRunningWorkSpaces,
        [Display(Description = "UpdateBlockedByInstallerInProgress")]
        UpdateBlockedByInstallerInProgress,
        [Display(Description = "UpdateInstallationDelay")]
        UpdateInstallationDelay,
        [Display(Description = "DownloadRetryAttempt")]
        DownloadRetryAttempt,
        [Display(Description = "DownloadSkippedInsufficientDiskSpace")]
        DownloadSkippedInsufficientDiskSpace,
        [Display(Description = "DownloadStarted")]
        DownloadStarted,
        [Display(Description = "DownloadCompleted")]
        DownloadCompleted,
        [Display(Description = "DownloadDuration")]
        DownloadDuration,
        [Display(Description = "InstallationSuccess")]
        InstallationSuccess,
        [Display(Description = "InstallationFailure")]
        InstallationFailure,

        // Switch to New WorkSpaces Windows Client telemetry
        [Display(Description = "SwitchDialogShown")]
        SwitchDialogShown,
        /// <summary>
        /// The switch group follows the order of the identifiers: dialog shown, then accept or
        /// decline, preference written, and launch success or failure. SwitchPreferenceReverted
        /// follows after a blank line.
        /// </summary>
        [Display(Description = "SwitchUserAccepted")]
        SwitchUserAccepted,
        [Display(Description = "SwitchUserDeclined")]
        SwitchUserDeclined,
        [Display(Description = "SwitchPreferenceWritten")]
        SwitchPreferenceWritten,
        [Display(Description = "SwitchTargetAppLaunchSuccess")]
        SwitchTargetAppLaunchSuccess,
        [Display(Description = "SwitchTargetAppLaunchFailed")]
        SwitchTargetAppLaunchFailed,

        [Display(Description = "SwitchPreferenceReverted")]
        SwitchPreferenceReverted,

        // Experience Policy Telemetry
        [Display(Description = "ExperiencePolicyResolved")]
        ExperiencePolicyResolved,
        /// <summary>
        /// The experience policy members cover a resolved policy, a mismatch prompt, a link click
        /// and an invalid policy value.
        /// </summary>
        [Display(Description = "ExperiencePolicyMismatchPromptShown")]
        ExperiencePolicyMismatchPromptShown,
        [Display(Description = "ExperienceLinkClicked")]
        ExperienceLinkClicked,
        [Display(Description = "ExperiencePolicyInvalidValue")]
        ExperiencePolicyInvalidValue,

        // Prepopulated username metric
        [Display(Description = "PrepopulatedUsernameLength")]
        PrepopulatedUsernameLength,

        // Names the Windows and Android front-ends report
        [Display(Description = "CustomerBrandingUsageCount")]
        CustomerBrandingUsageCount,
        /// <summary>
        /// From here the identifiers mix PascalCase, upper snake case and a Menu_ prefix. Each
        /// Description repeats its identifier exactly, including underscores and case.
        /// </summary>
        [Display(Description = "CobrandingUsageCount")]
        CobrandingUsageCount,
        [Display(Description = "COBRANDING_API_USED")]
        COBRANDING_API_USED,
        [Display(Description = "PLATFORM_COBRANDING_USED")]
        PLATFORM_COBRANDING_USED,
        [Display(Description = "REGISTRATION_DIALOG_COBRANDING_FROM_CUSTOMIZATION_SERVICE")]
        REGISTRATION_DIALOG_COBRANDING_FROM_CUSTOMIZATION_SERVICE,
        [Display(Description = "REGISTRATION_DIALOG_COBRANDING_FROM_BROKER")]
        REGISTRATION_DIALOG_COBRANDING_FROM_BROKER,
        [Display(Description = "REGISTRATION_VIEW_REGISTER_BUTTON")]
        REGISTRATION_VIEW_REGISTER_BUTTON,
        /// <summary>
        /// The Menu_ members keep the underscore in both identifier and Description, so they stay
        /// distinct from similar earlier members such as ChangeComputeType or RebuildWorkSpace.
        /// </summary>
        [Display(Description = "Menu_ChangeCompute")]
        Menu_ChangeCompute,
        [Display(Description = "Menu_ChangeWorkspaceType")]
        Menu_ChangeWorkspaceType,
        [Display(Description = "Menu_DeviceRegistration")]
        Menu_DeviceRegistration,
        [Display(Description = "Menu_HealthCheckDialog")]
        Menu_HealthCheckDialog,
        [Display(Description = "Menu_IncreaseStorage")]
        Menu_IncreaseStorage,
        [Display(Description = "Menu_Reboot")]
        Menu_Reboot,
        [Display(Description = "Menu_Rebuild")]
        Menu_Rebuild,
        [Display(Description = "Menu_SupportService")]
        Menu_SupportService,
        [Display(Description = "Menu_WorkspaceInfo")]
        Menu_WorkspaceInfo,
        [Display(Description = "REGISTER_WITH_ALIAS")]
        REGISTER_WITH_ALIAS,
        [Display(Description = "XORCursorError")]
        XORCursorError,
        /// <summary>
        /// GPUCapability is the last member and holds the highest value. Appending new members
        /// after it is the only change that leaves every existing value unchanged.
        /// </summary>
        [Display(Description = "GPUCapability")]
        GPUCapability,
    }

    /// <summary>
    /// Unlike MetricName, these members carry no Display attribute, so their identifiers are the
    /// only names they have.
    /// </summary>
    public enum MetricResult
    {
        Success,
        Error,
        /// <summary>
        /// Fault is 2, matching MetricName.Fault. A new member keeps the three shared values
        /// aligned only if it goes after Fault.
        /// </summary>
        Fault,
    }
}
