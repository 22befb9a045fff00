/*
 * Runs the app's single Android activity. OnCreate asks for microphone permission when the device
 * has a microphone and sets up immersive full screen. It then builds the dependency container,
 * installs the uncaught-exception handler, migrates legacy settings and sets the locale. Finally
 * it runs the startup actions and starts the application from the launch intent's URI. Because the
 * activity is single-instance, later "workspaces" URIs arrive through OnNewIntent. Key events,
 * generic motion events and the back button are routed to the visible in-session fragment, and
 * Back asks for confirmation before disconnecting.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.InSession.UI;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.UseCases.LoggingSettingUseCase;
using WorkSpacesClient.Droid.Util;
using LaunchMode = Android.Content.PM.LaunchMode;

namespace WorkSpacesClient.Droid
{
    /// <summary>
    /// The listed configuration changes are handled by the activity itself, so rotation, locale or
    /// density changes call OnConfigurationChanged instead of recreating it. SingleInstance makes a
    /// second launch through a workspaces URI reach OnNewIntent.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true, Icon = "@drawable/appicon", LaunchMode = LaunchMode.SingleInstance, ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenLayout | ConfigChanges.UiMode | ConfigChanges.ScreenSize | ConfigChanges.SmallestScreenSize | ConfigChanges.Density | ConfigChanges.LayoutDirection, WindowSoftInputMode = SoftInput.AdjustPan)]
    [IntentFilter(new string[] { Intent.ActionView },
        Categories = new string[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "workspaces")]
    public class MainActivity : AppCompatActivity
    {
        // OnActivityResult saves logs only for a result with this code and an Ok status.
        public const int SAVE_ZIP_FILE_REQUEST_CODE = 100;

        // Sent with the microphone permission request; OnRequestPermissionsResult forwards every
        // code without checking it.
        private const int PERMISSION_AUDIO_REQUEST_CODE = 101;

        public DroidBootstrap Bootstrap { get; private set; }
        public MenuHandler MenuHandler { get; private set; }
        public Task<bool> LoggingTask { get; set; }

        private ILocalizationManager _localizationManager;
        private StartupPresenter _startupPresenter;
        private IDisconnectWorkspaceMenuAction _disconnectAction;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CheckPermission();
            // Xamarin.Essentials is initialised with this activity, and OnRequestPermissionsResult
            // forwards permission answers to it.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            // Window features must be requested before SetContentView adds content, or Android
            // throws.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetFullScreen();
            SetContentView(Resource.Layout.activity_main);
            SupportActionBar.Hide();

            // Everything below resolves services from Bootstrap or reads its presenter and
            // gateway. HandleIntent and OnConfigurationChanged also rely on fields set after this
            // point, so this line must stay first.
            Bootstrap = new DroidBootstrap(this);

            // Static Reference for catching uncaught exceptions
            Java.Lang.Thread.DefaultUncaughtExceptionHandler = new LoggingUtils.UncaughtExceptionHandler(Bootstrap);
            LoggingUtils.CheckFolderSize(this);

            DroidLegacySettingMigrator migrator = Bootstrap.Resolve<DroidLegacySettingMigrator>();
            // Called on every activity creation, before localization and startup actions run.
            migrator.Migrate();

            _localizationManager = Bootstrap.Resolve<ILocalizationManager>();
            // Uses only the first entry of the device's locale list, converted to a
            // language-country string.
            _localizationManager.Locale = LocaleUtils.GetLanguageCountryString(Resources.Configuration.Locales.Get(0));

            _disconnectAction = Bootstrap.Resolve<IDisconnectWorkspaceMenuAction>();

            MenuHandler = new MenuHandler(this);

            _startupPresenter = Bootstrap.StartupPresenter;
            _startupPresenter.PerformStartupActions(null);

            // true makes HandleIntent start the application even when the launch intent carries no
            // URI.
            HandleIntent(true);
        }

        public override bool OnGenericMotionEvent(MotionEvent e)
        {
            MenuHandler.ProcessEvent(e);
            return base.OnGenericMotionEvent(e);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Replaces the stored intent so HandleIntent reads the new URI instead of the one the
            // activity was created with.
            Intent = intent;
            HandleIntent(false);
        }

        private void HandleIntent(bool initLaunch)
        {
            Android.Net.Uri uri = Intent?.Data;
            UriSchemeGateway uriSchemeGateway = Bootstrap.UriSchemeGateway;
            // At first launch the application always starts. Later, it starts only when the intent
            // has a URI and the gateway allows interrupting the current session. For example, a
            // new intent without data is ignored, and so is one with data while the session must
            // not be interrupted.
            if (initLaunch || (uri != null && !uriSchemeGateway.ShouldNotInterruptCurrentSession()))
            {
                // At initial launch uri can be null, so ParseUriScheme receives null.
                _startupPresenter.StartApplication(uriSchemeGateway.ParseUriScheme(uri?.ToString()));
            }
        }

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            // Full screen is reapplied each time the window regains focus, so it comes back after
            // a dialog or another window has taken focus.
            if (hasFocus)
            {
                SetFullScreen();
            }
        }

        public void SetFullScreen()
        {
            // The layout flags lay content out as if the bars were hidden. ImmersiveSticky lets a
            // swipe show the bars briefly before they hide again.
            const SystemUiFlags flags = SystemUiFlags.Fullscreen | SystemUiFlags.ImmersiveSticky | SystemUiFlags.HideNavigation | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LayoutFullscreen;
            // The cast is needed because the binding types SystemUiVisibility as
            // StatusBarVisibility.
            Window.DecorView.SystemUiVisibility = (StatusBarVisibility)flags;
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == SAVE_ZIP_FILE_REQUEST_CODE && resultCode == Result.Ok)
            {
                LoggingUtils.SaveLogs(this, data);
            }
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // The base activity handles the key first. Only keys it leaves unhandled go to the
            // visible session fragment, and the result is false when no fragment is visible.
            bool res = base.OnKeyDown(keyCode, e);
            if (res)
            {
                return true;
            }
            return CurrentInSessionFragment?.OnKeyDown(keyCode, e) ?? false;
        }

        public override bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            bool res = base.OnKeyUp(keyCode, e);
            if (res)
            {
                return true;
            }
            return CurrentInSessionFragment?.OnKeyUp(keyCode, e) ?? false;
        }

        public override bool OnKeyMultiple(Keycode keyCode, int repeatCount, KeyEvent e)
        {
            // The order is reversed here: a visible session fragment gets the event, and the base
            // handles it only when no fragment is visible.
            return CurrentInSessionFragment?.OnKeyMultiple(keyCode, repeatCount, e) ?? base.OnKeyMultiple(keyCode, repeatCount, e);
        }


        public override bool DispatchKeyEvent(KeyEvent e)
        {
            // A Back key from a mouse goes to the session fragment and is always consumed, even
            // with no fragment visible. It therefore never reaches OnBackPressed or its disconnect
            // prompt.
            if (e.KeyCode == Keycode.Back && e.IsFromSource(InputSourceType.Mouse))
            {
                CurrentInSessionFragment?.DispatchKeyEvent(e);
                return true;
            }
            return base.DispatchKeyEvent(e);
        }

        public InSessionFragment CurrentInSessionFragment
        {
            get
            {
                // Looks the fragment up by a tag equal to its class name. It returns null when the
                // fragment is missing or hidden, so a hidden session receives no input.
                AndroidX.Fragment.App.Fragment f = SupportFragmentManager.FindFragmentByTag(nameof(InSessionFragment));
                if (f != null && f.IsVisible)
                {
                    return (InSessionFragment)f;
                }

                return null;
            }
        }

        public LoggingSettingFragment CurrentLoggingSettingFragment
        {
            get
            {
                AndroidX.Fragment.App.Fragment f = SupportFragmentManager.FindFragmentByTag(nameof(LoggingSettingFragment));
                if (f != null && f.IsVisible)
                {
                    return (LoggingSettingFragment)f;
                }

                return null;
            }
        }

        private void CheckPermission()
        {
            // Devices without a microphone are never asked for the permission.
            if (!PackageManager.HasSystemFeature(PackageManager.FeatureMicrophone))
            {
                return;
            }
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.RecordAudio) != Permission.Granted)
            {
                // The request is asynchronous, so OnCreate continues without waiting for the
                // user's answer.
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.RecordAudio }, PERMISSION_AUDIO_REQUEST_CODE);
            }
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            // Keeps the locale current, because locale changes arrive here instead of recreating
            // the activity.
            _localizationManager.Locale = LocaleUtils.GetLanguageCountryString(newConfig.Locales.Get(0));
        }

        public override void OnBackPressed()
        {
            if (CurrentInSessionFragment != null)
            {
                // The dialog can't be cancelled, so the user must choose: Yes disconnects and No
                // just closes it.
                new AndroidX.AppCompat.App.AlertDialog.Builder(this)
                    .SetCancelable(false)
                    .SetMessage(Resource.String.dialog_disconnect)
                    .SetPositiveButton(Resource.String.dialog_yes, HandleDisconnect)
                    .SetNegativeButton(Resource.String.dialog_no, (IDialogInterfaceOnClickListener)null)
                    .Show();
                return;
            }
            base.OnBackPressed();
        }

        private void HandleDisconnect(object sender, EventArgs e)
        {
            // The termination metric is emitted before the disconnect starts.
            Metric.Emit(Operation.Session, MetricName.TerminateWorkSpace);
            _disconnectAction.DisconnectWorkspace();
        }
    }
}
