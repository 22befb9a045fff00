/*
 * Defines the fixed set of dimension keys that metric records carry, each paired through a Display
 * attribute with a Description label. IMetricsManager.Record and IMetricOperation.Dimensions take
 * these keys in Dimension-to-string pairs, so a metric's context is a list of entries keyed by
 * this enum. Most labels match their member names, but several do not, so code that reads the
 * attribute and code that uses the member name see different text.
 */
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.Services.Metrics
{
    /// <summary>
    /// Members have no explicit values, so each takes its declaration index starting at 0.
    /// Inserting or reordering members shifts the number of every later member, which matters
    /// wherever the numeric value is stored or compared rather than the name or the label.
    /// </summary>
    public enum Dimension
    {
        /// <summary>
        /// As the first member, AppName has value 0 and is what default(Dimension) yields; its
        /// Description label is Program, not the member name.
        /// </summary>
        [Display(Description = "Program")]
        AppName,
        /// <summary>
        /// The label Marketplace differs from the member name Region, and renaming either one
        /// leaves the other unchanged.
        /// </summary>
        [Display(Description = "Marketplace")]
        Region,
        [Display(Description = "Operation")]
        Operation,
        /// <summary>
        /// Version carries the label Instance, another member whose label has nothing in common
        /// with its name.
        /// </summary>
        [Display(Description = "Instance")]
        Version,
        [Display(Description = "DeviceTime")]
        DeviceTime,
        [Display(Description = "DeviceId")]
        DeviceId,
        [Display(Description = "AppSessionId")]
        AppSessionId,
        [Display(Description = "OrgName")]
        OrgName,
        [Display(Description = "DirectoryId")]
        DirectoryId,
        [Display(Description = "SessionId")]
        SessionId,
        [Display(Description = "ResourceId")]
        ResourceId,
        [Display(Description = "Vendor")]
        Vendor,
        [Display(Description = "Model")]
        Model,
        [Display(Description = "Memory")]
        Memory,
        [Display(Description = "IdleCpu")]
        IdleCpu,
        [Display(Description = "Cpu")]
        Cpu,
        [Display(Description = "Rtt")]
        Rtt,
        [Display(Description = "Gpu")]
        Gpu,
        /// <summary>
        /// The member is singular Display while its label is plural Displays, so the two spellings
        /// cannot be used interchangeably.
        /// </summary>
        [Display(Description = "Displays")]
        Display,
        /// <summary>
        /// The label capitalizes OS as HostOS where the member uses HostOs, and HostOsVersion below
        /// differs the same way, so a case-sensitive match on one form will not find the other.
        /// </summary>
        [Display(Description = "HostOS")]
        HostOs,
        [Display(Description = "HostOSVersion")]
        HostOsVersion,
        [Display(Description = "HostArchitecture")]
        HostArchitecture,
        [Display(Description = "NetworkType")]
        NetworkType,
        [Display(Description = "ScreenSize")]
        ScreenSize,
        [Display(Description = "FrameRate")]
        FrameRate,
        [Display(Description = "Reason")]
        Reason,
        [Display(Description = "Reconnect")]
        Reconnect,
        [Display(Description = "ProtocolName")]
        ProtocolName,
        [Display(Description = "PluginName")]
        PluginName,
        [Display(Description = "ExceptionType")]
        ExceptionType,
        [Display(Description = "ExceptionMessage")]
        ExceptionMessage,
        [Display(Description = "ExceptionSource")]
        ExceptionSource,
        [Display(Description = "ExceptionMethodName")]
        ExceptionMethodName,
        [Display(Description = "ExceptionFileName")]
        ExceptionFileName,
        [Display(Description = "ExceptionFileLineNumber")]
        ExceptionFileLineNumber,
        [Display(Description = "ExceptionFileColumnNumber")]
        ExceptionFileColumnNumber,
        [Display(Description = "ExceptionStackTrace")]
        ExceptionStackTrace,
        /// <summary>
        /// DnsResult is labelled DnsValue, while its neighbour DnsQuery keeps a matching label.
        /// </summary>
        [Display(Description = "DnsValue")]
        DnsResult,
        [Display(Description = "DnsQuery")]
        DnsQuery,
        [Display(Description = "Url")]
        Url,
        [Display(Description = "UrlLoadTime")]
        UrlLoadTime,
        [Display(Description = "Method")]
        Method,
        [Display(Description = "ErrorCode")]
        ErrorCode,
        [Display(Description = "ProxyType")]
        ProxyType,
        [Display(Description = "LoginType")]
        LoginType,
        [Display(Description = "InnerExceptionType")]
        InnerExceptionType,
        [Display(Description = "InnerExceptionMessage")]
        InnerExceptionMessage,
        [Display(Description = "Is64BitClient")]
        Is64BitClient,
        [Display(Description = "RegCode")]
        RegCode,
        [Display(Description = "NumberOfAddIns")]
        NumberOfAddIns,
        [Display(Description = "AddInName")]
        AddInName,
        [Display(Description = "AddInURL")]
        AddInURL,
        [Display(Description = "IsAutomatic")]
        IsAutomatic,
        [Display(Description = "ConnectionStep")]
        ConnectionStep,
        [Display(Description = "Count")]
        Count,
        [Display(Description = "ProtocolDisconnectCode")]
        ProtocolDisconnectCode,
        [Display(Description = "AppDisconnectAction")]
        AppDisconnectAction,
        [Display(Description = "ProtocolVersion")]
        ProtocolVersion,
        [Display(Description = "ResourceType")]
        ResourceType,
        [Display(Description = "AuthProvider")]
        AuthProvider,
        [Display(Description = "TargetGateway")]
        TargetGateway,
        [Display(Description = "StreamingPort")]
        StreamingPort,
        [Display(Description = "StreamingTransportType")]
        StreamingTransportType,
        [Display(Description = "StreamingHostname")]
        StreamingHostname,
        [Display(Description = "StreamingGatewayType")]
        StreamingGatewayType,
        [Display(Description = "StreamingIpVersion")]
        StreamingIpVersion,
        [Display(Description = "SupportsBPV2")]
        SupportsBPV2,
        [Display(Description = "UsesBPV2")]
        UsesBPV2,
        [Display(Description = "ComponentName")]
        ComponentName,
        [Display(Description = "InternetIndicatorUrl")]
        InternetIndicatorUrl,
        [Display(Description = "SucceededTargetGateway")]
        SucceededTargetGateway,
        [Display(Description = "FailedTargetGateways")]
        FailedTargetGateways,
        [Display(Description = "FailedTargetGatewaysCount")]
        FailedTargetGatewaysCount,
        [Display(Description = "DedupeCount")]
        DedupeCount,
        [Display(Description = "IsResume")]
        IsResume,
        [Display(Description = "BytesAlreadyDownloaded")]
        BytesAlreadyDownloaded,
        [Display(Description = "AttemptNumber")]
        AttemptNumber,
        [Display(Description = "RetryReason")]
        RetryReason,
        [Display(Description = "RetryDelayMs")]
        RetryDelayMs,
        [Display(Description = "BytesDownloaded")]
        BytesDownloaded,
        [Display(Description = "RequiredBytes")]
        RequiredBytes,
        [Display(Description = "AvailableBytes")]
        AvailableBytes,
        [Display(Description = "ShortfallBytes")]
        ShortfallBytes,
        [Display(Description = "DrivePath")]
        DrivePath,
        [Display(Description = "FailureCategory")]
        FailureCategory,
        [Display(Description = "TotalAttempts")]
        TotalAttempts,
        [Display(Description = "MsiExitCode")]
        MsiExitCode,
        [Display(Description = "ClientExperience")]
        ClientExperience,
        [Display(Description = "WebView2RuntimeVersion")]
        WebView2RuntimeVersion,
        [Display(Description = "WebView2BoundVersion")]
        WebView2BoundVersion,
        [Display(Description = "WebView2EvergreenVersion")]
        WebView2EvergreenVersion,
        [Display(Description = "ExitCode")]
        ExitCode,
        [Display(Description = "InstalledContext")]
        InstalledContext,
        [Display(Description = "MessageDescription")]
        MessageDescription,
        /// <summary>
        /// As the last member, MetricName has the highest numeric value; a member appended after it
        /// leaves all existing values unchanged, unlike one inserted earlier.
        /// </summary>
        [Display(Description = "MetricName")]
        MetricName
    }
}
