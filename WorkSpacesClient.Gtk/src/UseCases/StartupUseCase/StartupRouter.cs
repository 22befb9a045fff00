/*
 * Routes startup navigation for the GTK client and runs its one-time startup actions. Registration
 * and pre-session requests are forwarded to the GTK router. PerformStartupActions sets the metrics
 * region, emits a launch metric, wires the menu presenter to its interactor and menu view,
 * registers the menu with the main window, starts menu rendering and then starts health checks. A
 * Homerun connection request leads to an error page, Triple streaming throws, and authenticator
 * navigation does nothing.
 */
using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;

namespace WorkSpacesClient.Gtk.UseCases.StartupUseCase
{
    public class StartupRouter : IStartupRouter
    {
        private readonly IGtkRouter _gtkRouter;
        private readonly IDevice _device;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IHealthCheckInteractor _healthCheckInteractor;
        private readonly IMenuPresenterInput _menuPresenter;
        private readonly MenuInteractor _menuInteractor;
        private readonly IMenuPresenterOutput _workSpacesMenu;
        private readonly IGtkMainWindow _mainWindow;

        public StartupRouter(IGtkRouter gtkRouter, IDevice device, ISettingsInteractor settingsInteractor, IHealthCheckInteractor healthCheckInteractor, IMenuPresenterInput menuPresenter, MenuInteractor menuInteractor, IMenuPresenterOutput workSpacesMenu, IGtkMainWindow mainWindow)
        {
            _gtkRouter = gtkRouter;
            _device = device;
            _settingsInteractor = settingsInteractor;
            _healthCheckInteractor = healthCheckInteractor;
            _menuPresenter = menuPresenter;
            _menuInteractor = menuInteractor;
            _workSpacesMenu = workSpacesMenu;
            _mainWindow = mainWindow;
        }

        public void NavigateToRegisterUseCase(StartUpConfigDto dto)
        {
            _gtkRouter.NavigateToRegisterUseCase(dto);
        }

        public void NavigateToBeginPreSessionUseCase(StartUpConfigDto dto)
        {
            _gtkRouter.NavigateToBeginPreSessionUseCase(dto);
        }

        public void PerformStartupActions(StartUpConfigDto dto = null)
        {
            // The region falls back to Regions.DefaultRegion when no current region is set. It is
            // assigned before Emit so the launch metric carries a region.
            Metric.Region = _settingsInteractor.GetCurrentRegion() ?? Regions.DefaultRegion;
            Metric.Emit(Operation.Application, MetricName.Launch, 1);

            ((MenuPresenter)_menuPresenter).SetMenuInteractor(_menuInteractor);
            ((MenuPresenter)_menuPresenter).SetPresenterOutput(_workSpacesMenu);
            // The casts in this method need the concrete MenuPresenter and GtkMenu types; any
            // other implementation fails with InvalidCastException. The presenter receives its
            // interactor and output before InitMenuRendering is called.
            _mainWindow.RegisterWindow((GtkMenu)_workSpacesMenu);
            _menuPresenter.InitMenuRendering();
            // Health checks start last, after the menu is registered and rendering has begun.
            _healthCheckInteractor.Start();
        }

        public void NavigateToHighlanderHomerunConnection(HomerunConfig dto)
        {
            // No connection is attempted. An error context is built from a WspUnsupported
            // exception, and the error page is shown instead.
            _gtkRouter.NavigateToErrorUseCase(WorkSapcesClientExceptionExtension
                .GetErrorContext(new WorkspacesClientException(ErrorCode.WspUnsupported, "Linux does not support Highlander yet")));
        }

        /// <summary>
        /// This explicit interface implementation has an empty body, so calls made through
        /// IStartupRouter return without navigating.
        /// </summary>
        void IStartupRouter.NavigateToBeginAuthenticatorUseCase(StartUpConfigDto dto)
        {
        }

        public void NavigateToHighlanderTripleStreaming()
        {
            // Calling this throws NotImplementedException.
            throw new NotImplementedException("Login mode of Triple is not supported on this platform");
        }
    }
}
