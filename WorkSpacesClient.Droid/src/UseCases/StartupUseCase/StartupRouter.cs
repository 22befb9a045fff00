/*
 * Sends the app from startup to its first screen and runs the work done once at launch. The
 * pre-session and registration screens receive the optional startup config on their presenter
 * through RouterService's setup callback. PerformStartupActions sets the metrics region and turns
 * logging on or off from an external setting. It then emits a launch metric and wires the menu
 * presenter to its interactor and Android output before starting menu rendering. Finally it starts
 * the health check.
 */
using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Droid.Util;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.Droid.UseCases.StartupUseCase
{
    public class StartupRouter : IStartupRouter
    {
        private readonly RouterService _routerService;
        private readonly ISessionManager _sessionManager;
        private readonly IMenuPresenterInput _menuPresenter;
        private readonly MenuInteractor _menuInteractor;
        private readonly IMenuPresenterOutput _droidMenu;
        private readonly IHealthCheckInteractor _healthCheckInteractor;
        private readonly IExternalSettingsGateway _externalSettingsGateway;

        public StartupRouter(RouterService routerService,
                             ISessionManager sessionManager,
                             IMenuPresenterInput menuPresenter,
                             MenuInteractor menuInteractor,
                             IMenuPresenterOutput droidMenu,
                             IHealthCheckInteractor healthCheckInteractor,
                             IExternalSettingsGateway externalSettingsGateway)
        {
            _routerService = routerService;
            _sessionManager = sessionManager;
            _menuPresenter = menuPresenter;
            _menuInteractor = menuInteractor;
            _droidMenu = droidMenu;
            _healthCheckInteractor = healthCheckInteractor;
            _externalSettingsGateway = externalSettingsGateway;
        }

        public void NavigateToBeginPreSessionUseCase(StartUpConfigDto dto = null)
        {
            // A null dto is still assigned, replacing whatever StartUpConfigDto the presenter
            // held; registration below behaves the same way.
            _routerService.NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>
                ((vc, p) =>
                 {
                     p.StartUpConfigDto = dto;
                 });
        }

        public void NavigateToHighlanderHomerunConnection(HomerunConfig dto)
        {
            throw new NotImplementedException();
        }

        public void NavigateToRegisterUseCase(StartUpConfigDto dto = null)
        {
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>
                 ((vc, p) =>
                 {
                     p.StartUpConfigDto = dto;
                 });
        }

        public void PerformStartupActions(StartUpConfigDto dto = null)
        {
            // The metrics region comes from the current session's registration code; a missing
            // session manager, session, code or region falls back to Gamma, so with no session yet
            // the region is Gamma.
            var defaultRegion = Regions.Gamma;
            Metric.Region = _sessionManager?.CurrentSession?.RegistrationCode?.Region ?? defaultRegion;
            // Reads a boolean from the WorkSpacesClient external settings namespace to decide
            // whether logging is enabled; logging is configured before the launch metric is
            // emitted.
            var enableLogging = _externalSettingsGateway.ReadExternalSetting<bool>(ExternalSettingsNamespace.WorkSpacesClient, DroidExternalSettingsGateway.L3_LOGGING_KEY);
            LoggingUtils.SetupLogging(enableLogging);
            // One launch event is counted each time this runs.
            Metric.Emit(Operation.Application, MetricName.Launch, 1);

            ((MenuPresenter) _menuPresenter).SetMenuInteractor(_menuInteractor);
            ((MenuPresenter) _menuPresenter).SetPresenterOutput(_droidMenu);
            // The two lines above cast the injected presenter to the concrete MenuPresenter, so
            // any other implementation throws InvalidCastException; the interactor and output are
            // both set before rendering starts.
            _menuPresenter.InitMenuRendering();

            // The health check starts last, after logging and the menu have been set up.
            _healthCheckInteractor.Start();
        }

        void IStartupRouter.NavigateToBeginAuthenticatorUseCase(StartUpConfigDto dto)
        {

        }

        public void NavigateToHighlanderTripleStreaming()
        {
            throw new NotImplementedException("Login mode of Triple is not supported on this platform");
        }
    }
}
