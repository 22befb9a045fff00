/*
 * Drives application launch. StartApplication stores startup settings, runs the one-time startup
 * actions, then routes to the first screen chosen from the startup DTO. Navigation and startup
 * side effects are delegated to the router and the startup rules to StartupInteractor. The Init
 * flag in the state manager stops startup actions from repeating. It also exposes the current
 * region's marketplace and endpoint identifiers.
 */
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.StartupUseCase
{
    public class StartupPresenter
    {
        private readonly StartupInteractor _startupInteractor;
        private readonly IStartupRouter _router;
        private IStateManager _stateManager;
        private readonly IInstanceSettingsInteractor _instanceSettingsInteractor;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IDevice _device;
        private readonly CliGateway _cliGateway;

        public StartupPresenter(StartupInteractor startupInteractor,
                                IStartupRouter router, IStateManager stateManager,
                                IInstanceSettingsInteractor instanceSettingsInteractor,
                                ISettingsInteractor settingsInteractor,
                                IDevice device,
                                CliGateway cliGateway)
        {
            _startupInteractor = startupInteractor;
            _router = router;
            _stateManager = stateManager;
            _instanceSettingsInteractor = instanceSettingsInteractor;
            _settingsInteractor = settingsInteractor;
            _device = device;
            _cliGateway = cliGateway;
        }

        /// <summary>
        /// Settings go first, so the instance login mode and any command-line proxy are stored
        /// before startup actions and navigation run.
        /// </summary>
        public void StartApplication(StartUpConfigDto startUpConfigDto)
        {
            PersistStartupSettings(startUpConfigDto);
            PerformStartupActions(startUpConfigDto);
            Navigate(startUpConfigDto);
        }

        /// <summary>
        /// Runs only while Init is not yet true. The router's startup actions go before the
        /// interactor's, and Init is set last, so any later call does nothing.
        /// </summary>
        public void PerformStartupActions(StartUpConfigDto dto = null)
        {
            if (_startupInteractor.CanPerformStartupActions())
            {
                _router.PerformStartupActions(dto);
                _startupInteractor.PerformStartupActions();

                Log.Warning("Local OS: " + _device.HostOS + " , Version: " + _device.HostOSVersion);

                _stateManager.UpdateState(WorkspaceAppState.Init, true);
            }
        }

        /// <summary>
        /// Precedence is Homerun, then Triple, then registration, otherwise pre-session. A null DTO
        /// skips the first two checks and is judged by ShouldNavigateToRegistrationUseCase.
        /// </summary>
        public void Navigate(StartUpConfigDto startUpConfigDto)
        {
            if (startUpConfigDto != null && startUpConfigDto.LoginMode == LoginMode.Homerun)
            {
                // The cast yields null when the DTO is in Homerun mode but is not a HomerunConfig.
                _router.NavigateToHighlanderHomerunConnection(startUpConfigDto as HomerunConfig);
            }
            else if (startUpConfigDto != null && startUpConfigDto.LoginMode == LoginMode.Triple)
            {
                _router.NavigateToHighlanderTripleStreaming();
            }
            else if (_startupInteractor.ShouldNavigateToRegistrationUseCase(startUpConfigDto))
            {
                _router.NavigateToRegisterUseCase(startUpConfigDto);
            }
            else
            {
                _router.NavigateToBeginPreSessionUseCase(startUpConfigDto);
            }
        }

        /// <summary>
        /// Returns null if the settings interactor or its current region is null; the same holds
        /// for GetCurrentRegion.
        /// </summary>
        public string GetCurrentMarketplaceId()
        {
            return _settingsInteractor?.GetCurrentRegion()?.MarketplaceId;
        }
        public string GetCurrentRegion()
        {
            return _settingsInteractor?.GetCurrentRegion()?.EndpointRegion;
        }

        /// <summary>
        /// Records the login mode, using Register when the DTO is null, and applies any proxy given
        /// on the command line. Settings are saved only when such a proxy was given.
        /// </summary>
        private void PersistStartupSettings(StartUpConfigDto startUpConfigDto)
        {
            bool settingPersisted = false;
            _instanceSettingsInteractor.LoginMode = startUpConfigDto?.LoginMode ?? LoginMode.Register;
            var settings = _settingsInteractor.GetUserSettings();
            if (_cliGateway.ProxyType.HasValue)
            {
                settingPersisted = true;
                settings.ProxyType = _cliGateway.ProxyType.Value;
                Log.Info($"[CLI] Setting proxy to {settings.ProxyType}");
                // Only a custom proxy also takes the server and port from the command line; other
                // proxy types keep the stored address and port.
                if (settings.ProxyType == CommonGateways.HttpClientWorker.ProxyType.CustomProxy)
                {
                    settings.ProxyAddress = _cliGateway.ProxyServer;
                    settings.ProxyPort = _cliGateway.ProxyPort;
                    Log.Info("[CLI] Setting custom proxy server:port to " + settings.ProxyAddress + ":" + settings.ProxyPort);
                }
            }
            if (settingPersisted)
            {
                // As all CLI based startup options are not meant to be stored in settings
                // so persisting it to base settingsInteractor.
                _settingsInteractor.SaveSettings(settings);
            }
        }
    }
}
