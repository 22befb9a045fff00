/*
 * Configuration reply with a localization version number and the per-locale assets it includes.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class LocalizationResponse : RemoteConfigurationResponse
    {
        public float Version { get; set; }
        public List<LanguageAsset> Assets { get; set; }
    }
}
