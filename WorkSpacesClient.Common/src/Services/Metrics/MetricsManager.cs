/*
 * Builds timestamped metric points and hands them to a publisher for the current region. A Record
 * call turns the value into invariant-culture text, adds any standard dimensions the caller left
 * out (from the device, the current session, saved proxy settings and static version strings),
 * replaces enum names with their descriptions, cuts dimension values to 512 characters and
 * publishes the point. The Region setter is where the publisher gets initialised, and the region
 * dimension reads the stored region, so it is set before recording. UniqueMetric is a value type
 * whose equality and hash both cover all twelve of its fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public class MetricsManager : IMetricsManager
    {
        /// <summary>
        /// Cap in characters for a dimension value; a 600-character value keeps its first 512,
        /// shorter ones are left whole.
        /// </summary>
        private const int DIMENSION_MAX_LENGTH = 512;

        private IDevice _device;

        private Region _region;

        /// <summary>
        /// Receives every point together with the current Region.
        /// </summary>
        private MetricsPublisher _metricsPublisher;

        private ISessionManager _sessionManager;

        private IHttpClientWorker _httpClientWorker;

        private ISettingPersistenceInteractor _settingsPersistenceInteractor;

        private readonly ProtocolManager _protocolManager;

        /// <summary>
        /// Static, so one value is shared by every instance; it becomes a dimension only when
        /// non-empty.
        /// </summary>
        public static string WebView2RuntimeVersion { get; set; }

        public static string WebView2EvergreenVersion { get; set; }

        public MetricsManager(IDevice device, MetricsPublisher metricsPublisher,
            ISessionManager sessionManager, IHttpClientWorker httpClientWorker,
            ISettingPersistenceInteractor settingsPersistenceInteractor,
            ProtocolManager protocolManager)
        {
            _metricsPublisher = metricsPublisher;
            _device = device;
            // MetricAppName ends the app dimension name, after the device's platform app name.
            MetricAppName = "Client"; // default to windows
            _sessionManager = sessionManager;
            _httpClientWorker = httpClientWorker;
            _settingsPersistenceInteractor = settingsPersistenceInteractor;
            _protocolManager = protocolManager;
        }


        public Region Region
        {
            get => _region;
            // Re-initialises the publisher with the HTTP worker on each assignment, even if the
            // same region is set again, then stores the region.
            set
            {
                _metricsPublisher.Initialize(_httpClientWorker);
                _region = value;
            }
        }
#nullable disable
        public string MetricAppName { get; set; }
#nullable restore

        /// <summary>
        /// Copies the pairs into a fresh dictionary, which the mandatory-dimension step then fills,
        /// so the caller's array is left as it was. Two pairs with the same key make Dictionary.Add
        /// throw ArgumentException.
        /// </summary>
        public void Record(Operation operation, MetricName metric, float value, params KeyValuePair<Dimension, string>[] dimensions)
        {
            Dictionary<Dimension, string> NormalizedDimensions = new Dictionary<Dimension, string>();
            for (int i = 0; i < dimensions.Length; i++)
            {
                NormalizedDimensions.Add(dimensions[i].Key, dimensions[i].Value);
            }
            Record(operation, metric, value, NormalizedDimensions);
        }


        /// <summary>
        /// Flushing is left entirely to the publisher.
        /// </summary>
        public void Flush()
        {
            _metricsPublisher.Flush();
        }

        /// <summary>
        /// Example: platform app name "Linux" with the default "Client" gives
        /// "WorkSpacesLinuxClient".
        /// </summary>
        public string GetAppDimensionName()
        {
            return $"WorkSpaces{_device.PlatformAppName}{MetricAppName}";
        }

        /// <summary>
        /// Formats with the invariant culture so 1.5 is sent as "1.5" in every locale, never "1,5".
        /// </summary>
        private void Record(Operation operation, MetricName metric, float value, Dictionary<Dimension, string> dimensions)
        {
            (MetricName metric, string value) metrics = (metric, value.ToString(CultureInfo.InvariantCulture));
            Record(operation, metrics, dimensions);
        }

        /// <summary>
        /// Takes the timestamp here as UTC Unix milliseconds, so the point carries the time of this
        /// call. The given dictionary is filled in place, so a fresh one is needed for each call: a
        /// second pass would meet keys that are added without a ContainsKey check.
        /// </summary>
        public void Record(Operation operation, (MetricName metric, string value) metrics, Dictionary<Dimension, string> dimensions)
        {
            var recordTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            MetricPoint metricPoint = CreateMetricPoint(operation, metrics, recordTime, dimensions);
            _metricsPublisher.Publish(Region, metricPoint);

        }

        private MetricPoint CreateMetricPoint(Operation operation, (MetricName metric, string value) metrics, long recordTime, Dictionary<Dimension, string> dimensions)
        {

            // Mandatory dimensions go in before normalising, so they get description names and the
            // 512-character cap too.
            dimensions = AddMandatoryDimensions(dimensions, operation);
            var operationName = operation.ToString();
            (string metricName, string value) NormalizedMetrics = NormalizeMetrics(metrics);
            Dictionary<string, string> NormalizedDimensions = NormalizeDimensions(dimensions);

            return new MetricPointBuilder()
                .WithOperation(operationName)
                .WithMetrics(NormalizedMetrics)
                .WithDimensions(NormalizedDimensions)
                .WithRecordTime(recordTime)
                .Build();
        }

        /// <summary>
        /// The metric is sent under its enum description, not its identifier.
        /// </summary>
        private (string metricName, string value) NormalizeMetrics((MetricName metric, string value) metrics)
        {
            return (metrics.metric.GetDescriptionFromEnumValue(), metrics.value);
        }
        /// <summary>
        /// Builds a new string-keyed dictionary; keys are enum descriptions and values pass through
        /// the length cap.
        /// </summary>
        private Dictionary<string, string> NormalizeDimensions(Dictionary<Dimension, string> dimensions)
        {
            Dictionary<string, string> NormalizedDimensions = new Dictionary<string, string>();
            foreach (Dimension dimension in dimensions.Keys)
            {
                var value = NormalizeDimensionValue(dimensions[dimension]);
                NormalizedDimensions.Add(dimension.GetDescriptionFromEnumValue(), value);
            }
            return NormalizedDimensions;
        }

        /// <summary>
        /// Null and empty come back unchanged; otherwise Math.Min keeps the length in range, so a
        /// 10-character value is returned whole.
        /// </summary>
        private static string NormalizeDimensionValue(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            return value.Substring(0, Math.Min(value.Length, DIMENSION_MAX_LENGTH));
        }

        /// <summary>
        /// Each dimension is added only if absent, so a caller's value wins. Session-based ones use
        /// null-conditional chains and are skipped when the chain yields null, which covers a
        /// missing session manager or no current session.
        /// </summary>
        private Dictionary<Dimension, string> AddMandatoryDimensions(Dictionary<Dimension, string> dimensions, Operation operation)
        {
            if (!dimensions.ContainsKey(Dimension.AppName))
            {
                dimensions.Add(Dimension.AppName, GetAppDimensionName());
            }

            if (!dimensions.ContainsKey(Dimension.Region))
            {
                // Realm and EndpointRegion joined by a dot, e.g. realm "r1" and endpoint region
                // "e1" give "r1.e1".
                dimensions.Add(Dimension.Region, _region.Realm + "." + _region.EndpointRegion);
            }

            if (!dimensions.ContainsKey(Dimension.Operation))
            {
                dimensions.Add(Dimension.Operation, operation.GetDescriptionFromEnumValue());
            }

            if (!dimensions.ContainsKey(Dimension.Version))
            {
                dimensions.Add(Dimension.Version, _device.ProductVersion);
            }

            if (!dimensions.ContainsKey(Dimension.DeviceId))
            {
                dimensions.Add(Dimension.DeviceId, _device.GetDeviceUUID());
            }
            
            // SessionId, OrgName, DirectoryId and ResourceId are read from the current session at
            // record time, so metrics recorded with no current session lack them.
            var sessionId = _sessionManager?.CurrentSession?.SessionId;
            if (!dimensions.ContainsKey(Dimension.SessionId) && sessionId != null)
            {
                dimensions.Add(Dimension.SessionId, sessionId);
            }

            var orgName = _sessionManager?.CurrentSession?.OrgName;
            if (!dimensions.ContainsKey(Dimension.OrgName) && orgName != null)
            {
                dimensions.Add(Dimension.OrgName, orgName);
            }

            var protocolName = GetProtocolNameForMetrics();
            if (!dimensions.ContainsKey(Dimension.ProtocolName) && protocolName != null)
            {
                dimensions.Add(Dimension.ProtocolName, protocolName);
            }

            var directoryId = _sessionManager?.CurrentSession?.SuccessfulAuthentication?.ExternalDirectoryId;
            if (!dimensions.ContainsKey(Dimension.DirectoryId) && directoryId != null)
            {
                dimensions.Add(Dimension.DirectoryId, directoryId);
            }

            var resourceId = _sessionManager?.CurrentSession?.StreamableResource?.ResourceId;
            if (!dimensions.ContainsKey(Dimension.ResourceId) && resourceId != null)
            {
                dimensions.Add(Dimension.ResourceId, resourceId);
            }

            // The null-conditional chain short-circuits before ToString, so with no current
            // session the value is null and the dimension is skipped.
            var loginType = _sessionManager?.CurrentSession?.SessionLoginType().ToString();
            if (!dimensions.ContainsKey(Dimension.LoginType) && loginType != null)
            {
                dimensions.Add(Dimension.LoginType, loginType);
            }

            var hostOs = _device?.HostOS;
            if (!dimensions.ContainsKey(Dimension.HostOs) && hostOs != null)
            {
                dimensions.Add(Dimension.HostOs, hostOs);
            }

            var hostOsVersion = _device?.HostOSVersion;
            if (!dimensions.ContainsKey(Dimension.HostOsVersion) && hostOsVersion != null)
            {
                dimensions.Add(Dimension.HostOsVersion, hostOsVersion);
            }

            if (!dimensions.ContainsKey(Dimension.HostArchitecture))
            {
                // Added whenever absent, taken from the runtime's reported OS architecture.
                dimensions.Add(Dimension.HostArchitecture, RuntimeInformation.OSArchitecture.ToString());
            }

            // Comes from persisted settings and is skipped when no settings or no proxy type are
            // found.
            var proxyType = _settingsPersistenceInteractor?.GetProxySettings()?.ProxyType;
            if (!dimensions.ContainsKey(Dimension.ProxyType) && proxyType != null)
            {
                dimensions.Add(Dimension.ProxyType, proxyType.ToString());
            }

            bool is64BitClient = Environment.Is64BitProcess;
            if (!dimensions.ContainsKey(Dimension.Is64BitClient))
            {
                // Lower-cased so the value is "true" or "false" rather than .NET's "True" or
                // "False".
                dimensions.Add(Dimension.Is64BitClient, is64BitClient.ToString().ToLower());
            }

            string resourceType = GetResourceTypeForMetrics();
            if (!dimensions.ContainsKey(Dimension.ResourceType) && resourceType != null)
            {
                dimensions.Add(Dimension.ResourceType, resourceType);
            }

            var authProvider = _sessionManager?.CurrentAuthProvider;
            // Unlike the null-only checks above, an empty provider string is skipped as well.
            if (!String.IsNullOrEmpty(authProvider) && !dimensions.ContainsKey(Dimension.AuthProvider))
            {
                dimensions.Add(Dimension.AuthProvider, authProvider);
            }

            // Callers must not pass SupportsBPV2 or UsesBPV2: both are added without a ContainsKey
            // check, and Add throws ArgumentException on an existing key.
            dimensions.Add(Dimension.SupportsBPV2, "1");
            // Comparing with true maps both false and a null chain, such as no session, to "0".
            var usesBrokerProtocolV2 = _sessionManager?.CurrentSession?.UsesBrokerProtocolV2 == true ? "1" : "0";
            dimensions.Add(Dimension.UsesBPV2, usesBrokerProtocolV2);

            if (!dimensions.ContainsKey(Dimension.ClientExperience))
            {
                dimensions.Add(Dimension.ClientExperience, "Classic");
            }

            if (!dimensions.ContainsKey(Dimension.WebView2RuntimeVersion) && !String.IsNullOrEmpty(WebView2RuntimeVersion))
            {
                dimensions.Add(Dimension.WebView2RuntimeVersion, WebView2RuntimeVersion);
            }

            if (!dimensions.ContainsKey(Dimension.WebView2EvergreenVersion) && !String.IsNullOrEmpty(WebView2EvergreenVersion))
            {
                dimensions.Add(Dimension.WebView2EvergreenVersion, WebView2EvergreenVersion);
            }

            return dimensions;
        }

        // we need to check HL protocol if the session is for DCV resource, because protocol is HL for both HL and DCV. 
        // Therefore, we need to fix the data accordingly. We could update the protocl from streamableResource for DCV as HL
        // but we could not make sure that would work for old workspace, so we only update the code here. 
        private string GetProtocolNameForMetrics()
        {
            var currentSession = _sessionManager?.CurrentSession;
            // Only a Highlander session whose protocol manager is named "DCV" reports the
            // substitute name; every other case falls through to the resource's protocol name.
            if (currentSession?.StreamableResource?.Protocol == Protocols.Highlander)
            {
                if (_protocolManager?.Name == "DCV")
                {
                    return "Maxibon";
                }
            }

            // Null when there is no session or streamable resource, so the ProtocolName dimension
            // is skipped.
            return currentSession?.StreamableResource?.Protocol.ToString();
        }

        private string GetResourceTypeForMetrics()
        {
            var currentSession = _sessionManager?.CurrentSession;
            // No session means no ResourceType dimension; a session without a resource gives null
            // too.
            if (currentSession == null)
            {
                return null;
            }

            string dcvResourceType = currentSession.StreamableResource?.ResourceType;
            var resourceType = dcvResourceType?.ToString();
            return resourceType;
        }
    }

    /// <summary>
    /// Conditions to make the unique metric log only once
    /// Name - the name of the metric.
    /// Value - the value of the metric. If any number, like latency, it is not supposed to duplicate. Otherwise, just error code, failed reason, etc. should be ignored. 
    /// Operation - the operation the metrics belong to.
    /// ---- Below are the optional fields ----
    /// ErrorCode - the error code returned when it is error metrics
    /// ExceptionMessage - the exception message returned when it is error metrics.
    /// Reason - the reason why the metrics failed.
    /// ResourceType - workspace, applicaiton, etc.
    /// DirectoryId - for the specific organization.
    /// AuthProvider - PCoIP or WarpDrive.
    /// ProtocolName - PCoIP or HighLander.
    /// SessionId - different session shoud generate different log.
    /// </summary>
    public readonly struct UniqueMetric : IEquatable<UniqueMetric>
    {
        public string Name { get; }

        public string Value { get; }

        public string Operation { get; }

        public string? ErrorCode { get; }

        public string? ExceptionMessage { get; }

        public string? Reason { get; }

        public string? ResourceType { get; }

        public string? ResourceId { get; }

        public string? DirectoryId { get; }

        public string? AuthProvider { get; }

        public string? ProtocolName { get; }

        public string? SessionId { get; }

        /// <summary>
        /// Optional fields may be null; null matches only null in the comparison.
        /// </summary>
        public UniqueMetric(string name, string value, string operation, string? errorCode, string? exceptionMessage, string? reason, string? resourceType, string? resourceId, string? directoryId, string? authProvider, string? protocolName, string? sessionId)
        {
            Name = name;
            Value = value;
            Operation = operation;
            ErrorCode = errorCode;
            ExceptionMessage = exceptionMessage;
            Reason = reason;
            ResourceType = resourceType;
            ResourceId = resourceId;
            DirectoryId = directoryId;
            AuthProvider = authProvider;
            ProtocolName = protocolName;
            SessionId = sessionId;
        }

        /// <summary>
        /// Adds the same twelve fields that Equals compares, so equal values always hash alike, as
        /// HashSet and Dictionary keys require.
        /// </summary>
        public override int GetHashCode()
        {
            HashCode hashCode = new HashCode();
            hashCode.Add(Name);
            hashCode.Add(Value);
            hashCode.Add(Operation);
            hashCode.Add(ErrorCode);
            hashCode.Add(ExceptionMessage);
            hashCode.Add(Reason);
            hashCode.Add(ResourceType);
            hashCode.Add(ResourceId);
            hashCode.Add(DirectoryId);
            hashCode.Add(AuthProvider);
            hashCode.Add(ProtocolName);
            hashCode.Add(SessionId);
            return hashCode.ToHashCode();
        }

        /// <summary>
        /// A boxed value of another type, or null, is never equal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is UniqueMetric objMetric)
            {
                return Equals(objMetric);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// String == compares ordinal content: two nulls are equal, and "Error" and "error" differ,
        /// so any differing field, including SessionId, makes two metrics distinct.
        /// </summary>
        public bool Equals(UniqueMetric other)
        {
            return 
                Name == other.Name &&
                Value == other.Value &&
                Operation == other.Operation &&
                ErrorCode == other.ErrorCode &&
                ExceptionMessage == other.ExceptionMessage &&
                Reason == other.Reason &&
                ResourceType == other.ResourceType &&
                ResourceId == other.ResourceId &&
                DirectoryId == other.DirectoryId &&
                AuthProvider == other.AuthProvider &&
                ProtocolName == other.ProtocolName &&
                SessionId == other.SessionId;
        }

        /// <summary>
        /// Both operators go through Equals, so ==, != and Equals always agree.
        /// </summary>
        public static bool operator == (UniqueMetric left, UniqueMetric right)
        {
            return left.Equals(right);
        }

        public static bool operator != (UniqueMetric left, UniqueMetric right)
        {
            return !(left == right);
        }
    }
}
