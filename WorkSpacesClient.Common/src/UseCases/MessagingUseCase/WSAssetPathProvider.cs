/*
 * Builds the locations of messaging assets from registration info: a CSS endpoint, a local JSON
 * cache folder under the app data folder, and a remote bucket base. Each method handles only
 * WSAssetTypes.Messaging and throws ArgumentException for any other type. The paths depend on the
 * region's realm and endpoint region, with separate layouts for the gamma realm.
 */
using System;
using System.IO;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Storage;

namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    public class WSAssetPathProvider
    {
        private readonly IDevice _device;

        private const string _enUsLocale = "en_US";
        private const string _messaging = "messaging";

        public WSAssetPathProvider(IDevice device)
        {
            _device = device;
        }

        public string GetCssEndpoint(RegistrationInfo regInfo, WSAssetTypes wsAssetType)
        {
            var region = regInfo.Region;
            switch (wsAssetType)
            {
                case WSAssetTypes.Messaging:
                    string endpoint;
                    // Compared ignoring case. The gamma realm uses a fixed folder under the
                    // co-branding endpoint, ending with a separator; other realms reuse the legal
                    // text viewer endpoint as it is.
                    if ("gamma".Equals(region.Realm, StringComparison.InvariantCultureIgnoreCase))
                    {
                        endpoint = Path.Combine(region.CoBrandingCloudFrontEndpoint, "wsclients-gamma-css") + Path.DirectorySeparatorChar;
                    }
                    else
                    {
                        endpoint = region.LegalTextViewerEndpoint;
                    }
                    return endpoint;
                default:
                    throw new ArgumentException("Not valid asset type");
            }
        }

        public string GetLocalMessagingJsonFolder(RegistrationInfo regInfo, WSAssetTypes wsAssetType)
        {
            var region = regInfo?.Region;
            switch (wsAssetType)
            {
                case WSAssetTypes.Messaging:
                    // "Assets" is appended to AppDataFolder without a separator, so that folder is
                    // expected to end with one. Example: realm "a.b", endpoint region "r" and org
                    // "org" give Assets/messaging/wsAssets-a_b-r/org/en_US. A null OrgName becomes
                    // an empty segment.
                    return Path.Combine(_device.AppDataFolder+ @"Assets", _messaging, "wsAssets-" + (region.Realm.Replace('.', '_')) + "-" + region.EndpointRegion, regInfo.OrgName ?? "", _enUsLocale);
                default:
                    throw new ArgumentException("Not valid asset type");
            }
        }

        public string GetRemoteMessagingBucket(RegistrationInfo regInfo, WSAssetTypes wsAssetType)
        {
            var region = regInfo?.Region;
            switch (wsAssetType)
            {
                case WSAssetTypes.Messaging:
                    // Only the gamma realm combined with the "pdx" endpoint region, both ignoring
                    // case, uses the org-first layout ending with a separator. Every other pair
                    // uses messaging/realm/region/org/en_US.
                    if("gamma".Equals(region.Realm, StringComparison.InvariantCultureIgnoreCase)
                        && "pdx".Equals(region.EndpointRegion, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // OrgName is not replaced with an empty string here, and Path.Combine
                        // throws on a null segment, so this branch needs a non-null org name.
                        return Path.Combine(region.CoBrandingCloudFrontEndpoint, regInfo.OrgName, _messaging) + Path.DirectorySeparatorChar;
                    }
                    else
                    {
                        return Path.Combine(region.CoBrandingCloudFrontEndpoint, _messaging, region.Realm, region.EndpointRegion, regInfo.OrgName ?? "", _enUsLocale);
                    }
                default:
                    throw new ArgumentException("Not valid asset type");
            }
        }

    }
}
