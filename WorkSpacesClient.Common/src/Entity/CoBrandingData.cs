/*
 * Works out where an organization's co-branding asset JSON lives, both remotely and on disk. It
 * decides whether the local copy must be downloaded again, and maps downloaded JSON to this
 * device's platform assets. The constructor calls Load, which reads the current region and
 * registration through the settings interactor. If the region or registration is missing, or the
 * org name is blank, every path is null and IsValid is false. Load can be called again to
 * recompute the paths. ShouldRefresh compares the local file with download header values.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using System.IO;

namespace WorkSpacesClient.Common.Entity
{
    public class CoBrandingData
    {
        public Uri RemoteJsonUrl { get; private set; }
        public string RemoteBucket { get; private set; }
        public string LocalJsonFolder { get; private set; }
        public string LocalJsonPath { get; private set; }
        /// <summary>
        /// True only when Load found a region, a registration and a non-blank org name. The four
        /// path properties are non-null exactly when this is true.
        /// </summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// Appended directly to both the remote bucket and the local folder, which is why both
        /// builders end their result with a separator.
        /// </summary>
        public const string DefaultAssetJsonFile = "wsassets.json";
        private const string _enUsLocale = "en_US";
        private readonly ICoBrandingWorker _coBrandingWorker;
        private readonly IDevice _device;
        private readonly ISettingsInteractor _settingsInteractor;

        /// <summary>
        /// Pairs the region and org name that both path builders need, so the lookups and checks in
        /// GetRegistrationInfo run once per Load.
        /// </summary>
        private class RegistrationInfo
        {
            internal readonly Region Region;
            internal readonly string OrgName;

            internal RegistrationInfo(Region region, string orgName)
            {
                Region = region;
                OrgName = orgName;
            }
        }

        public CoBrandingData(ICoBrandingWorker coBrandingWorker, IDevice device, ISettingsInteractor settingsInteractor)
        {
            _coBrandingWorker = coBrandingWorker;
            _device = device;
            _settingsInteractor = settingsInteractor;
            Load();
        }

        public void Load()
        {
            var registrationInfo = GetRegistrationInfo();
            if (registrationInfo != null)
            {
                IsValid = true;
                RemoteBucket = GetRemoteCoBrandingBucket(registrationInfo);
                RemoteJsonUrl = new Uri(RemoteBucket + DefaultAssetJsonFile);
                LocalJsonFolder = GetLocalCoBrandingJsonFolder(registrationInfo);
                LocalJsonPath = LocalJsonFolder + DefaultAssetJsonFile;
            }
            else
            {
                IsValid = false;
                RemoteBucket = null;
                RemoteJsonUrl = null;
                LocalJsonFolder = null;
                LocalJsonPath = null;
            }
        }

        private string GetLocalCoBrandingJsonFolder(RegistrationInfo regInfo)
        {
            // Example: AppDataFolder D, realm "a.b", endpoint region "r1", org "org1" gives D +
            // "Assets/wsAssets-a_b-r1/org1/en_US/" where '/' is the platform separator. Dots in
            // the realm become underscores. No separator is inserted after AppDataFolder.
            var region = regInfo.Region;
            /*
             * <AppDataFolder>Assets/wsAssets-<realm>-<region>/<org>/<locale>/
             */
            return _device.AppDataFolder +
                   "Assets" + Path.DirectorySeparatorChar
                   + "wsAssets-"
                   + region.Realm.Replace(".", "_")
                   + "-"
                   + region.EndpointRegion
                   + Path.DirectorySeparatorChar
                   + regInfo.OrgName + Path.DirectorySeparatorChar
                   + _enUsLocale + Path.DirectorySeparatorChar;
        }

        private string GetRemoteCoBrandingBucket(RegistrationInfo regInfo)
        {
            var region = regInfo.Region;
            // Both comparisons ignore case, and only the gamma/pdx pair drops realm and region
            // from the path. Example: endpoint E, realm "prod", region "iad", org "org1" gives E +
            // "prod/iad/org1/en_US/". Realm "GAMMA" with region "PDX" gives E + "org1/en_US/". No
            // slash is inserted after E.
            if (!"gamma".Equals(region.Realm, StringComparison.InvariantCultureIgnoreCase) ||
                !"pdx".Equals(region.EndpointRegion, StringComparison.InvariantCultureIgnoreCase))
            {
                /*
                 * <CoBrandingCloudFrontEndpoint><realm>/<region>/<org>/<locale>/
                 */
                return region.CoBrandingCloudFrontEndpoint + region.Realm +
                       "/" + region.EndpointRegion + "/" + regInfo.OrgName + "/" + _enUsLocale +
                       "/";
            }
            else
            {
                /*
                 * Gamma/PDX case: <CoBrandingCloudFrontEndpoint><org>/<locale>/
                 */
                return region.CoBrandingCloudFrontEndpoint + regInfo.OrgName + "/" + _enUsLocale + "/";
            }
        }

        /// <summary>
        /// Logs an error and returns null at the first missing piece. The region is checked before
        /// the registration is read.
        /// </summary>
        private RegistrationInfo GetRegistrationInfo()
        {
            var region = _settingsInteractor.GetCurrentRegion();
            if (region == null)
            {
                Log.Error("Invalid region.");
                return null;
            }

            var registration = _settingsInteractor.GetCurrentRegistration();
            if (registration == null)
            {
                Log.Error("Invalid registration persistance DTO");
                return null;
            }

            var orgName = registration.OrgName;
            if (string.IsNullOrWhiteSpace(orgName))
            {
                Log.Error("Invalid org name");
                return null;
            }
            return new RegistrationInfo(region, orgName);
        }

        /// <summary>
        /// Returns false when Load left the paths null. Otherwise the checks run in order and the
        /// first match returns true: the local file is missing, the header's LastUpdated is later
        /// than the file's write time, or the file's MD5 differs case-insensitively from the ETag.
        /// </summary>
        public bool ShouldRefresh(FileDownloadHeaderResult headerResult)
        {
            if(LocalJsonPath == null)
            {
                Log.Error("Not refreshed locally due to invalid local json absolute path");
                return false;
            }
            if (!File.Exists(LocalJsonPath))
            {
                return true;
            }
            if (headerResult.LastUpdated.Value > LastModifiedTime)
            { 
               return true;
            }
            if (!_coBrandingWorker.ComputeMD5Hash(LocalJsonPath).Equals(headerResult.ETag, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the file's last write time, or DateTime.MinValue after logging when the path is
        /// null or the file is absent. With MinValue, any header time compares as newer.
        /// </summary>
        private DateTime LastModifiedTime
        {
            get
            {
                if(LocalJsonPath == null || !File.Exists(LocalJsonPath))
                {
                    Log.Error("Failed to get last modified time due to invalid local json absolute path " + LocalJsonPath);
                    return DateTime.MinValue;
                }
                return File.GetLastWriteTime(LocalJsonPath);
            }
        }

        public async Task<PlatformWsAssets> GetWsAssets(string jsonFile)
        {
            var platform = _device.PlatformForCoBranding;
            // Picks the Platforms entry keyed by this device's PlatformForCoBranding and maps only
            // that entry.
            return GetWsAssetsForPlatform(await _coBrandingWorker.GetWsAssetsDto(jsonFile), platform);
        }
        /// <summary>
        /// Builds a new configuration on every call. AutoMapper copies PlatformMetadata members
        /// onto PlatformWsAssets members of the same name.
        /// </summary>
        private IMapper CreateAutoMapper()
        {
            return new MapperConfiguration(
                cfg =>
                {
                    cfg.CreateMap<PlatformMetadata, PlatformWsAssets>();
                }
                ).CreateMapper();
        }

        private PlatformWsAssets GetWsAssetsForPlatform(WsAssets wsAssetsDto, string platform)
        {
            return CreateAutoMapper().Map<PlatformWsAssets>(wsAssetsDto.Platforms[platform]);
        }
    }
}
