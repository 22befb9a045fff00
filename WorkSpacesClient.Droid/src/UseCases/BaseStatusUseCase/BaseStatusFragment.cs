/*
 * Shows a status screen for a workspace operation: logo, title, message, user name, registration
 * code and a spinning status icon, plus one action button and two links. A presenter drives it
 * through the output-interface methods, which fill in text, replace the spinner with an error
 * image and reveal controls. Clicks on those controls call back into the presenter to navigate.
 * The view fields are only valid after OnCreateView has run, and the fragment must be hosted by
 * MainActivity. Subclasses reuse the whole layout and can override CancelHandler to change what
 * the action button does.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;

using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.Util;

namespace WorkSpacesClient.Droid.UseCases.BaseStatusUseCase
{
    public class BaseStatusFragment<T> : BaseFragment<T>, IBaseWorkspaceStatusPresenterOutput
        where T : class, IBaseWorkspaceStatusPresenterInput
    {
        /// <summary>
        /// View references looked up in OnCreateView; they stay null until then, so every Set, Show
        /// and Hide method below assumes the view has already been created.
        /// </summary>
        protected ImageView Logo;
        protected TextView Title;
        protected TextView Message;
        protected ImageView StatusIcon;
        protected TextView UserName;
        protected TextView RegCode;
        protected TextView Region;

        /// <summary>
        /// ActionButton serves both cancel and reconnect, and ActionLink is bound to the
        /// backToRegistration view; each control is shown by the method that sets its text and
        /// handler.
        /// </summary>
        protected Button ActionButton;
        protected TextView BackToLogin;
        protected TextView ActionLink;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var fragmentView = inflater.Inflate(Resource.Layout.base_status_fragment, container, false);

            Logo = fragmentView.FindViewById<ImageView>(Resource.Id.client_logo);
            Title = fragmentView.FindViewById<TextView>(Resource.Id.title);
            Message = fragmentView.FindViewById<TextView>(Resource.Id.message);
            UserName = fragmentView.FindViewById<TextView>(Resource.Id.username);
            RegCode = fragmentView.FindViewById<TextView>(Resource.Id.reg_code);
            Region = fragmentView.FindViewById<TextView>(Resource.Id.region);
            ActionButton = fragmentView.FindViewById<Button>(Resource.Id.btnAction);
            BackToLogin = fragmentView.FindViewById<TextView>(Resource.Id.backToLogin);
            ActionLink = fragmentView.FindViewById<TextView>(Resource.Id.backToRegistration);
            StatusIcon = fragmentView.FindViewById<ImageView>(Resource.Id.status_image);
            StatusIcon.SetLayerType(LayerType.Software, null);

            // The rotate animation is started only when the icon has none attached, so an
            // animation already running on it is not replaced.
            var statusIconAnim = StatusIcon.Animation;
            if (statusIconAnim == null)
            {
                StatusIcon.StartAnimation(Util.AnimationUtils.GetRotateAnimation());
            }

            return fragmentView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The cast below requires the host activity to be MainActivity; any other host throws
            // InvalidCastException.
            base.OnViewCreated(view, savedInstanceState);
            ((MainActivity)Activity).SetFullScreen();
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Hides the soft keyboard when this screen appears, using the window token of the view
            // that OnCreateView returned.
            var imm = (InputMethodManager) Activity.GetSystemService(Context.InputMethodService);

            imm.HideSoftInputFromWindow(View.WindowToken, HideSoftInputFlags.None);
        }

        public void HideActionButtonsAndLinks()
        {
            ActionButton.Visibility = ViewStates.Gone;
            BackToLogin.Visibility = ViewStates.Gone;
            ActionLink.Visibility = ViewStates.Gone;
        }

        public void HideActionButton()
        {
            ActionButton.Visibility = ViewStates.Gone;
        }

        public void SetCancelButton()
        {
            ActionButton.SetText(Resource.String.cancel_session_button);
            // Removing the handler before adding it keeps exactly one subscription however often
            // this runs, because removing a handler that is not attached does nothing; the same
            // pattern is used below.
            ActionButton.Click -= CancelHandler;
            ActionButton.Click += CancelHandler;
            ActionButton.Visibility = ViewStates.Visible;
        }

        public void SetChangeRegistrationLink()
        {
            ActionLink.SetText(Resource.String.startup_change_registration_code);
            ActionLink.Click -= BackToRegistrationHandler;
            ActionLink.Click += BackToRegistrationHandler;
            ActionLink.Visibility = ViewStates.Visible;
        }

        public void SetLoginLink()
        {
            BackToLogin.SetText(Resource.String.login_text);
            BackToLogin.Click -= BackToLoginHandler;
            BackToLogin.Click += BackToLoginHandler;
            BackToLogin.Visibility = ViewStates.Visible;
        }

        public void SetMessage(string message)
        {
            Message.Text = message;
        }

        /// <summary>
        /// Differs from SetCancelButton only in its label: both wire CancelHandler, whose default
        /// navigates to the reconnect use case and which subclasses may override.
        /// </summary>
        public void SetReconnectButton()
        {
            ActionButton.SetText(Resource.String.reconnect);
            ActionButton.Click -= CancelHandler;
            ActionButton.Click += CancelHandler;
            ActionButton.Visibility = ViewStates.Visible;
        }

        public void SetRegistrationCode(string registrationCode)
        {
            RegCode.Text = registrationCode;
        }

        public void SetTitle(string title)
        {
            Title.Text = title;
        }

        /// <summary>
        /// Only fills the user name and registration code fields; the status icon keeps the
        /// animation started in OnCreateView.
        /// </summary>
        public void StartProgressBar(string username, string registrationcode)
        {
            SetUsername(username);
            SetRegistrationCode(registrationcode);
        }

        public void SetUsername(string username)
        {
            Log.Debug($"setting user name  {username}");
            UserName.Text = username;
        }

        public void SetWsAssets(Common.UseCases.CoBrandingUseCase.PlatformWsAssetsDto dto,
            Common.UseCases.CommonGateways.ApiGateway.CustomizationService.ClientBrandingDto clientBrandingDto)
        {
            // Client branding with an Android entry takes priority and returns early, so
            // co-branding assets are then ignored; if neither applies, the logo keeps its layout
            // default.
            if (clientBrandingDto != null &&
                clientBrandingDto.DeviceTypeAndroid != null)
            {
                Util.CoBrandingUtils.SetLogo(Logo, clientBrandingDto);
                return;
            }

            if (dto != null && dto.IsCoBranded)
            {
                Util.CoBrandingUtils.SetLogo(Logo, dto);
            }
        }

        public void ShowErrorIcon()
        {
            // Clearing the animation first stops the rotation, so the error image stays still.
            StatusIcon.ClearAnimation();
            StatusIcon.SetImageResource(Resource.Drawable.error_white);
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            SetMessage(localizedMessage);
            StatusIcon.ClearAnimation();
            StatusIcon.SetImageResource(Resource.Drawable.error_white);
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
            // Delegates entirely, so both cases show the same message and error icon.
            ShowErrorWithoutRetry(localizedMessage);
        }

        protected virtual void CancelHandler(object sender, EventArgs args)
        {
            // Null-conditional call: a click before a presenter is attached does nothing.
            // SessionProvisionFragment and PrepareWorkspaceFragment override this to cancel the
            // operation instead.
            Presenter?.NavigateToReconnectUseCase();
        }

        void BackToLoginHandler(object sender, EventArgs args)
        {
            Presenter?.NavigateToBeginPreSessionUseCase();
        }

        void BackToRegistrationHandler(object sender, EventArgs args)
        {
            Presenter?.NavigateToRegistrationUseCase();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // When this callback runs, the view is kept rather than recreated, so the animation
            // started in OnCreateView is restarted here.
            Util.AnimationUtils.RestartAnimation(StatusIcon);
        }
    }
}
