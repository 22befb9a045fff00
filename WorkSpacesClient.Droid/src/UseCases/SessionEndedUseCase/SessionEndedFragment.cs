/*
 * Status screen shown after a session ends. Once the view exists it sets up the login and
 * change-registration links, and it asks the presenter to refresh on every resume. SetData applies
 * a SessionEndedDto to the shared status views from BaseStatusFragment.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Droid.UseCases.BaseStatusUseCase;
using WorkSpacesClient.Droid.Util;

namespace WorkSpacesClient.Droid.UseCases.SessionEndedUseCase
{
    public class SessionEndedFragment : BaseStatusFragment<ISessionEndedPresenterInput>,
        ISessionEndedPresenterOutput
    {
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            SetLoginLink();
            SetChangeRegistrationLink();
        }

        public override void OnResume()
        {
            base.OnResume();
            // The null-conditional skips the refresh when no presenter is set yet.
            Presenter?.UpdateUI();
        }

        public void SetData(SessionEndedDto dto)
        {
            SetUsername(dto.UserName);
            SetRegistrationCode(dto.CustomDescription);
            Title.Text = dto.Title;

            // The spinner only starts when no animation is running, so repeated SetData calls do
            // not restart it. The error case stops any rotation before showing the error icon.
            if (dto.ShouldShowSpinner)
            {
                if (StatusIcon.Animation == null)
                {
                    StatusIcon.StartAnimation(AnimationUtils.GetRotateAnimation());
                }
            }
            else
            {
                StatusIcon.ClearAnimation();
                StatusIcon.SetImageResource(Resource.Drawable.ic_error);
            }

            // A null message hides the view. A non-null message sets it back to visible.
            if (dto.LocalizedMessage == null)
            {
                Message.Visibility = ViewStates.Gone;
            }
            else
            {
                Message.Visibility = ViewStates.Visible;
                Message.Text = dto.LocalizedMessage;
            }

            // One flag controls both the action link and the back-to-login link.
            ActionLink.Visibility = dto.ShouldShowLinks ? ViewStates.Visible : ViewStates.Gone;
            BackToLogin.Visibility = dto.ShouldShowLinks ? ViewStates.Visible : ViewStates.Gone;

            // The flag is inverted: the reconnect button is set up unless
            // ShouldHideReconnectButton is true, in which case it is removed from the layout.
            if (!dto.ShouldHideReconnectButton)
            {
                SetReconnectButton();
            }
            else
            {
                ActionButton.Visibility = ViewStates.Gone;
            }
        }
    }
}
