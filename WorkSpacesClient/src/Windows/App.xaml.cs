using System;
using System.Windows;
using Autofac;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.HelperUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthentication;

namespace WorkSpacesClient.Windows
{
    /// <summary>
    /// The start of the Windows client: it builds the container, shows the main window, starts
    /// the update helper, then hands the command line or workspaces: URI to the startup use case.
    /// A URI that carries an SSO sign-in reply goes to the client waiting for it instead.
    /// </summary>
    public partial class App : Application
    {
        private const string URL_LAUNCH_ARG = "workspaces:";

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            var isUrlLaunch = e.Args.Length > 0 && e.Args[0].StartsWith(URL_LAUNCH_ARG, StringComparison.OrdinalIgnoreCase);
            if (isUrlLaunch && SSOAuthenticationIpcHandler.TrySend(e.Args[0]))
            {
                Shutdown();
                return;
            }

            var mainWindow = new MainWindow();
            MainWindow = mainWindow;
            var container = new WpfBootstrap(mainWindow).GetContainer();
            Log.SetUp(LogLevel.Debug);
            container.Resolve<ILocalizationManager>().Locale = container.Resolve<ISettingsInteractor>().GetUserSettings().Locale;
            mainWindow.Title = LocalizedStrings.WINDOW_TITLE;
            mainWindow.Show();
            container.Resolve<IHelperManager>().StartUpdateHelper();

            var startupPresenter = container.Resolve<StartupPresenter>();
            startupPresenter.PerformStartupActions();
            StartUpConfigDto config = null;
            if (isUrlLaunch)
            {
                var arg = e.Args[0];
                if (UriSchemeGateway.HasValidScheme(ref arg))
                {
                    config = container.Resolve<UriSchemeGateway>().ParseUriScheme(arg);
                }
            }
            else
            {
                config = container.Resolve<CliGateway>().ParseCliArguments(e.Args);
            }
            startupPresenter.StartApplication(config);
        }
    }
}
