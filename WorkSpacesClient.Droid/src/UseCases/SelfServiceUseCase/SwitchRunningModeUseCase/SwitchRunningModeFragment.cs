/*
 * Shows the workspace's allowed running modes as a single-choice list and sends the chosen one to
 * the presenter. The presenter calls SetRunningModeList with mode names and the current mode. Each
 * name becomes a RunningModeItem whose check callback records _selectedRunningMode, enables the
 * switch button only for a different mode, and unchecks the other rows. The switch button then
 * passes _selectedRunningMode to Presenter.SwitchRunningMode, and the presenter follows up with
 * CloseDialog or an error.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.Menu;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModeFragment : BaseMenuFragment<ISwitchRunningModePresenterInput>,
        ISwitchRunningModePresenterOutput
    {
        private LinearLayout _modeContainer;
        private Button _switchButton;

        /// <summary>
        /// The mode the workspace runs in now; each new selection is compared against it.
        /// </summary>
        private RunningMode _currentRunningMode;
        /// <summary>
        /// The last mode checked in the list. Once its row is checked during SetRunningModeList, it
        /// starts out equal to the current mode.
        /// </summary>
        private RunningMode _selectedRunningMode;



        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.run_mode_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            Title = GetString(Resource.String.running_mode_menu);

            _modeContainer = (LinearLayout) view.FindViewById(Resource.Id.mode_container);
            _switchButton = (Button)view.FindViewById(Resource.Id.switch_button);

            _switchButton.Click += delegate
            {
                Presenter.SwitchRunningMode(_selectedRunningMode);
            };

        }
        public void ShowErrorWithRetry(string localizedMessage)
        {
            Log.Error("Error with retry for switching running mode");
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            DialogService.ShowDialog(Context, GetString(Resource.String.running_mode_menu),
                localizedMessage, GetString(Resource.String.ok_button),
                Resource.Drawable.ic_cross);
        }

        public void SetRunningModeList(List<string> runningModeList, RunningMode currentRunningMode)
        {
            _currentRunningMode = currentRunningMode;
            // The rows are rebuilt from scratch, so a repeated call replaces the list instead of
            // appending to it.
            _modeContainer.RemoveAllViews();
            for (int i = 0; i < runningModeList.Count; i++)
            {
                // Each entry must be an exact RunningMode member name; otherwise Enum.Parse throws
                // ArgumentException.
                RunningMode runningMode = (RunningMode) System.Enum.Parse(typeof(RunningMode), runningModeList[i]);
                var isRunningModeInUse = (runningMode == currentRunningMode);
                string description = null;

                switch (runningMode)
                {
                    case RunningMode.ALWAYS_ON:
                    {
                        description = LocalizedStrings.RUNNING_MODE_ALWAYS_ON_DESCRIPTION;
                        break;
                    }

                    case RunningMode.AUTO_STOP:
                    {
                        description = LocalizedStrings.RUNNING_MODE_AUTO_STOP_DESCRIPTION;
                        break;
                    }
                }

                var item = new RunningModeItem(Context);
                item.NameView.Text = runningMode.GetDescriptionFromEnumValue();
                item.DescriptionView.Text = description;
                item.InUseView.Visibility = isRunningModeInUse ? ViewStates.Visible : ViewStates.Invisible;
                // Example: with modes ALWAYS_ON and AUTO_STOP and AUTO_STOP as the current mode,
                // checking the second row during setup selects AUTO_STOP and disables the button.
                // Tapping the first row then selects ALWAYS_ON, enables the button and unchecks
                // the second row, whose own handler clears its Checked state.
                item.OnCheckedCallback = item =>
                {
                    // The selection is read back from the row's displayed name, which is the same
                    // text GetDescriptionFromEnumValue produced above.
                    _selectedRunningMode = item.NameView.Text.GetValueFromDescriptionWithDefault<RunningMode>();
                    _switchButton.Enabled = _currentRunningMode != _selectedRunningMode;
                    var curindex = _modeContainer.IndexOfChild(item);
                    for (var i = 0; i < _modeContainer.ChildCount; i++)
                    {
                        if (i != curindex)
                        {
                            var child = (RunningModeItem) _modeContainer.GetChildAt(i);
                            if (child.Checked)
                                child.RadioButtonView.Checked = false;
                        }
                    }
                };
                _modeContainer.AddView(item);

                // The row is checked only after its callback is set and it is added, so the
                // callback finds it in the container and sets the initial selection and button
                // state.
                if (runningMode == currentRunningMode)
                {
                    item.RadioButtonView.Checked = true;
                }
            }
        }
        public void CloseDialog()
        {
            Dismiss();
        }
    }
}
