/*
 * Supplies a fixed set of string constants, and each value is the name of its own field. A single
 * helper produces them by relying on the compiler to fill in the caller's member name. Each static
 * readonly field is assigned once, in textual order, when the class's static initializer first
 * runs, and no field depends on another. Because each value comes from the identifier, renaming a
 * field also changes the string that any consumer compares against. The compiler's rule that field
 * names are unique means no two fields can hold the same value.
 */
using System.Runtime.CompilerServices;

namespace WorkSpacesClient.Common.Constants
{
    public static class AutomationIds
    {
        /// <summary>
        /// With no argument, the compiler passes the name of the member whose initializer makes the
        /// call, so inside a field initializer the result is that field's name. For example, the
        /// MainWindow initializer yields "MainWindow". An explicit argument overrides this, and a
        /// call from inside a method body would return the method's name instead. The null default
        /// is never seen by these initializers, because the compiler always supplies a name for
        /// them.
        /// </summary>
        private static string Get([CallerMemberName] string id = null) => id;

        /// <summary>
        /// Each value comes from a method call, so these are static readonly fields rather than
        /// const. That means they cannot appear where a compile-time constant is required, such as
        /// attribute arguments or switch case labels. These first seven fields sit outside every
        /// region, and regions only group lines in the editor without affecting any value.
        /// </summary>
        public static readonly string MainWindow = Get();
        public static readonly string MainMenu = Get();
        public static readonly string MainFrame = Get();
        public static readonly string SessionWindow = Get();
        public static readonly string OverlayWindow = Get();
        public static readonly string SessionMenu = Get();
        public static readonly string DialogWindow = Get();

        #region Authentication

        /// <summary>
        /// Every value in this region is the identifier text exactly as written, including capitals
        /// in acronyms. For example, SSOSignInButton yields "SSOSignInButton" with its casing
        /// unchanged.
        /// </summary>
        public static readonly string AboutWorkspacesClientDownloadLink = Get();
        public static readonly string AboutWorkspacesTermsAndConditionsLink = Get();
        public static readonly string AboutWorkspacesCloseButton = Get();
        public static readonly string AboutWorkspacesChromiumCredits = Get();
        public static readonly string DeviceAuthenticationStatusText = Get();
        public static readonly string ReauthenticateStatusText = Get();
        public static readonly string ReconnectStatusText = Get();
        public static readonly string ReconnectRetryButton = Get();
        public static readonly string ReconnectReturnToLoginButton = Get();
        public static readonly string ReconnectNewRegistrationButton = Get();
        public static readonly string WarpDriveAuthenticationLoadingWebView = Get();
        public static readonly string WarpDriveAuthenticationErrorText = Get();
        public static readonly string WarpDriveAuthenticationRetryButton = Get();
        public static readonly string WarpDriveAuthenticationWebView = Get();
        public static readonly string WarpDriveAuthenticationRememberMeToggle = Get();
        public static readonly string WarpDriveAuthenticationNewRegistrationButton = Get();
        public static readonly string WarpDriveAuthenticationLegalBannerText = Get();
        public static readonly string SSOAuthenticationSignInDescriptionText = Get();
        public static readonly string SSOAuthenticationSignInWarningText = Get();
        public static readonly string SSOAuthenticationErrorText = Get();
        public static readonly string SSOAuthenticationRetryButton = Get();
        public static readonly string SSOAuthenticationWebView = Get();
        public static readonly string SSOAuthenticationNewRegistrationButton = Get();
        public static readonly string SSOAuthenticationLegalBannerText = Get();
        public static readonly string SSOAuthenticationTopLogo = Get();
        public static readonly string SSOSignInButton = Get();

        #endregion Authentication

        #region Session

        /// <summary>
        /// The position of a field within the class has no effect on its value. Adding a field
        /// anywhere only needs a new identifier, which the compiler already forces to be unique, so
        /// a new value cannot collide with an existing one.
        /// </summary>
        public static readonly string BeginPreSessionStatusText = Get();
        public static readonly string BeginPreSessionErrorText = Get();
        public static readonly string BeginPreSessionRetryButton = Get();
        public static readonly string BeginPreSessionNewRegistrationButton = Get();
        public static readonly string ChangeLanguageCancel = Get();
        public static readonly string ChangeLanguageComboBox = Get();
        public static readonly string ChangeLanguageSelectLanguage = Get();
        public static readonly string ChangeLanguageOkButton = Get();
        public static readonly string DesktopDeviceRedirectionSaveButton = Get();
        public static readonly string DesktopDeviceRedirectionCancelButton = Get();
        public static readonly string DesktopDeviceRedirectionList = Get();
        public static readonly string DesktopDeviceRedirectionItemComboBox = Get();
        public static readonly string DesktopDeviceRedirectionInstallDriverButton = Get();
        public static readonly string DesktopDeviceRedirectionRememberDevicesStateCheckBox = Get();
        public static readonly string PrepareWorkspaceStatusText = Get();
        public static readonly string ProxyToggle = Get();
        public static readonly string ProxyAddressText = Get();
        public static readonly string ProxyCancelButton = Get();
        public static readonly string ProxyOkButton = Get();
        public static readonly string ProxyPortText = Get();
        public static readonly string RegistrationManagementRememberRegistrationToggle = Get();
        public static readonly string RegistrationManagementListViewHeader = Get();
        public static readonly string RegistrationManagementListViewRegistrationCodesList = Get();
        public static readonly string RegistrationManagementListViewItemRegistrationInUseText = Get();
        public static readonly string RegistrationManagementListViewItemWorkSpaceNameText = Get();
        public static readonly string RegistrationManagementListViewItemRegionCodeText = Get();
        public static readonly string RegistrationManagementSelectedRegistrationCodeText = Get();
        public static readonly string RegistrationManagementSelectedRegistrationRegionText = Get();
        public static readonly string RegistrationManagementSelectedRegistrationCustomDescriptionText = Get();
        public static readonly string RegistrationManagementRememberMeToggle = Get();
        public static readonly string RegistrationManagementRemoveButton = Get();
        public static readonly string RegistrationManagementOkButton = Get();
        public static readonly string RegistrationManagementCancelButton = Get();
        public static readonly string RegistrationReactWebView = Get();
        public static readonly string ChangeComputeTypeList = Get();
        public static readonly string ChangeComputeTypeShowPricingLink = Get();
        public static readonly string ChangeComputeTypeShowCancelButton = Get();
        public static readonly string ChangeComputeTypeShowUpdateButton = Get();
        public static readonly string IncreaseVolumeSizeCurrentRootDiskSizeText = Get();
        public static readonly string IncreaseVolumeSizeCurrentUserDiskSizeText = Get();
        public static readonly string IncreaseVolumeSizeShowPricingLink = Get();
        public static readonly string IncreaseVolumeSizeCancelButton = Get();
        public static readonly string IncreaseVolumeSizeSaveButton = Get();
        public static readonly string SwitchRunningModeRadioButton = Get();
        public static readonly string SwitchRunningModeShowPricingLink = Get();
        public static readonly string SwitchRunningModeCancelButton = Get();
        public static readonly string SwitchRunningModeSwitchButton = Get();
        public static readonly string SwitchRunningModeTransitionText = Get();
        public static readonly string SwitchRunningModeTransitionIcon = Get();
        public static readonly string WorkspaceInfoUsernameText = Get();
        public static readonly string WorkspaceInfoRegistrationCodeText = Get();
        public static readonly string WorkspaceInfoWorkspaceNameText = Get();
        public static readonly string WorkspaceInfoWorkspaceIdText = Get();
        public static readonly string WorkspaceInfoComputeTypeText = Get();
        public static readonly string WorkspaceInfoStatusText = Get();
        public static readonly string WorkspaceInfoWorkspaceIpText = Get();
        public static readonly string WorkspaceInfoCloseButton = Get();
        public static readonly string ErrorDialogCloseButton = Get();
        public static readonly string IsBetaOkButton = Get();
        public static readonly string SelfServiceReactWebView = Get();
        public static readonly string SessionEndedReconnectButton = Get();
        public static readonly string SessionEndedLoginTextField = Get();
        public static readonly string SessionEndedBackToRegistrationTextField = Get();
        public static readonly string SessionEndedWorkspacesLogoImage = Get();
        public static readonly string SessionEndedDisconnectedTextField = Get();
        public static readonly string SessionEndedUserNameTextField = Get();
        public static readonly string SessionEndedRegistrationInfoTextField = Get();
        public static readonly string SessionEndedDisconnectedImage = Get();
        public static readonly string DisplayWorkspaceStatusMessageText = Get();
        public static readonly string DisplayWorkspaceStatusTitleText = Get();
        public static readonly string DisplayWorkspaceStatusBackToRegistrationLink = Get();
        public static readonly string DisplayWorkspaceStatusBackToLoginPageLink = Get();
        public static readonly string DisplayWorkspaceStatusWorkspacesLogoImage = Get();
        public static readonly string DisplayWorkspaceStatusUserNameText = Get();
        public static readonly string DisplayWorkspaceStatusRegistrationInfoText = Get();
        public static readonly string DisplayWorkspaceStatusStatusIconImage = Get();
        public static readonly string DisplayWorkspaceStatusActionButton = Get();
        /// <summary>
        /// The BaseWorkspaceStatus and DisplayWorkspaceStatus groups share suffixes such as
        /// MessageText, but their full identifiers differ. So "BaseWorkspaceStatusMessageText" and
        /// "DisplayWorkspaceStatusMessageText" are distinct values.
        /// </summary>
        public static readonly string BaseWorkspaceStatusMessageText = Get();
        public static readonly string BaseWorkspaceStatusTitleText = Get();
        public static readonly string BaseWorkspaceStatusBackToRegistrationLink = Get();
        public static readonly string BaseWorkspaceStatusWorkspacesLogoImage = Get();
        public static readonly string BaseWorkspaceStatusUserNameText = Get();
        public static readonly string BaseWorkspaceStatusRegistrationInfoText = Get();
        public static readonly string BaseWorkspaceStatusStatusIconImage = Get();
        public static readonly string BaseWorkspaceStatusContextActionButton = Get();
        public static readonly string BaseWorkspaceStatusReconnectButton = Get();
        public static readonly string BaseWorkspaceStatusCancelButton = Get();
        public static readonly string BaseWorkspaceStatusBackToLoginButton = Get();
        public static readonly string BaseWorkspaceStatusActionButton = Get();
        public static readonly string BaseWorkspaceStatusProgressBarUserNameText = Get();
        public static readonly string BaseWorkspaceStatusProgressBarRegistrationInfoText = Get();
        public static readonly string IsBetaLegalText = Get();

        #region Streaming

        /// <summary>
        /// The Streaming region is nested inside the Session region. Since each value depends only
        /// on its field's identifier, moving fields between regions, or out of them, leaves every
        /// string unchanged.
        /// </summary>
        public static readonly string StreamingView = Get();
        public static readonly string StreamingDisconnectButton = Get();
        public static readonly string RegistrationLogo = Get();
        public static readonly string RegistrationErrorText = Get();
        public static readonly string RegistrationInput = Get();
        public static readonly string RegistrationButton = Get();
        public static readonly string StreamingSettingsCancelButton = Get();
        public static readonly string StreamingSettingsOkButton = Get();
        public static readonly string StreamingSettingsHighDpiModeCheckBox = Get();
        /// <summary>
        /// The UpdateBanner and UpdateUsbBanner groups use parallel suffixes such as PrimaryLabel
        /// and DismissBannerButton, yet each full identifier, and so each value, stays distinct.
        /// </summary>
        public static readonly string UpdateBannerControl = Get();
        public static readonly string UpdateBannerPrimaryLabel = Get();
        public static readonly string UpdateBannerSecondaryLabel = Get();
        public static readonly string UpdateBannerReleaseNotesButton = Get();
        public static readonly string UpdateBannerSuccessIcon = Get();
        public static readonly string UpdateBannerDismissBannerButton = Get();
        public static readonly string UpdateUsbBannerControl = Get();
        public static readonly string UpdateUsbBannerPrimaryLabel = Get();
        public static readonly string UpdateUsbBannerSecondaryLabel = Get();
        public static readonly string UpdateUsbBannerUpdateButton = Get();
        public static readonly string UpdateUsbBannerInfoIcon = Get();
        public static readonly string UpdateUsbBannerDismissBannerButton = Get();

        #endregion Streaming

        #endregion Session
    }
}
