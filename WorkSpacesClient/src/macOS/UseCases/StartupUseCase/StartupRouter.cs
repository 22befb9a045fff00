/*
 * Carries out the startup flow's routing and startup work on macOS. Navigation methods ask the
 * shared router service for a controller and presenter pair, and pass the startup config object to
 * the new presenter through the setup callback. PerformStartupActions records the region for
 * metrics, emits the GPU capability metric, and wires the menu presenter to its interactor and
 * output before rendering the menu. It then starts the health check. The Highlander streaming
 * route builds a session through the session factory instead of showing a screen.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.macOS.InSession;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.macOS.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.macOS.Util;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.macOS.UseCases.StartupUseCase
{
    public class StartupRouter : IStartupRouter
    {
        private readonly RouterService _routerService;
        private readonly IMenuPresenterInput _menuPresenter;
        private readonly MenuInteractor _menuInteractor;
        private readonly IMenuPresenterOutput _workSpacesMenu;
        private readonly IDevice _device;
        private readonly IHealthCheckInteractor _healthCheckInteractor;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly MacSessionFactory _macSessionFactory;

        public StartupRouter(
            RouterService routerService,
            IMenuPresenterInput menuPresenter,
            MenuInteractor menuInteractor,
            IMenuPresenterOutput workSpacesMenu,
            IDevice device,
            IHealthCheckInteractor healthCheckInteractor,
            ISettingsInteractor settingsInteractor,
            MacSessionFactory macSessionFactory)
        {
            _routerService = routerService;
            _menuPresenter = menuPresenter;
            _menuInteractor = menuInteractor;
            _workSpacesMenu = workSpacesMenu;
            _device = device;
            _healthCheckInteractor = healthCheckInteractor;
            _settingsInteractor = settingsInteractor;
            _macSessionFactory = macSessionFactory;
        }

        /// <summary>
        /// A null dto is passed on unchanged, so the presenter then receives no startup config.
        /// </summary>
        public void NavigateToBeginPreSessionUseCase(StartUpConfigDto dto = null)
        {
            _routerService
                .NavigateTo<BeginPreSessionViewController, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                    (vc, p) =>
                    {
                        // Runs inside the router's setup callback, giving the presenter its config
                        // as the route is built.
                        p.StartUpConfigDto = dto;
                    }
                );
        }

        /// <summary>
        /// Follows the same pattern as the pre-session route: the presenter receives the dto
        /// through the setup callback.
        /// </summary>
        public void NavigateToRegisterUseCase(StartUpConfigDto dto = null)
        {
            _routerService
                .NavigateTo<RegistrationViewController, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>(
                    (vc, p) =>
                    {
                        p.StartUpConfigDto = dto;
                    }
                );
        }

        public void PerformStartupActions(StartUpConfigDto dto = null)
        {
            // MENU
            var region = _settingsInteractor?.GetCurrentRegion() ?? Regions.DefaultRegion;
            // Falls back to the default region when there is no settings interactor or it returns
            // null. The region is stored on Metric before the emit below, so that metric carries
            // it.
            Metric.Region = region;
            // Emits a count of 1, with the device's GPU capability string as the MetricName
            // dimension.
            Metric.Emit(Operation.ClientState, MetricName.GPUCapability, 1,
                new KeyValuePair<Dimension, string>(Dimension.MetricName, DeviceCapabilityUtils.GPUCapability));
            ((MenuPresenter)_menuPresenter).SetMenuInteractor(_menuInteractor);
            ((MenuPresenter)_menuPresenter).SetPresenterOutput(_workSpacesMenu);
            // The casts above need the injected presenter to be a concrete MenuPresenter. Its
            // interactor and output are set before rendering starts, so rendering has both
            // available.
            _menuPresenter.InitMenuRendering();

            // Health checks start only once the menu has been set up.
            _healthCheckInteractor.Start();
        }

        public void NavigateToHighlanderHomerunConnection(HomerunConfig dto)
        {
            // Marks the caller's own config object to skip UI before handing it to the presenter;
            // a null config is passed on as null.
            if (dto != null)
                dto.SkipUI = true;
            _routerService.NavigateTo<
                HighlanderHomerunViewController,
                HighlanderHomerunPresenter,
                IHighlanderHomerunPresenterInput,
                IHighlanderHomerunPresenterOutput>((vc, p) =>
            {
                p.startUpConfigDto = dto;
            });
        }

        /// <summary>
        /// Explicit interface implementation with an empty body, reachable only through an
        /// IStartupRouter reference.
        /// </summary>
        void IStartupRouter.NavigateToBeginAuthenticatorUseCase(StartUpConfigDto dto)
        {
        }

        public void NavigateToHighlanderTripleStreaming()
        {
            // Builds the session directly through the factory rather than navigating to a view
            // controller.
            _macSessionFactory.ConstructHighlanderSession();
        }
    }
}
