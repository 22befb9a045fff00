/*
 * Names the operations that metrics are tagged with, grouped by feature area, and adds a small
 * Reason enum with None and Timeout. Each Operation member carries a Display attribute whose
 * Description holds a text label. For most members that label equals the member name, but several
 * differ, so text read from the attribute and text from ToString are not always the same. Members
 * take implicit int values in declaration order starting at 0, so inserting one anywhere but the
 * end shifts every later value.
 */
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.Services.Metrics
{
/// <summary>
/// Application is 0 and is default(Operation); each later member is one more than the one before
/// it, e.g. WdPageLoad is 6 and WdPageLoad90Sec is 7.
/// </summary>
public enum Operation
{
    /// <summary>
    /// The label equals the member name here, as for most members; changing a Description string
    /// changes the label text but not the member's numeric value.
    /// </summary>
    [Display(Description = "Application")]
    Application,

    [Display(Description = "MenuClick")]
    MenuClick,

    [Display(Description = "Session")]
    Session,

    [Display(Description = "Registration")]
    Registration,

    // Web View / WD
    [Display(Description = "WebView2Initialization")]
    WebView2Initialization,
    [Display(Description = "WebView2StateCheck")]
    WebView2StateCheck,
    [Display(Description = "WdPageLoad")]
    WdPageLoad,
    /// <summary>
    /// The label reads WdPageLoadTimout90Sec rather than the member name, so renaming the member
    /// leaves this label unchanged.
    /// </summary>
    [Display(Description = "WdPageLoadTimout90Sec")]
    WdPageLoad90Sec,
    /// <summary>
    /// Also labelled differently from its name, as WdPageLoadTimout30Sec; the 90Sec member comes
    /// first, so WdPageLoad90Sec is 7 and WdPageLoad30Sec is 8.
    /// </summary>
    [Display(Description = "WdPageLoadTimout30Sec")]
    WdPageLoad30Sec,
    [Display(Description = "WdResourceLoad")]
    WdResourceLoad,
    [Display(Description = "WdUserAuth")]
    WdUserAuth,

    /// <summary>
    /// UnifiedSignInPageLoad has 30Sec and 60Sec siblings, as do SoftBlockPageLoad and
    /// HardBlockPageLoad, and unlike the WdPageLoad pair each of those labels equals its member
    /// name.
    /// </summary>
    [Display(Description = "UnifiedSignInPageLoad")]
    UnifiedSignInPageLoad,
    [Display(Description = "UnifiedSignInPageLoad30Sec")]
    UnifiedSignInPageLoad30Sec,
    [Display(Description = "UnifiedSignInPageLoad60Sec")]
    UnifiedSignInPageLoad60Sec,
    [Display(Description = "UnifiedSignInResourceLoad")]
    UnifiedSignInResourceLoad,
    [Display(Description = "SoftBlockPageLoad")]
    SoftBlockPageLoad,
    [Display(Description = "SoftBlockPageLoad30Sec")]
    SoftBlockPageLoad30Sec,
    [Display(Description = "SoftBlockPageLoad60Sec")]
    SoftBlockPageLoad60Sec,
    [Display(Description = "HardBlockPageLoad")]
    HardBlockPageLoad,
    [Display(Description = "HardBlockPageLoad30Sec")]
    HardBlockPageLoad30Sec,
    [Display(Description = "HardBlockPageLoad60Sec")]
    HardBlockPageLoad60Sec,
    [Display(Description = "UnifiedSignInUserAuth")]
    UnifiedSignInUserAuth,

    // SSO Unified
    [Display(Description = "SSOUserAuth")]
    SSOUserAuth,
    [Display(Description = "SSOAuthPipeClientConnect")]
    SSOAuthPipeClientConnect,
    [Display(Description = "SSOAuthBringToFront")]
    SSOAuthBringToFront,
    [Display(Description = "DeviceAuth")]
    DeviceAuth,

    // WSP
    [Display(Description = "GetAuthInfo")]
    GetAuthInfo,
    [Display(Description = "GetHeartbeatInfo")]
    GetHeartbeatInfo,
    [Display(Description = "ReportHeartbeat")]
    ReportHeartbeat,
    [Display(Description = "Heartbeat")]
    Heartbeat,
    [Display(Description = "Authenticate")]
    Authenticate,
    [Display(Description = "GetResources")]
    GetResources,
    [Display(Description = "Connect")]
    Connect,
    [Display(Description = "StartConnect")]
    StartConnect,
    [Display(Description = "AllocateResource")]
    AllocateResource,
    [Display(Description = "SessionProvision")]
    SessionProvision,
    /// <summary>
    /// The label is Ssig, which differs from the member name SSIG only in letter case; any
    /// comparison of labels with names must allow for that.
    /// </summary>
    [Display(Description = "Ssig")]
    SSIG,
    [Display(Description = "Streaming")]
    Streaming,
    [Display(Description = "HealthCheck")]
    HealthCheck,
    /// <summary>
    /// The label ChangeComputeType differs from the member name ChangeCompute.
    /// </summary>
    [Display(Description = "ChangeComputeType")]
    ChangeCompute,
    /// <summary>
    /// The label IncreaseVolumeSize differs from the member name IncreaseVolume.
    /// </summary>
    [Display(Description = "IncreaseVolumeSize")]
    IncreaseVolume,
    [Display(Description = "ModifyRunningMode")]
    ModifyRunningMode,
    [Display(Description = "Reboot")]
    Reboot,
    [Display(Description = "Rebuild")]
    Rebuild,
    [Display(Description = "Terminate")]
    Terminate,

    // CGH
    [Display(Description = "CghConnection")]
    CghConnection,

    // WSP Plugins/Deinit
    [Display(Description = "WspPluginDeinit")]
    WspPluginDeinit,
    [Display(Description = "WspCleanup")]
    WspCleanup,

    // UI & general Related
    [Display(Description = "LocaleUpdate")]
    LocaleUpdate,
    [Display(Description = "ErrorUpdate")]
    ErrorUpdate,
    [Display(Description = "DnsLookup")]
    DnsLookup,
    [Display(Description = "ConnectionAlias")]
    ConnectionAlias,
    [Display(Description = "SmartCardCertificateSelect")]
    SmartCardCertificateSelect,
    [Display(Description = "WorkSpacesStatus")]
    WorkSpacesStatus,
    [Display(Description = "AuthProcessPipeConnect")]
    AuthProcessPipeConnect,
    [Display(Description = "AuthProcessParentVerify")]
    AuthProcessParentVerify,
    [Display(Description = "DescribeClientAddIns")]
    DescribeClientAddIns,
    [Display(Description = "LaunchClientAddIn")]
    LaunchClientAddIn,
    [Display(Description = "CloseClientAddIn")]
    CloseClientAddIn,

    // Streaming/Session Related
    [Display(Description = "ConnectAttempt")]
    ConnectAttempt,
    [Display(Description = "AudioInStart")]
    AudioInStart,
    [Display(Description = "AudioInStop")]
    AudioInStop,
    [Display(Description = "DescribeClientCustomization")]
    DescribeClientCustomization,

    // Diagnostic Logs Related
    [Display(Description = "DiagnosticLogUploadFilePublish")]
    DiagnosticLogUploadFilePublish,
    [Display(Description = "DiagnosticsLogUploadLogFileUpload")]
    DiagnosticsLogUploadLogFileUpload,
    [Display(Description = "DiagnosticsUploaderGetPresignedURI")]
    DiagnosticsUploaderGetPresignedURI,
    [Display(Description = "DiagnosticsUploaderInitialization")]
    DiagnosticsUploaderInitialization,
    [Display(Description = "DiagnosticsUploaderOrchestratorStart")]
    DiagnosticsUploaderOrchestratorStart,
    [Display(Description = "DiagnosticsUploaderStop")]
    DiagnosticsUploaderStop,
    [Display(Description = "LogFilesCleanup")]
    LogFilesCleanup,
    [Display(Description = "FallbackLoginRequired")]
    FallbackLoginRequired,
    [Display(Description = "WSPFallbackLoginRequired")]
    WSPFallbackLoginRequired,
    // Streaming Webcam
    [Display(Description = "PrepareResource")]
    PrepareResource,
    [Display(Description = "UpdatePeripheralDevicesState")]
    UpdatePeripheralDevicesState,
    [Display(Description = "SetupSessionPeripherals")]
    SetupSessionPeripherals,

    //File transfer
    [Display(Description = "FileTransferUploadFile")]
    FileTransferUploadFile,
    [Display(Description = "FileTransferDownloadFile")]
    FileTransferDownloadFile,
    [Display(Description = "FileTransferRenameFile")]
    FileTransferRenameFile,
    [Display(Description = "FileTransferListFiles")]
    FileTransferListFiles,
    [Display(Description = "FileTransferCreateFolder")]
    FileTransferCreateFolder,

    // Client cert validation related
    [Display(Description = "SessionProvisionCertificateValidation")]
    SessionProvisionCertificateValidation,
    // MetricEmit
    [Display(Description= "MetricEmit")]
    MetricEmit,

    // GFMO
    [Display(Description = "EnterFullScreenOnSelectedMonitors")]
    EnterFullScreenOnSelectedMonitors,

    // Auto Update Related
    [Display(Description="CheckForUpdates")]
    CheckForUpdates,
    [Display(Description="DownloadUpdate")]
    DownloadUpdate,
    [Display(Description="ValidateUpdate")]
    ValidateUpdate,
    [Display(Description="InstallUpdate")]
    InstallUpdate,
    [Display(Description="DisableUpdater")]
    DisableUpdater,
    [Display(Description="SetUpdateBannerVisibility")]
    SetUpdateBannerVisibility,
    [Display(Description="LaunchUpdateHelper")]
    LaunchUpdateHelper,

    // Experience Switch Related
    [Display(Description="ExperienceSwitch")]
    ExperienceSwitch,

    // Operations the Windows and Android front-ends report
    [Display(Description="COUNT")]
    COUNT,
    /// <summary>
    /// COUNT, declared just above, is an ordinary member like the rest; this member and all that
    /// follow take values higher than COUNT's.
    /// </summary>
    [Display(Description="LogCustomerBrandingUsage")]
    LogCustomerBrandingUsage,
    [Display(Description="LogCobrandingUsage")]
    LogCobrandingUsage,
    [Display(Description="AuthClientLogoUpdate")]
    AuthClientLogoUpdate,
    [Display(Description="FullScreenChangeRetrigger")]
    FullScreenChangeRetrigger,
    [Display(Description="IncrementByValue")]
    IncrementByValue,
    [Display(Description="Debug")]
    Debug,
    [Display(Description="ClientState")]
    ClientState,
    [Display(Description="SSOPageUpdateBannerVisibility")]
    SSOPageUpdateBannerVisibility,
}

/// <summary>
/// Reason has None as 0, so any unset Reason field or default(Reason) reads as None.
/// </summary>
public enum Reason
{
    None,
    /// <summary>
    /// Timeout is 1; adding a member before it would change that value.
    /// </summary>
    Timeout
}
}
