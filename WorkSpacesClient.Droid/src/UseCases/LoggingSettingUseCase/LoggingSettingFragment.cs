/*
 * Shows the advanced logging setting as a menu dialog and lets the user extract the log file. On
 * view creation it reads the stored boolean through DroidExternalSettingsGateway and reflects it
 * in the switch and the extract button. While MainActivity's LoggingTask is still running, both
 * controls are disabled. Flipping the switch stores the new value, deletes the existing log when
 * turning logging off, reconfigures logging and shows or hides the extract button.
 * LoggingSettingMenuAction opens the screen from a menu action.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Droid.Util;

namespace WorkSpacesClient.Droid.UseCases.LoggingSettingUseCase
{
    public class LoggingSettingFragment: MenuFragmentWithoutPresenter
    {
        private Button _extractButton;
        private SwitchCompat _advancedLoggingSwitch;
        private IExternalSettingsGateway _externalSettingsGateway;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.logging_setting_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _externalSettingsGateway = new DroidExternalSettingsGateway(Context);
            _extractButton = view.FindViewById<Button>(Resource.Id.extract_log_button);
            _extractButton.Click += HandleExtractLog;
            _advancedLoggingSwitch = view.FindViewById<SwitchCompat>(Resource.Id.advanced_logging_switch);

            // A null LoggingTask counts as completed, so the controls start enabled; an unfinished
            // task starts them disabled with the generating text.
            SetUiEnabled(((MainActivity)Activity).LoggingTask?.IsCompleted ?? true);

            bool currentSetting = _externalSettingsGateway.ReadExternalSetting<bool>(ExternalSettingsNamespace.Logging, DroidExternalSettingsGateway.L3_LOGGING_KEY);

            if (currentSetting)
            {
                // Checked is set before the CheckedChange handler is attached below, so restoring
                // the saved value neither writes it back nor resets logging.
                _advancedLoggingSwitch.Checked = true;
                _extractButton.Visibility = ViewStates.Visible;
            }

            _advancedLoggingSwitch.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                _externalSettingsGateway.WriteExternalSetting<bool>(ExternalSettingsNamespace.Logging, DroidExternalSettingsGateway.L3_LOGGING_KEY, e.IsChecked);

                if (e.IsChecked == false)
                {
                    // When logging is turned off, the existing log is removed before
                    // SetupLogging(false) runs.
                    LoggingUtils.RemoveLog((MainActivity)Activity);
                }

                LoggingUtils.SetupLogging(e.IsChecked);
                _extractButton.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
            };
        }

        private void HandleExtractLog(object sender, System.EventArgs eventArgs)
        {
            LoggingUtils.ExtractLog((MainActivity)Activity);
        }

        /// <summary>
        /// Does nothing until OnViewCreated has found both views. Passing false disables the button
        /// and the switch, and replaces the button text with the generating-log string.
        /// </summary>
        public void SetUiEnabled(bool shouldEnable)
        {
            if (_extractButton != null && _advancedLoggingSwitch != null)
            {
                _extractButton.Enabled = shouldEnable;
                _extractButton.Text = GetString(shouldEnable ? Resource.String.extract_log : Resource.String.generating_log);
                _advancedLoggingSwitch.Enabled = shouldEnable;
            }
        }
    }

    public class LoggingSettingMenuAction : IActionHandler
    {
        private readonly MainActivity _mainActivity;

        public LoggingSettingMenuAction(MainActivity mainActivity)
        {
            _mainActivity = mainActivity;
        }

        public void HandleAction(ActionContext ac)
        {
            // Each menu action shows a fresh fragment instance under the tag
            // "LoggingSettingFragment".
            new LoggingSettingFragment().Show(_mainActivity.SupportFragmentManager, "LoggingSettingFragment");
        }
    }
}
