/*
 * Carries out menu choices on Android. Each supported entry emits a count-of-one metric and opens
 * its screen. Most open as popups through the popup service, while registration is a full
 * navigation through the router service. The support entry builds a target from the cached
 * branding, the co-branding assets or the feedback interactor, then starts either an e-mail send
 * intent or a view intent on the main activity. Entries with no Android page only log their own
 * name, and quitting finishes the main activity. The instance keeps only the services passed to
 * its constructor and holds no state between calls.
 */
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase;
using WorkSpacesClient.Common.UseCases.SendFeedbackUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationManagementUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.RebootWorkspace;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.RebuildWorkspace;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase;
using System;
using Android.Content;
using Android.Net;
using Java.Util.Regex;

namespace WorkSpacesClient.Droid.Menu
{
    public class MenuRouter : IMenuRouter
    {
        /// <summary>
        /// Performs whole-screen navigation; only the registration entry uses it.
        /// </summary>
        private readonly RouterService _routerService;
        /// <summary>
        /// Opens dialog-style screens; most menu entries here show their screen through it.
        /// </summary>
        private readonly PopupService _popupService;
        /// <summary>
        /// Supplies the last-resort feedback target when neither branding nor co-branding gives
        /// one.
        /// </summary>
        private readonly SendFeedbackInteractor _sendFeedback;
        /// <summary>
        /// Consulted for the support link only when no customization branding is cached.
        /// </summary>
        private readonly ICobrandingInteractor _cobrandingInteractor;
        /// <summary>
        /// Source of the preferred support e-mail or link. It may be null, and the feedback path
        /// tests for that before reading it.
        /// </summary>
        private readonly ClientCustomizationCache _clientCustomizationCache;
        /// <summary>
        /// Starts the e-mail, support and user-guide intents, and is finished on quit.
        /// </summary>
        private readonly MainActivity _mainActivity;

        /// <summary>
        /// Every metric emitted here adds this value, so each menu choice counts once.
        /// </summary>
        private const float METRIC_COUNT_ONE = 1;

        /// <summary>
        /// Stores the collaborators as given without checking them; only the customization cache is
        /// null-tested later.
        /// </summary>
        public MenuRouter(RouterService routerService, PopupService popupService, SendFeedbackInteractor sendFeedback, ICobrandingInteractor cobrandingInteractor, ClientCustomizationCache clientCustomizationCache, MainActivity mainActivity)
        {
            _routerService = routerService;
            _popupService = popupService;
            _sendFeedback = sendFeedback;
            _cobrandingInteractor = cobrandingInteractor;
            _clientCustomizationCache = clientCustomizationCache;
            _mainActivity = mainActivity;
        }

        public void NavigateToRegisterUseCase()
        {
            // Registration replaces the current screen through the router instead of opening a
            // popup. Unlike the other entries, it emits no menu metric.
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput,
                IRegistrationPresenterOutput>();
        }

        public void NavigateToRebootUseCase()
        {
            // The metric is emitted before the popup opens, so a choice is counted even if showing
            // the popup fails.
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_Reboot, METRIC_COUNT_ONE);
            _popupService.ShowPopup<RebootFragment, RebootPresenter, IRebootPresenterInput, IRebootPresenterOutput>();
        }

        public void NavigateToSwitchRunningModeUseCase()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_ChangeWorkspaceType, METRIC_COUNT_ONE);
            // The four type arguments follow the same fragment, presenter, input, output order as
            // every other ShowPopup and NavigateTo call here.
            _popupService.ShowPopup<SwitchRunningModeFragment, SwitchRunningModePresenter, ISwitchRunningModePresenterInput, ISwitchRunningModePresenterOutput>();
        }

        public void ShowRegistrationManagementDialog()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_DeviceRegistration, METRIC_COUNT_ONE);
            _popupService.ShowPopup<RegistrationManagementFragment, RegistrationManagementPresenter, IRegistrationManagementPersenterInput,
                IRegistrationManagementPresenterOutput>();
        }

        /// <summary>
        /// Picks the support target in priority order: the branded SupportEmail as a mailto link,
        /// else the branded SupportLink, else the co-branding SupportLinkUrl, which is read only
        /// when no branding is cached at all. An empty result falls back to the feedback
        /// interactor's launch string.
        /// </summary>
        public void SendFeedback()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_SupportService, METRIC_COUNT_ONE);
            // Implement a custom url link or mailto link for the supportLink
            var emailAddress = "";
            // The address pattern below has no colon, so a "mailto:" string never matches it. This
            // flag is what sends the branded e-mail down the e-mail path.
            var bIsValidMailToLink = false;
            // With branding cached, the co-branding assets are never read, even when both branded
            // fields are blank; the blank target then falls back to the feedback string.
            if (_clientCustomizationCache?.CachedBranding != null)
            {
                if (!string.IsNullOrWhiteSpace(_clientCustomizationCache.CachedBranding?.DeviceTypeAndroid?.SupportEmail))
                {
                    // The prefix turns the bare branded address into a mailto URI, which is the
                    // form MailTo.Parse reads.
                    emailAddress = $"mailto:{_clientCustomizationCache.CachedBranding.DeviceTypeAndroid.SupportEmail}";
                    bIsValidMailToLink = true;
                }
                else if (!string.IsNullOrWhiteSpace(_clientCustomizationCache.CachedBranding?.DeviceTypeAndroid?.SupportLink))
                {
                    // A branded link is used as written. It takes the URL path unless it matches
                    // the address pattern.
                    emailAddress = _clientCustomizationCache.CachedBranding.DeviceTypeAndroid.SupportLink;
                }
            }
            else
            {
                // A null asset set or a null SupportLinkUrl leaves emailAddress null, which the
                // fallback below treats like an empty string.
                emailAddress = _cobrandingInteractor.GetCachedAssets()?.SupportLinkUrl;
            }

            // Any empty or whitespace-only target falls back to the feedback e-mail string.
            var sFeedbackEmail = String.IsNullOrWhiteSpace(emailAddress) ? _sendFeedback.GetEmailLaunchString() : emailAddress;
            // Java's Pattern.matches must match the whole string. So the e-mail path is taken only
            // for a string that fully matches the address pattern, or for the flagged mailto
            // target; anything else is opened as a URI.
            if (Pattern.Matches(@"^[A-Z0-9_!#$%&'*+/=?`{|}~^.-]+@[A-Z0-9.-]+$", sFeedbackEmail) || bIsValidMailToLink)
            {
                // Mailto link
                try
                {
                    // MailTo.Parse splits the URI into recipient, subject and body, which become
                    // the send intent's extras. The recipient goes in as a one-element array
                    // because ExtraEmail takes a string array.
                    var mail = MailTo.Parse(sFeedbackEmail);
                    var iEmail = new Intent(Intent.ActionSend);
                    iEmail.SetType("plain/text");
                    iEmail.PutExtra(Intent.ExtraEmail, new[] { mail.To });
                    iEmail.PutExtra(Intent.ExtraSubject, mail.Subject);
                    iEmail.PutExtra(Intent.ExtraText, mail.Body);
                    // Android picks an app to handle the intent. If no app can handle it,
                    // StartActivity throws, and the catch below logs that.
                    _mainActivity.StartActivity(iEmail);
                }
                catch
                {
                    // Any failure in parsing or in starting the intent is logged at debug level
                    // and swallowed, so the tap shows nothing to the user.
                    Log.Debug("Failed to open the email link. Invalid email address was provided");
                }
            }
            else
            {
                // Url link
                try
                {
                    // Android's Uri.Parse does not validate its input, so a malformed link usually
                    // fails only when StartActivity finds no handler, which the catch then logs.
                    var openIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(sFeedbackEmail));
                    _mainActivity.StartActivity(openIntent);
                }
                catch
                {
                    Log.Debug("Failed to open the support link. Invalid url was provided");
                }
            }
        }

        public void NavigateToIncreaseVolumeSizeUseCase()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_IncreaseStorage, METRIC_COUNT_ONE);
            _popupService.ShowPopup<IncreaseVolumeSizeFragment, IncreaseVolumeSizePresenter, IIncreaseVolumeSizePresenterInput, IIncreaseVolumeSizePresenterOutput>();
        }

        public void ShowChangeComputeTypeDialog()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_ChangeCompute, METRIC_COUNT_ONE);
            _popupService.ShowPopup<ChangeComputeTypeFragment, ChangeComputeTypePresenter, IChangeComputeTypePresenterInput, IChangeComputeTypePresenterOutput>();
        }

        public void NavigateToHealthCheckUseCase()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_HealthCheckDialog, METRIC_COUNT_ONE);
            _popupService.ShowPopup<HealthCheckFragment, HealthCheckPresenter, IHealthCheckPresenterInput, IHealthCheckPresenterOutput>();
        }

        public void NavigateToRebuildUseCase()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_Rebuild, METRIC_COUNT_ONE);
            _popupService.ShowPopup<RebuildFragment, RebuildPresenter, IRebuildPresenterInput, IRebuildPresenterOutput>();
        }

        public void NavigateToWorkspaceInfoUseCase()
        {
            Metric.Emit(Operation.IncrementByValue, MetricName.Menu_WorkspaceInfo, METRIC_COUNT_ONE);
            _popupService.ShowPopup<WorkspaceInfoFragment, WorkspaceInfoPresenter, IWorkspaceInfoPresenterInput, IWorkspaceInfoPresenterOutput>();
        }

        public void OpenUserGuidePage()
        {
            // The user-guide address is fixed and ignores branding. Unlike SendFeedback this has
            // no catch, so a StartActivity failure reaches the caller.
            var openIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://docs.example/workspaces/latest/userguide/workspaces-clients.html"));
            _mainActivity.StartActivity(openIntent);
        }

        /// <summary>
        /// Android has no page for these menu entries, so a call only logs that it was asked for.
        /// </summary>
        private static void NoPageOnAndroid(string page) => Log.Info($"Menu asked for {page}, which Android has no page for");

        /// <summary>
        /// These members satisfy IMenuRouter but have no Android screen. Their arguments are
        /// ignored, and only the member name is logged.
        /// </summary>
        public void NavigateToEndPoolsSessionUseCase(bool shouldQuit) => NoPageOnAndroid(nameof(NavigateToEndPoolsSessionUseCase));
        public void NavigateToDeviceRedirectionUseCase(ActionContext actionContext) => NoPageOnAndroid(nameof(NavigateToDeviceRedirectionUseCase));
        public void NavigateToProxySettingsUseCase() => NoPageOnAndroid(nameof(NavigateToProxySettingsUseCase));
        public void NavigateToChangeLanguageUseCase() => NoPageOnAndroid(nameof(NavigateToChangeLanguageUseCase));
        public void FileTransferPage() => NoPageOnAndroid(nameof(FileTransferPage));
        public void ShowAboutWorkspaceDialog() => NoPageOnAndroid(nameof(ShowAboutWorkspaceDialog));
        public void NavigateToStreamingSettingsUseCase() => NoPageOnAndroid(nameof(NavigateToStreamingSettingsUseCase));
        public void NavigateToKeySettingsUseCase() => NoPageOnAndroid(nameof(NavigateToKeySettingsUseCase));
        public void NavigateToHardwareAccelerationUseCase() => NoPageOnAndroid(nameof(NavigateToHardwareAccelerationUseCase));
        public void NavigateToAutoLogUploadUseCase() => NoPageOnAndroid(nameof(NavigateToAutoLogUploadUseCase));
        /// <summary>
        /// isAdminMandated is ignored too; the call only logs and returns.
        /// </summary>
        public void NavigateToSwitchToNewUI(bool isAdminMandated = false) => NoPageOnAndroid(nameof(NavigateToSwitchToNewUI));

        /// <summary>
        /// Quitting closes the activity, as the Back key does with no session shown.
        /// </summary>
        public void QuitWorkspace() => _mainActivity.Finish();
    }
}
