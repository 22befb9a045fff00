/*
 * Builds update feed URLs and passes them to the update worker, which performs the actual update
 * check. A feed URL is assembled from an endpoint, a realm, a region and the lowercased device
 * platform. The default feed takes its file name from the info worker, while a per-organisation
 * custom feed always ends in a fixed appcast file. Callers first probe the custom feed through
 * CheckIfCustomUpdateURLExists, which asks the network worker, and then call RefreshFeedURL,
 * passing the organisation name only when that feed exists. The external setting that disables
 * updates is read through the settings interactor.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    public class DesktopUpdateGateway : IDesktopUpdateGateway
    {
        private IDesktopUpdateWorker _updateWorker;
        private IDesktopUpdateNetworkWorker _updateNetworkWorker;
        private IDesktopUpdateInfoWorker _updateInfoWorker;
        private IDevice _device;
        /// <summary>
        /// Used only for the custom feed; the default feed asks the info worker for its file name,
        /// by region.
        /// </summary>
        private const string _customAppCastFileName = "WorkSpacesAppCast.xml";
        private readonly IExternalSettingsInteractor _externalSettings;

        public DesktopUpdateGateway(IDesktopUpdateWorker updateWorker, IDesktopUpdateNetworkWorker desktopUpdateNetworkWorker, IDesktopUpdateInfoWorker desktopUpdateInfoWorker, IDevice deviceInfo, IExternalSettingsInteractor externalSettings)
        {
            _updateWorker = updateWorker;
            _updateNetworkWorker = desktopUpdateNetworkWorker;
            _updateInfoWorker = desktopUpdateInfoWorker;
            _device = deviceInfo;
            _externalSettings = externalSettings;
        }
        public void CheckForUpdates()
        {
            _updateWorker.CheckForUpdates();
        }

        /// <summary>
        /// Any null part leaves the current feed URL unchanged. With an orgName the feed is the
        /// custom one that CheckIfCustomUpdateURLExists checks.
        /// </summary>
        public void RefreshFeedURL(string feedEndpoint, string realm, string endPointRegion, string orgName = null)
        {
            if (feedEndpoint == null || realm == null || endPointRegion == null)
            {
                return;
            }

            // The default feed puts no separator after feedEndpoint, so that endpoint needs a
            // trailing slash: endpoint "E/", realm "prod", region "r1" and platform "Windows" give
            // "E/prod/r1/windows/" followed by the info worker's file name.
            var updateUrl = orgName != null
                ? CustomFeedURL(feedEndpoint, realm, endPointRegion, orgName)
                : feedEndpoint + realm + "/" + endPointRegion + "/" + _device.Platform.ToLowerInvariant() + "/" + _updateInfoWorker.GetAppcastFileName(endPointRegion);
            Log.Debug("Setting the Update FeedURL URL to {0}", updateUrl);
            _updateWorker.RefreshFeedURL(updateUrl);
        }

        public async Task<Constants.Constants.CustomOverride.OverideStatus> CheckIfCustomUpdateURLExists(string customUpdateEndpoint, string realm, string endPointRegion, string orgName)
        {
            var overideStatus = Constants.Constants.CustomOverride.OverideStatus.Unknown;

            // If any part is null, this returns Unknown without a network request, and both
            // interactors then stop without changing the feed.
            if (customUpdateEndpoint == null || orgName == null || realm == null || endPointRegion == null)
            {
                return overideStatus;
            }

            var customUpdateURL = CustomFeedURL(customUpdateEndpoint, realm, endPointRegion, orgName);
            overideStatus = await _updateNetworkWorker.CheckIfUpdateURLExists(customUpdateURL).ConfigureAwait(false);
            Log.Debug("Check for Custom update URL {0} returned {1}", customUpdateURL, overideStatus.ToString());
            return overideStatus;
        }

        // Unlike the default feed, a "/" is added after the endpoint, so this endpoint must not end
        // with one.
        private string CustomFeedURL(string customUpdateEndpoint, string realm, string endPointRegion, string orgName)
        {
            return customUpdateEndpoint + "/" + realm + "/" + endPointRegion + "/" + orgName + "/" + _device.Platform.ToLowerInvariant() + "/" + _customAppCastFileName;
        }

        public bool IsUpdateDisabledExternally()
        {
            return _externalSettings.IsUpdateDisabled();
        }
    }
}
