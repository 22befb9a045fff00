/*
 * Configuration request naming a localizer version and the locales to fetch, plus the base fields.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class LocalizationRequest : RemoteConfigurationRequest
    {
        public string LocalizerVersion { get; set; }
        public IEnumerable<string> Locales { get; set; }
    }
}
