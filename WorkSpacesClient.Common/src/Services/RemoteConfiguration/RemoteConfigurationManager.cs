/*
 * Refreshes downloaded localization and error-definition assets each time a new registration
 * arrives, and reports where those assets live and which versions are bundled and downloaded. The
 * registration handler reads the region's client service endpoint, then starts two independent
 * async updates, each with its own copy of the ordered endpoint list. Each update appends a
 * service path to every endpoint and asks its configuration object to update. When something
 * changed, it emits a metric and publishes a change through the RemoteConfigurationEvent it was
 * given. The getters route each RemoteConfigurationType to the locale or error configuration.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    internal class RemoteConfigurationManager : IRemoteConfigurationManager
    {
        private const string ServiceConfigurationPath = "configuration/";

        /// <summary>
        /// Error codes handed to every metric operation that the update methods open.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors =
            {
                ErrorCode.HttpClient3xxNetworkError,
                ErrorCode.HttpClient4xxNetworkError,
                ErrorCode.HttpClientSocketNetworkError,
                ErrorCode.HttpClientTimeoutError
            };

        private readonly IRegistrationEvent _registrationEvent;
        private readonly ILocaleConfiguration _localeConfiguration;
        private readonly IErrorConfiguration _errorConfiguration;
        private readonly RemoteConfigurationEvent _remoteConfigurationEvent;

        public RemoteConfigurationManager(IRegistrationEvent registrationEvent, ILocaleConfiguration languageConfiguration,
            IErrorConfiguration errorConfiguration, RemoteConfigurationEvent remoteConfigurationEvent)
        {
            _registrationEvent = registrationEvent;
            _remoteConfigurationEvent = remoteConfigurationEvent;
            _localeConfiguration = languageConfiguration;
            _errorConfiguration = errorConfiguration;
            // Updates run only in response to this registration event; nothing else in this class
            // starts one.
            _registrationEvent.NewRegistrationAvailableHandler += OnNewRegistrationCode;
        }

        private void OnNewRegistrationCode(object sender, NewRegistrationAvailableEventArgs eventArgs)
        {
            IpFallbackEndpoint configurationEndpoints = eventArgs.Registration?.Region?.ClientServiceEndpoint;

            // Skips both updates when the region has no endpoint, or when its IPv4 and IPv6
            // entries are both default tuples. A missing registration or region also counts as no
            // endpoint.
            if (configurationEndpoints == null ||
                (configurationEndpoints.ipv4Endpoint == default((string, GenericEndpointType)) &&
                configurationEndpoints.ipv6Endpoint == default((string, GenericEndpointType))))
            {
                Log.Warning("Configuration endpoint is empty for region: " + eventArgs.Registration?.Region?.Name);
                return;
            }

            // Each call gets a fresh list, so the two updates never share one. Neither is awaited,
            // so this handler returns once each reaches its first await.
            UpdateLocalizationAssets(new List<(string, GenericEndpointType)>(configurationEndpoints.GetOrderedEndpoints()));
            UpdateErrorDefinitions(new List<(string, GenericEndpointType)>(configurationEndpoints.GetOrderedEndpoints()));
        }

        private async void UpdateLocalizationAssets(List<(string, GenericEndpointType)> configurationEndpoints)
        {
            // Requires only one non-blank URL; blank entries stay in the list and still get a path
            // appended below.
            bool validEndpoints = false;
            foreach (var item in configurationEndpoints)
            {
                if (!string.IsNullOrWhiteSpace(item.Item1))
                {
                    validEndpoints = true;
                    break;
                }
            }

            if (!validEndpoints)
            {
                Log.Warning("URL is empty. Skipping localization update");
                return;
            }

            using IMetricOperation metric = Metric.Embark(Operation.LocaleUpdate, KnownErrors);
            // The metric opened just above is disposed when the method ends, after any exception
            // has been attached to it.
            try
            {
                Log.Info("Checking for localization update");

                var localizationConfigurationEndpoints = new List<(string, GenericEndpointType)>();
                foreach (var item in configurationEndpoints)
                {
                    // Joined by plain concatenation, so each base must already end with a slash:
                    // "base/" becomes "base/configuration/GetLocalizationAssets". The endpoint
                    // type is kept alongside.
                    localizationConfigurationEndpoints.Add((item.Item1 + "configuration/GetLocalizationAssets", item.Item2));
                }

                // A true result means new assets were stored; only then is the metric emitted and
                // the change published.
                if (await _localeConfiguration.Update(localizationConfigurationEndpoints))
                {
                    Log.Info("Localizations updated. Publishing notification...");
                    Metric.Emit(Operation.LocaleUpdate, MetricName.RemoteConfigLocaleUpdated, 1);
                    _remoteConfigurationEvent.PublishLocalizationChange();
                }
                else
                {
                    Log.Info("No changes to localization");
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and attached to the metric rather than rethrown, since an
                // async void method has no caller to receive them.
                Log.Error("Unexpected error while trying to update locale assets: " + e.Message);
                metric.MetricException = e;
            }
        }

        private async void UpdateErrorDefinitions(List<(string, GenericEndpointType)> configurationEndpoints)
        {
            // Same validation and flow as UpdateLocalizationAssets, reporting through the
            // error-definition metric, configuration and event instead.
            bool validEndpoints = false;
            foreach (var item in configurationEndpoints)
            {
                if (!string.IsNullOrWhiteSpace(item.Item1))
                {
                    validEndpoints = true;
                    break;
                }
            }

            if (!validEndpoints)
            {
                Log.Warning("URL is null or empty. Skipping error definition update");
                return;
            }

            using IMetricOperation metric = Metric.Embark(Operation.ErrorUpdate, KnownErrors);
            try
            {
                Log.Info("Checking for error definitions update");

                var errorConfigurationEndpoints = new List<(string, GenericEndpointType)>();
                foreach (var item in configurationEndpoints)
                {
                    errorConfigurationEndpoints.Add((item.Item1 + "configuration/GetLocalizationAssets", item.Item2));
                }

                if (await _errorConfiguration.Update(errorConfigurationEndpoints))
                {
                    Log.Info("Error definitions updated. Publishing notification...");
                    Metric.Emit(Operation.ErrorUpdate, MetricName.RemoteConfigErrorsUpdated, 1);
                    _remoteConfigurationEvent.PublishErrorDefinitionsChange();
                }
                else
                {
                    Log.Info("No changes to error definitions");
                }
            }
            catch (Exception e)
            {
                Log.Error("Unexpected error while trying to update error definitions: " + e.Message);
                metric.MetricException = e;
            }
        }

        /// <summary>
        /// Unhandled enum values return null, which Directory.Exists in LocalizationManager treats
        /// as absent.
        /// </summary>
        public string GetExtendedResourcePath(RemoteConfigurationType type)
        {
            switch (type)
            {
                case RemoteConfigurationType.Locales:
                    return _localeConfiguration.ExtendedResourcePath;
                case RemoteConfigurationType.ErrorCodes:
                    return _errorConfiguration.ExtendedResourcePath;
            }

            return null;
        }

        /// <summary>
        /// Returns -1 for unhandled types; LocalizationManager reads -1 as no extended assets.
        /// </summary>
        public float GetExtendedResourceVersion(RemoteConfigurationType type)
        {
            switch (type)
            {
                case RemoteConfigurationType.Locales:
                    return _localeConfiguration.ExtendedResourceVersion;
                case RemoteConfigurationType.ErrorCodes:
                    return _errorConfiguration.ExtendedResourceVersion;
            }

            return -1;
        }

        /// <summary>
        /// Returns -1 for unhandled types, matching GetExtendedResourceVersion.
        /// </summary>
        public float GetBaseResourceVersion(RemoteConfigurationType type)
        {
            switch (type)
            {
                case RemoteConfigurationType.Locales:
                    return _localeConfiguration.BaseResourceVersion;
                case RemoteConfigurationType.ErrorCodes:
                    return _errorConfiguration.BaseResourceVersion;
            }

            return -1;
        }
    }
}
