/*
 * Shows progress while the workspace changes running mode: a spinning status icon and a message
 * naming the target mode. The presenter replaces these with a check or error icon by calling
 * ShowSuccess or ShowError. The router sets the mode through SetNewRunningMode, and leaving the
 * view cancels the presenter's polling.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.Util;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModeTransitionFragment : BaseMenuFragment<ISwitchRunningModeTransitionPresenterInput>,
        ISwitchRunningModeTransitionPresenterOutput
    {
        private TextView _resultTextView;
        private ImageView _icon;

        /// <summary>
        /// Must be set before OnViewCreated, because the message text is formatted from it there.
        /// </summary>
        private RunningMode _newRunningMode;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.transistion_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            Title = GetString(Resource.String.running_mode_menu);

            _icon = (ImageView) view.FindViewById(Resource.Id.status_icon);
            _icon.SetLayerType(LayerType.Software, null);
            if (_icon.Animation == null)
            { 
                _icon.StartAnimation(AnimationUtils.GetRotateAnimation());
            }
            
            _resultTextView = (TextView) view.FindViewById(Resource.Id.result_text);

            _resultTextView.Text = string.Format(GetString(Resource.String.transition_message),
                _newRunningMode.GetDescriptionFromEnumValue());

        }

        public override void OnDestroyView()
        {
            // Polling is cancelled whenever the view is torn down, whether or not the switch has
            // finished.
            Presenter.CancelPolling();
            base.OnDestroyView();
        }

        public void CloseDialog()
        {
            Dismiss();
        }

        public void ShowSuccess()
        {
            // The spin is stopped before the image is swapped, so the check icon stays still.
            _icon.ClearAnimation();
            _icon.SetImageResource(Resource.Drawable.ic_check);
            _resultTextView.Text = string.Format(GetString(Resource.String.transition_success_message),
                _newRunningMode.GetDescriptionFromEnumValue());
        }

        public void SetNewRunningMode(RunningMode runningMode)
        {
            _newRunningMode = runningMode;
        }

        public void ShowError()
        {
            _icon.ClearAnimation();
            _icon.SetImageResource(Resource.Drawable.ic_error);
            // Unlike the success text, the warning text does not name the mode.
            _resultTextView.Text = GetString(Resource.String.transition_warning_message); // warning message
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // The icon's animation is restarted after a configuration change, so the spinner keeps
            // moving while the transition is pending.
            AnimationUtils.RestartAnimation(_icon);
        }
    }
}
