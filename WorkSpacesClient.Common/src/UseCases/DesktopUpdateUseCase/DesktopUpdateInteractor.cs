/*
 * Runs the periodic desktop update check. A timer started in the constructor fires every 30
 * minutes and, unless a streaming session is active, works out which feed to use and hands it to
 * the update gateway. The check stops early when updates are disabled by an external setting, on
 * thin clients, or when no registration or region is saved. It probes the organisation's custom
 * feed first and falls back to the region's default feed only when the probe reports that the
 * custom feed does not exist. State manager events toggle the flag that gates the timer.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Timers;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{

    public class DesktopUpdateInteractor : IDesktopUpdateInteractor
    {
        private IDesktopUpdateGateway _updateGateway;
        private ISettingsInteractor _settingsInteractor;
        private IDevice _device;
        /// <summary>
        /// Gates only timer-driven checks; a direct call to CheckForUpdates ignores it.
        /// </summary>
        private bool _shouldCheckUpdate;
        private Timer _updateTimer;
        private IStateManager _stateManager;
        private const int _updateCheckInterval = 1800000;//30 mins
        private Dictionary<WorkspaceAppState, bool> _workspaceAppStates;
        private readonly IThinClient _thinClient;

        public DesktopUpdateInteractor(IDesktopUpdateGateway updateGateway,
                                        ISettingsInteractor settingsInteractor,
                                        IStateManager stateManager,
                                        IDevice device,
                                        IThinClient thinClient)
        {
            _updateGateway = updateGateway;
            _settingsInteractor = settingsInteractor;
            _device = device;
            _thinClient = thinClient;
            _shouldCheckUpdate = true;
            _updateTimer = new Timer();
            _updateTimer.Interval = _updateCheckInterval;
            _updateTimer.Elapsed += Timer_Elapsed;
            // AutoReset makes the timer fire again and again, every 1,800,000 ms (30 minutes), for
            // the life of the instance.
            _updateTimer.AutoReset = true;
            _updateTimer.Start();
            _stateManager = stateManager;
            _stateManager.StateChanged += StateChanged;
            // StateChanged reads this dictionary, obtained once here, rather than the event
            // arguments.
            _workspaceAppStates = _stateManager.WorkspaceAppStates;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_shouldCheckUpdate)
            {
                CheckForUpdates();
            }
        }
        /// <summary>
        /// This is async void, so callers cannot await it. Every failure, including one from the
        /// awaited probe, is caught and logged below, so none escapes onto the timer's thread.
        /// </summary>
        public async void CheckForUpdates()
        {
            try
            {
                if (_updateGateway.IsUpdateDisabledExternally())
                {
                    Log.Info("Automatic updates are disabled by external setting.");
                    return;
                }

                if (_thinClient.IsThinClient())
                {
                    Log.Info("Automatic updates are disabled on thin clients.");
                    return;
                }

                var currentRegistration = _settingsInteractor.GetCurrentRegistration();
                var currentRegion = _settingsInteractor.GetCurrentRegion();
                if (currentRegistration != null && currentRegion != null)
                {
                    var orgName = currentRegistration.OrgName;
                    var updateURL = _device.GetCustomUpdateUrl(currentRegion);
                    var realm = currentRegion.Realm;
                    // A region realm of "test" is replaced by "integ" for both the probe and the
                    // feed URL.
                    realm = realm == "test" ? "integ" : realm;
                    var overrideStatus = await _updateGateway.CheckIfCustomUpdateURLExists(updateURL, realm, currentRegion.EndpointRegion, orgName).ConfigureAwait(false);
                    // Unknown covers missing inputs, network errors and unexpected HTTP statuses;
                    // in each case the feed is left as it was.
                    if (overrideStatus == Constants.Constants.CustomOverride.OverideStatus.Unknown)
                    {
                        return;
                    }

                    // Only a confirmed absence falls back to the default URL; when the custom feed
                    // exists its endpoint is kept and the organisation's feed is used.
                    if (overrideStatus == Constants.Constants.CustomOverride.OverideStatus.OverrideDoesNotExists)
                    {
                        updateURL = _device.GetUpdateUrl(currentRegion);
                    }
                    RefreshUpdateURL(updateURL, realm, currentRegion.EndpointRegion, overrideStatus == Constants.Constants.CustomOverride.OverideStatus.OverrideExists ? orgName : null);
                }
            }
            catch (Exception e)
            {
                Log.Error($"An exception was raised while checking for updates due to {e}");
            }
        }
        private void RefreshUpdateURL(string feedEndpoint, string realm, string endPointRegion, string orgName)
        {
            _updateGateway.RefreshFeedURL(feedEndpoint, realm, endPointRegion, orgName);
        }

        public void StateChanged(object sender, StateManagerArgs args)
        {
            // Events without state information leave the flag as it is.
            if (args == null || args.CurrentStates == null)
            {
                return;
            }

            // The dictionary must hold a Streaming entry, or the indexer throws
            // KeyNotFoundException. While streaming, timer checks are skipped until a later event
            // clears the flag.
            if (_workspaceAppStates[WorkspaceAppState.Streaming])
            {
                _shouldCheckUpdate = false;
                return;
            }
            _shouldCheckUpdate = true;

        }
    }
}
