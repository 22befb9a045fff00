namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Each menu command that opens another screen or dialog goes through one of these navigation
    /// calls.
    /// </summary>
    public interface IMenuRouter
    {
        /// <summary>
        /// Prompts to the register use case
        /// </summary>
        void NavigateToRegisterUseCase();

        /// <summary>
        /// Prompts reboot settings use case
        /// </summary>
        void NavigateToRebootUseCase();

        /// <summary>
        /// Prompts rebuild settings use case
        /// </summary>
        void NavigateToRebuildUseCase();
        /// <summary>
        /// Prompts to the End Sessions use case. If shouldQuit is _true_ then signals that we 
        /// also want to exit the entire application apon confirmation.
        /// </summary>
        void NavigateToEndPoolsSessionUseCase(bool shouldQuit);

        /// <summary>
        /// Takes the click context so the redirection screen knows which menu item started it.
        /// </summary>
        void NavigateToDeviceRedirectionUseCase(ActionContext actionContext);

        /// <summary>
        /// Prompts to the Switch Compute Type settings use case
        /// </summary>
        void ShowChangeComputeTypeDialog();

        /// <summary>
        /// Prompts to the Switch Running Mode settings use case
        /// </summary>
        void NavigateToSwitchRunningModeUseCase();

        /// <summary>
        /// Prompts to the Increase Volume Size use case
        /// </summary>
        void NavigateToIncreaseVolumeSizeUseCase();

        /// <summary>
        /// Navigate to proxy settings
        /// </summary>
        void NavigateToProxySettingsUseCase();

        /// <summary>
        /// Show the registration management dialog
        /// </summary>
        void ShowRegistrationManagementDialog();

        /// <summary>
        /// Navigate to the change language settings
        /// </summary>
        void NavigateToChangeLanguageUseCase();

        /// <summary>
        /// Prompts to the  Send Feedback use case
        /// </summary>
        void SendFeedback();

        /// <summary>
        /// Opens the user guide web page with upate link
        /// </summary>
        void OpenUserGuidePage();

        /// <summary>
        /// Prompts to the  FIle Transfer use case
        /// </summary>
        void FileTransferPage();

        /// <summary>
        /// Shows the 'About' dialog with version numbers
        /// </summary>
        void ShowAboutWorkspaceDialog();

        /// <summary>
        /// Quits application
        /// </summary>
        void QuitWorkspace();

        /// <summary>
        /// Navigate to HealthCheckUseCase
        /// </summary>
        void NavigateToHealthCheckUseCase();

        /// <summary>
        /// Navigate to WorkspaceInfoUseCase
        /// </summary>
        void NavigateToWorkspaceInfoUseCase();

        /// <summary>
        /// Navigate to Streaming Settings Page
        /// </summary>
        void NavigateToStreamingSettingsUseCase();

        /// <summary>
        /// Navigate to Key Settings Pagex
        /// </summary>
        void NavigateToKeySettingsUseCase();

        /// <summary>
        /// Navigate to Hardware acceration Settings Page
        /// </summary>
        void NavigateToHardwareAccelerationUseCase();

        /// <summary>
        /// Navigate to Auto log upload Settings Page
        /// </summary>
        void NavigateToAutoLogUploadUseCase();

        /// <summary>
        /// Navigate to the prompt for switching to New UI 
        /// </summary>
        void NavigateToSwitchToNewUI(bool isAdminMandated = false);
    }
}
