/*
 * Holds the service endpoints, content URLs and flags the client uses for one deployment region,
 * plus static checks that classify a region by name or endpoint code. The full constructor stores
 * each argument once, often under a property with a different name. The short constructor fills
 * every URL not passed in with shared fixed values, then delegates to the full one. All properties
 * are get-only, so a Region never changes after construction; only LocalizedRegionName is
 * computed, on each read.
 */
using System;
using System.Collections;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Common.Entity
{
    public class Region
    {
        /// <summary>
        /// Arguments are stored unchecked, so null values pass straight through. Several land under
        /// different names: Stage becomes Realm, Environment becomes EndpointRegion, SkylightUrl
        /// becomes MetricsEndpoint, and ConfigurationEndpoint becomes ClientServiceEndpoint.
        /// Likewise, the service-terms URL becomes BellatiaServiceTermsUrl and
        /// BrokerCustomizationsService becomes ClientCustomizationEndpoint.
        /// </summary>
        public Region(
            String Name,
            IpFallbackEndpoint BrokerService,
            IpFallbackEndpoint DrpService,
            string Stage,
            string Environment,
            string BrandingUrl,
            string WspUrl,
            IpFallbackEndpoint SkylightUrl,
            string InternetIndicatorUrl,
            string LoginPageCssUrl,
            string LegalTextViewerEndpoint,
            string ClientDownloadUrl,
            string ClientTermsAndConditionsUrl,
            IpFallbackEndpoint ConfigurationEndpoint,
            string HighDpiHelpUrl,
            string MarketplaceId,
            string CrashReportServiceEndpoint,
            string AwsServiceTermsUrl,
            string WspGAFlagUrl,
            string SetDcvHardwareAccelerationHelpLinkUrl,
            IpFallbackEndpoint BrokerCustomizationsService,
            string AutoLogUploadHelpUrl,
            bool LogUploadEnabledStatus)
        {
            this.Name = Name;
            this.WsBrokerEndpoint = BrokerService;
            this.DrpEndpoint = DrpService;
            this.EndpointRegion = Environment;
            this.Realm = Stage;
            this.CoBrandingCloudFrontEndpoint = BrandingUrl;
            this.WsPropertiesCloudFrontEndpoint = WspUrl;
            this.MetricsEndpoint = SkylightUrl;
            this.InternetIndicatorEndpoint = InternetIndicatorUrl;
            this.LoginPageCssEndpoint = LoginPageCssUrl;
            this.LegalTextViewerEndpoint = LegalTextViewerEndpoint;
            this.ClientDownloadEndpoint = ClientDownloadUrl;
            this.ClientTermsAndConditionsEndpoint = ClientTermsAndConditionsUrl;
            this.ClientServiceEndpoint = ConfigurationEndpoint;
            this.HighDpiHelpUrl = HighDpiHelpUrl;
            this.MarketplaceId = MarketplaceId;
            this.CrashReportServiceEndpoint = CrashReportServiceEndpoint;
            this.BellatiaServiceTermsUrl = AwsServiceTermsUrl;
            this.WspGAFlagUrl = WspGAFlagUrl;
            this.HardwareAccelerationHelpUrl = SetDcvHardwareAccelerationHelpLinkUrl;
            this.ClientCustomizationEndpoint = BrokerCustomizationsService;
            this.LogUploaderHelpUrl = AutoLogUploadHelpUrl;
            this.IsLogUploadEnabled = LogUploadEnabledStatus;
        }

        /// <summary>
        /// Short form for regions using the shared default URLs; InternetIndicatorUrl (the configuration endpoint) becomes
        /// ClientServiceEndpoint.
        /// </summary>
        public Region(
           string Name,
           IpFallbackEndpoint BrokerService,
           IpFallbackEndpoint DrpService,
           string Stage,
           string Environment,
           IpFallbackEndpoint SkylightUrl,
           IpFallbackEndpoint InternetIndicatorUrl,
           string MarketplaceId,
           IpFallbackEndpoint clientCustomizationEndpoint,
           bool isLogUploadEnabled)
            : this(
                  Name,
                  BrokerService,
                  DrpService,
                  Stage,
                  Environment,
                  "https://cobranding.cdn.example/",  // coBrandingCloudFrontEndpoint
                  "https://properties.cdn.example/", // wsPropertiesCloudFrontEndpoint
                  SkylightUrl,
                  "https://connectivity.clients.example/", // internetIndicatorEndpoint
                  "https://legal.cdn.example/workspaces_v3.css", // loginPageCssEndpoint
                  "https://legal.cdn.example/", // legalTextViewerEndpoint
                  "https://clients.example", // clientDownloadEndpoint
                  "https://clients.example/app-terms.html", // clientTermsAndConditionsEndpoint
                  InternetIndicatorUrl,
                  "https://docs.example/workspaces/latest/userguide/high_dpi_support.html", // highDpiHelpUrl
                  MarketplaceId,
                  "https://crashreports.example", // crashReportServiceEndpoint
                  "https://terms.example/service-terms/", // bellatiaServiceTermsUrl
                  "https://properties.cdn.example/prod/WspGA", // WspGAFlagUrl
                  "https://docs.example/workspaces/latest/userguide/workspaces-windows-client.html", // Hardware acceleration Help URL
                  clientCustomizationEndpoint,
                  "https://docs.example/workspaces/latest/userguide/workspaces-windows-client.html", // logUploaderHelpUrl
                  isLogUploadEnabled)
        {
        }

        public string Name { get; }

        public IpFallbackEndpoint WsBrokerEndpoint { get; }

        public IpFallbackEndpoint DrpEndpoint { get; }

        /// <summary>
        /// Holds the constructor's Stage argument.
        /// </summary>
        public string Realm { get; }

        /// <summary>
        /// Holds the constructor's Environment argument; LocalizedRegionName builds its lookup key
        /// from it.
        /// </summary>
        public string EndpointRegion { get; }

        public string CoBrandingCloudFrontEndpoint { get; }

        public string WsPropertiesCloudFrontEndpoint { get; }

        /// <summary>
        /// Filled from the SkylightUrl argument.
        /// </summary>
        public IpFallbackEndpoint MetricsEndpoint { get; }

        /// <summary>
        /// Typed IpFallbackEndpoint, while InternetIndicatorEndpoint below is a plain string; the
        /// two come from different constructor arguments.
        /// </summary>
        public IpFallbackEndpoint ClientServiceEndpoint { get; }

        public string InternetIndicatorEndpoint { get; }

        public string LoginPageCssEndpoint { get; }

        public string LegalTextViewerEndpoint { get; }

        public string ClientDownloadEndpoint { get; }

        public string ClientTermsAndConditionsEndpoint { get; }

        public string HighDpiHelpUrl { get; }

        public string HardwareAccelerationHelpUrl { get; }

        public string MarketplaceId { get; }

        public string CrashReportServiceEndpoint { get; }

        /// <summary>
        /// Filled from the constructor's service-terms URL argument.
        /// </summary>
        public string BellatiaServiceTermsUrl { get; }

        public string WspGAFlagUrl { get; }

        public IpFallbackEndpoint ClientCustomizationEndpoint { get; }

        public string LogUploaderHelpUrl { get; }

        public bool IsLogUploadEnabled { get; }

        /// <summary>
        /// Computed on every read: the key is "REGION_NAME_" plus the upper-cased EndpointRegion,
        /// so "pdt" looks up "REGION_NAME_PDT". A null or empty lookup result falls back to
        /// REGION_NAME_UNKNOWN. EndpointRegion must not be null, since ToUpperInvariant would
        /// throw.
        /// </summary>
        public string LocalizedRegionName
        {
            get
            {
                string localizedRegionName = LocalizedStrings.GetString("REGION_NAME_" + EndpointRegion.ToUpperInvariant());
                return !string.IsNullOrEmpty(localizedRegionName) ? localizedRegionName : LocalizedStrings.REGION_NAME_UNKNOWN;
            }
        }

        /// <summary>
        /// Returns true if the region name is for an air-gapped region.
        /// This method is used from the HID side where only the region name is available.
        /// </summary>
        /// <param name="regionName">Name of the region.</param>
        /// <returns>True if region is air-gapped, else false</returns>
        public static bool IsAirGapped(string regionName)
        {
            // The match is exact and case-sensitive against the two listed names, so a differently
            // cased name returns false. A null name also returns false, because the list holds no
            // null. The list is rebuilt on every call.
            ArrayList dcaRegionNames = new ArrayList() { "wsgammadca", "wsdca" };
            return dcaRegionNames.Contains(regionName);
        }

        /// <summary>
        /// Compares its argument case-sensitively with five fixed codes, so "DCA" returns false and
        /// only the exact lowercase codes return true.
        /// </summary>
        public static bool IsLegacyUpdateRegion(string endpointRegion)
        {
            // Null and empty input return false before any comparison.
            if (string.IsNullOrEmpty(endpointRegion))
            {
                return false;
            }

            // us-gov-west-1 is also in the LegacyUpdateRegion but it's regionEndpointName is "dca", so "dca" check would cover us-gov-west-1.
            return endpointRegion == "dca" ||
                endpointRegion == "apa" ||
                endpointRegion == "lck" ||
                endpointRegion == "pdt" ||
                endpointRegion == "osu";
        }
    }
}
