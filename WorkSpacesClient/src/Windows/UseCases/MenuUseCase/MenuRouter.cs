/*
 * Carries out menu actions for the Windows client. Registration opens as a page through the
 * navigation service. Device redirection, proxy, registration management, language and health
 * check open as dialogs through the dialog service. Feedback and the user guide open through the
 * device's LaunchUrl, and quit shuts the WPF application down on its dispatcher. Every other
 * IMenuRouter action falls to NoPage, which only writes a log line, so the click has no visible
 * effect. The class keeps no state beyond its four injected services.
 */
using System.Windows;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.ProxyUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Common.UseCases.SendFeedbackUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Windows.UseCases.DesktopDeviceRedirectionUseCase;
using WorkSpacesClient.Windows.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Windows.UseCases.ProxyUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationManagementUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationUseCase;

namespace WorkSpacesClient.Windows.UseCases.MenuUseCase
{
    /// <summary>
    /// Opens what the menu items ask for: the registration page, or the dialog of a setting.
    /// Items whose page the Windows client does not hold are logged and do nothing.
    /// </summary>
    public class MenuRouter : IMenuRouter
    {

        /// <summary>
        /// Page navigation is used only by NavigateToRegisterUseCase; every other window this class
        /// opens is a dialog.
        /// </summary>
        private readonly INavigationService _navigationService;
        private readonly DialogService _dialogService;
        private readonly SendFeedbackInteractor _sendFeedbackInteractor;
        /// <summary>
        /// The device opens both the feedback launch string and the user guide address through
        /// LaunchUrl.
        /// </summary>
        private readonly IDevice _device;

        public MenuRouter(INavigationService navigationService, DialogService dialogService, SendFeedbackInteractor sendFeedbackInteractor, IDevice device)
        {
            _navigationService = navigationService;
            _dialogService = dialogService;
            _sendFeedbackInteractor = sendFeedbackInteractor;
            _device = device;
        }

        public void NavigateToRegisterUseCase()
        {
            _navigationService.NavigateTo<RegistrationViewModel, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToDeviceRedirectionUseCase(ActionContext actionContext)
        {
            // Only the device redirection dialog gets an init callback, which hands the menu's
            // ActionContext to the presenter's Initialize. It also passes false where the proxy,
            // registration management and language dialogs pass true.
            _dialogService.ShowDialog<DevicePopupViewModel, DesktopDeviceRedirectionPresenter, IDesktopDeviceRedirectionPresenterInput, IDesktopDeviceRedirectionPresenterOutput>(
                false, (vm, p) => { p.Initialize(actionContext); });
        }

        public void NavigateToProxySettingsUseCase()
        {
            _dialogService.ShowDialog<ProxyViewModel, ProxyPresenter, IProxyPresenterInput, IProxyPresenterOutput>(true);
        }

        public void ShowRegistrationManagementDialog()
        {
            _dialogService.ShowDialog<RegistrationManagementViewModel, RegistrationManagementPresenter, IRegistrationManagementPersenterInput, IRegistrationManagementPresenterOutput>(true);
        }

        public void NavigateToChangeLanguageUseCase()
        {
            _dialogService.ShowDialog<ChangeLanguageViewModel, ChangeLanguagePresenter, IChangeLanguagePresenterInput, IChangeLanguagePresenterOutput>(true);
        }

        public void NavigateToHealthCheckUseCase()
        {
            // Health check is shown with neither the flag nor a callback, unlike the other dialogs
            // here.
            _dialogService.ShowDialog<HealthCheckViewModel, HealthCheckPresenter, IHealthCheckPresenterInput, IHealthCheckPresenterOutput>();
        }

        public void SendFeedback()
        {
            // The interactor builds the whole launch string; this method only passes it to the
            // device's LaunchUrl.
            _device.LaunchUrl(_sendFeedbackInteractor.GetEmailLaunchString());
        }

        public void OpenUserGuidePage()
        {
            _device.LaunchUrl(Common.Constants.Constants.PublicUserGuideUrl);
        }

        public void QuitWorkspace()
        {
            // Invoke runs Shutdown on the application's dispatcher thread and waits for it, so a
            // menu action may call this from any thread; WPF requires Shutdown to run on that
            // thread.
            Application.Current.Dispatcher.Invoke(Application.Current.Shutdown);
        }

        /// <summary>
        /// Each remaining action only logs through NoPage and returns, so a menu item wired to one
        /// of them does nothing the user can see.
        /// </summary>
        public void NavigateToRebootUseCase() => NoPage(nameof(NavigateToRebootUseCase));
        public void NavigateToRebuildUseCase() => NoPage(nameof(NavigateToRebuildUseCase));
        /// <summary>
        /// There is no end-session page; Quit (shouldQuit) still quits the client as Quit does.
        /// </summary>
        public void NavigateToEndPoolsSessionUseCase(bool shouldQuit)
        {
            if (shouldQuit)
            {
                QuitWorkspace();
                // The return keeps a quit from also writing the no-page log line.
                return;
            }
            NoPage(nameof(NavigateToEndPoolsSessionUseCase));
        }
        public void ShowChangeComputeTypeDialog() => NoPage(nameof(ShowChangeComputeTypeDialog));
        public void NavigateToSwitchRunningModeUseCase() => NoPage(nameof(NavigateToSwitchRunningModeUseCase));
        public void NavigateToIncreaseVolumeSizeUseCase() => NoPage(nameof(NavigateToIncreaseVolumeSizeUseCase));
        public void FileTransferPage() => NoPage(nameof(FileTransferPage));
        public void ShowAboutWorkspaceDialog() => NoPage(nameof(ShowAboutWorkspaceDialog));
        public void NavigateToWorkspaceInfoUseCase() => NoPage(nameof(NavigateToWorkspaceInfoUseCase));
        public void NavigateToStreamingSettingsUseCase() => NoPage(nameof(NavigateToStreamingSettingsUseCase));
        public void NavigateToKeySettingsUseCase() => NoPage(nameof(NavigateToKeySettingsUseCase));
        public void NavigateToHardwareAccelerationUseCase() => NoPage(nameof(NavigateToHardwareAccelerationUseCase));
        public void NavigateToAutoLogUploadUseCase() => NoPage(nameof(NavigateToAutoLogUploadUseCase));
        public void NavigateToSwitchToNewUI(bool isAdminMandated = false) => NoPage(nameof(NavigateToSwitchToNewUI));

        /// <summary>
        /// Logs at Info level with the caller's method name, passed through nameof so it follows
        /// renames; it throws nothing and shows nothing.
        /// </summary>
        private static void NoPage(string item)
        {
            Log.Info($"{item}: the Windows client holds no page for this menu item");
        }
    }
}
