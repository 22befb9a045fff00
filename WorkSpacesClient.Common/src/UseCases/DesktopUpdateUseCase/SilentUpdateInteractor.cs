/*
 * Performs a single, awaitable update check that resolves the feed URL from the saved user
 * settings and hands it to the update gateway. The region comes from the saved registration's
 * region code and falls back to the "WSpdx" entry of Regions.All when none is saved. The check
 * returns early when updates are disabled externally or on thin clients, and reports some of these
 * outcomes, and any error, as metrics. With a saved registration it probes the organisation's
 * custom feed and chooses between that feed and the default one. Without a registration it points
 * the gateway straight at the region's default feed.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    public class SilentUpdateInteractor : ISilentUpdateInteractor
    {
        private readonly IDesktopUpdateGateway _updateGateway;
        private readonly ISettingPersistenceGateway<UserSettingsPersistenceEntity> _userSettingGateway;
        private readonly IDevice _device;
        private readonly IThinClient _thinClient;

        public SilentUpdateInteractor(IDesktopUpdateGateway updateGateway,
                                      ISettingPersistenceGateway<UserSettingsPersistenceEntity> userSettingGateway,
                                      IDevice device,
                                      IThinClient thinClient)
        {
            _updateGateway = updateGateway;
            _userSettingGateway = userSettingGateway;
            _device = device;
            _thinClient = thinClient;
        }

        public async Task CheckForUpdates()
        {
            try
            {
                Log.Info("Beginning check for updates.");
                Region region = GetCurrentRegion() ?? Regions.All["WSpdx"];
                Log.Info("Region = " + region.Name);
                // Metric.Region is set before any of the early returns below, so it is updated
                // even when no check is made.
                Metric.Region = region;

                var updateDisabled = _updateGateway.IsUpdateDisabledExternally();
                if (updateDisabled)
                {
                    Metric.Emit(Operation.CheckForUpdates, MetricName.UpdateDisabledExternally);
                    Log.Info("Automatic updates are disabled by external setting.");
                    return;
                }

                if (_thinClient.IsThinClient())
                {
                    Log.Info("Automatic updates are disabled on thin clients.");
                    return;
                }

                var currentRegistration = GetCurrentRegistration();

                if (currentRegistration != null && region != null)
                {
                    var orgName = currentRegistration.OrgName;
                    var updateURL = _device.GetCustomUpdateUrl(region);
                    var realm = region.Realm;
                    // As in DesktopUpdateInteractor, a realm of "test" becomes "integ" for the
                    // custom probe and the feed.
                    realm = realm == "test" ? "integ" : realm;
                    var overrideStatus = await _updateGateway.CheckIfCustomUpdateURLExists(updateURL, realm, region.EndpointRegion, orgName).ConfigureAwait(false);
                    // Unknown leaves the feed unchanged and emits a metric, so an unreachable
                    // custom feed does not switch the client to the default feed.
                    if (overrideStatus == Constants.Constants.CustomOverride.OverideStatus.Unknown)
                    {
                        Metric.Emit(Operation.CheckForUpdates, MetricName.CustomOverrideStatusUnknown);
                        return;
                    }

                    if (overrideStatus == Constants.Constants.CustomOverride.OverideStatus.OverrideDoesNotExists)
                    {
                        Log.Info("Custom OverrideDoesNotExists");
                        updateURL = _device.GetUpdateUrl(region);
                    }
                    // The organisation name is passed only when the custom feed exists, which
                    // makes the gateway build the custom URL; otherwise the gateway builds the
                    // default URL from the region's update URL.
                    _updateGateway.RefreshFeedURL(updateURL, realm, region.EndpointRegion, overrideStatus == Constants.Constants.CustomOverride.OverideStatus.OverrideExists ? orgName : null);
                }
                else
                {
                    // Without a registration, no custom feed is probed and the region's realm is
                    // used as saved, with no "test" to "integ" replacement.
                    var updateURL = _device.GetUpdateUrl(region);
                    _updateGateway.RefreshFeedURL(updateURL, region.Realm, region.EndpointRegion);
                }
            }
            catch (System.Exception ex)
            {
                Metric.Emit(Operation.CheckForUpdates, MetricName.CheckForUpdatesError);
                Log.Error($"An exception was raised while checking for updates due to {ex}");
            }
        }

        private RegistrationPersistenceDto GetCurrentRegistration()
        {
            // Null-conditional access returns null when no settings or no current registration are
            // saved.
            return _userSettingGateway.GetSettings()?.CurrentRegistration?.GetRegistationPersistenceDto();
        }

        private Region GetCurrentRegion()
        {
            Region region = null;
            var registration = GetCurrentRegistration();
            // A registration without a region code yields null, which CheckForUpdates replaces
            // with the fallback region.
            if (registration != null && registration.RegionCode != null)
            {
                region = Regions.All[registration.RegionCode];
            }
            return region;
        }
    }
}
