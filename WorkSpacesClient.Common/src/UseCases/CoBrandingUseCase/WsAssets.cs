/*
 * Describes the shape of the co-branding JSON file: a top-level "platforms" object maps string
 * keys to per-platform metadata, using the hyphenated property names given in each attribute.
 * Every property uses Required.Default, so a missing key leaves the property null instead of
 * failing deserialization. Most entries are small objects pairing a value with a version string.
 */
namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class WsAssets
    {
        /// <summary>
        /// Dictionary keys are taken as they appear in the JSON; no key is required to be present.
        /// </summary>
        [JsonProperty(Required = Required.Default, PropertyName = "platforms")]
        public Dictionary<string, PlatformMetadata> Platforms { get; set; }
    }

    public class PlatformMetadata
    {
        /// <summary>
        /// The Filename inside this object is what CoBrandingGateway validates as a plain name and
        /// then downloads.
        /// </summary>
        [JsonProperty(Required = Required.Default, PropertyName = "workspaces-branded-logo-url")]
        public WorkspacesBrandedLogoUrl WorkSpaceBrandedUrl { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "support-link-url")]
        public SupportLinkUrl SupportLinkUrl { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "brand-name")]
        public BrandName BrandName { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "client-download-page-url")]
        public ClientDownloadPageUrl ClientDownloadPageUrl { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "legal-banner-description")]
        public BannerDescription BannerDescription { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "forgot-password-link")]
        public ForgotPassword ForgotPasswordLink { get; set; }

        /// <summary>
        /// The three IT-support values are plain strings in the JSON, not text/version objects, and
        /// are copied into the DTO unchanged.
        /// </summary>
        [JsonProperty(Required = Required.Default, PropertyName = "it-support-url")]
        public string ItSupportUrl { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "it-support-email-address")]
        public string ItSupportEmailAddress { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "it-support-phone-number")]
        public string ItSupportPhoneNumber { get; set; }
    }

    /// <summary>
    /// CoBrandingGateway reads only Filename from this object; Version is carried along but not
    /// consulted there.
    /// </summary>
    public class WorkspacesBrandedLogoUrl
    {
        public string Filename { get; set; }

        public string Version { get; set; }
    }

    public class WorkspacesLogoUrl
    {
        public string Filename { get; set; }

        public string Version { get; set; }
    }

    /// <summary>
    /// CoBrandingGateway copies only Text from this text/version pair; the same shape is shared by
    /// the brand name, download page, banner and forgot-password entries below.
    /// </summary>
    public class SupportLinkUrl
    {
        public string Text { get; set; }

        public string Version { get; set; }
    }

    public class BrandName
    {
        public string Text { get; set; }

        public string Version { get; set; }
    }

    public class ClientDownloadPageUrl
    {
        public string Text { get; set; }

        public string Version { get; set; }
    }

    public class BannerDescription
    {
        public string Text { get; set; }

        public string Version { get; set; }
    }

    public class ForgotPassword
    {
        public string Text { get; set; }

        public string Version { get; set; }
    }
}
