/*
 * Maps each menu-bar command to an action on the Mac. Registration goes through the shared
 * authentication router, streaming settings open as a dialog through RouterService, feedback and
 * the user guide open a URL through IDevice, and quitting ends the application through AppKit.
 * Every other command only writes an info log line naming itself, so nothing is opened for it on
 * macOS.
 */
using AppKit;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.SendFeedbackUseCase;
using WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UseCases.StreamingSettingsUseCase;

namespace WorkSpacesClient.macOS.UseCases.MenuUseCase
{
    /// <summary>
    /// Where the menu bar's entries lead on the Mac; an entry whose page the macOS client does not
    /// have is logged.
    /// </summary>
    public class MenuRouter : IMenuRouter
    {
        /// <summary>
        /// Opens pages and dialogs by their view controller, presenter and presenter interface
        /// types; here it is used only for the streaming settings dialog.
        /// </summary>
        private readonly RouterService _routerService;
        /// <summary>
        /// The menu's register entry goes through this router, as the error and prepare-workspace
        /// routers' register exits do.
        /// </summary>
        private readonly IAuthenticateRouter _authenticateRouter;
        /// <summary>
        /// Opens URLs: the feedback mail link and the public user guide.
        /// </summary>
        private readonly IDevice _device;
        /// <summary>
        /// Builds the launch string for the feedback mail.
        /// </summary>
        private readonly SendFeedbackInteractor _sendFeedback;

        public MenuRouter(RouterService routerService, IAuthenticateRouter authenticateRouter, IDevice device, SendFeedbackInteractor sendFeedback)
        {
            _routerService = routerService;
            _authenticateRouter = authenticateRouter;
            _device = device;
            _sendFeedback = sendFeedback;
        }

        public void NavigateToRegisterUseCase() => _authenticateRouter.NavigateToRegisterUseCase();

        /// <summary>
        /// Opened with ShowDialog rather than NavigateTo; the four type arguments name the view
        /// controller, the presenter and the presenter's input and output interfaces.
        /// </summary>
        public void NavigateToStreamingSettingsUseCase() =>
            _routerService.ShowDialog<StreamingSettingsViewController, StreamingSettingsPresenter, IStreamingSettingsPresenterInput, IStreamingSettingsPresenterOutput>();

        /// <summary>
        /// The interactor's string goes straight to LaunchUrl, so it has to be something the device
        /// can launch.
        /// </summary>
        public void SendFeedback() => _device.LaunchUrl(_sendFeedback.GetEmailLaunchString());

        public void OpenUserGuidePage() => _device.LaunchUrl(Common.Constants.Constants.PublicUserGuideUrl);

        /// <summary>
        /// Terminate(null) quits the whole application through AppKit, not only the current
        /// session.
        /// </summary>
        public void QuitWorkspace() => NSApplication.SharedApplication.Terminate(null);

        /// <summary>
        /// None of these entries has a macOS page: each one only logs through NoMacScreen, and
        /// arguments such as shouldQuit, actionContext or isAdminMandated do not change that.
        /// </summary>
        public void NavigateToRebootUseCase() => NoMacScreen(nameof(NavigateToRebootUseCase));
        public void NavigateToRebuildUseCase() => NoMacScreen(nameof(NavigateToRebuildUseCase));
        public void NavigateToEndPoolsSessionUseCase(bool shouldQuit) => NoMacScreen(nameof(NavigateToEndPoolsSessionUseCase));
        public void NavigateToDeviceRedirectionUseCase(ActionContext actionContext) => NoMacScreen(nameof(NavigateToDeviceRedirectionUseCase));
        public void ShowChangeComputeTypeDialog() => NoMacScreen(nameof(ShowChangeComputeTypeDialog));
        public void NavigateToSwitchRunningModeUseCase() => NoMacScreen(nameof(NavigateToSwitchRunningModeUseCase));
        public void NavigateToIncreaseVolumeSizeUseCase() => NoMacScreen(nameof(NavigateToIncreaseVolumeSizeUseCase));
        public void NavigateToProxySettingsUseCase() => NoMacScreen(nameof(NavigateToProxySettingsUseCase));
        public void ShowRegistrationManagementDialog() => NoMacScreen(nameof(ShowRegistrationManagementDialog));
        public void NavigateToChangeLanguageUseCase() => NoMacScreen(nameof(NavigateToChangeLanguageUseCase));
        public void FileTransferPage() => NoMacScreen(nameof(FileTransferPage));
        public void ShowAboutWorkspaceDialog() => NoMacScreen(nameof(ShowAboutWorkspaceDialog));
        public void NavigateToHealthCheckUseCase() => NoMacScreen(nameof(NavigateToHealthCheckUseCase));
        public void NavigateToWorkspaceInfoUseCase() => NoMacScreen(nameof(NavigateToWorkspaceInfoUseCase));
        public void NavigateToKeySettingsUseCase() => NoMacScreen(nameof(NavigateToKeySettingsUseCase));
        public void NavigateToHardwareAccelerationUseCase() => NoMacScreen(nameof(NavigateToHardwareAccelerationUseCase));
        public void NavigateToAutoLogUploadUseCase() => NoMacScreen(nameof(NavigateToAutoLogUploadUseCase));
        public void NavigateToSwitchToNewUI(bool isAdminMandated = false) => NoMacScreen(nameof(NavigateToSwitchToNewUI));

        /// <summary>
        /// nameof keeps the logged route equal to the member's name, for example
        /// "NavigateToRebootUseCase: this menu entry has no macOS screen".
        /// </summary>
        private static void NoMacScreen(string route)
        {
            Log.Info($"{route}: this menu entry has no macOS screen");
        }
    }
}
