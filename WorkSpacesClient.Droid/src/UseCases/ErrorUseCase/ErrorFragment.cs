/*
 * Draws an error screen from an ErrorUiContextDTO passed in by the error presenter.
 * SetErrorContext first hides the action buttons and links, then fills in the title and message.
 * Next it picks at most one of the action button or the reconnect button, and sets the
 * back-to-login link and the optional change-registration link. Finally it chooses the status
 * icon.
 */
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.BaseStatusUseCase;

namespace WorkSpacesClient.Droid.UseCases.ErrorUseCase
{
    public class ErrorFragment : BaseStatusFragment<IErrorPresenterInput>, IErrorPresenterOutput
    {
        public void SetErrorContext(ErrorUiContextDTO dto)
        {
            HideActionButtonsAndLinks();

            // A null title or description is shown as an empty string.
            Title.Text = dto.ErrorTitle ?? string.Empty;
            Message.Text = dto.LocalizedErrorDescription ?? string.Empty;

            // The reconnect button is considered only when no action button type is set, so a
            // typed action button always takes precedence.
            if (dto.ActionButtonType != ButtonType.None)
            {
                ActionButton.Visibility = Android.Views.ViewStates.Visible;
                // The handler reads ButtonAction from the DTO at click time; if it is null, the
                // click does nothing.
                ActionButton.Click += (sender, arg) => dto.ButtonAction?.Invoke();
                switch (dto.ActionButtonType)
                {
                    case ButtonType.REFRESH:
                        ActionButton.SetText(Resource.String.retry);
                        break;
                    // Only REFRESH (retry) has a label; any other non-None type makes the button visible and
                    // then hides it again.
                    default:
                        ActionButton.Visibility = Android.Views.ViewStates.Gone;
                        break;
                }
            }
            else if (dto.ShouldShowReconnectButton)
            {
                SetReconnectButton();
            }
            else
            {
                HideActionButton();
            }

            BackToLogin.SetText(Resource.String.back_to_login);
            BackToLogin.Click += (sender, e) => { Presenter.NavigateToBeginPreSessionUseCase(); };
            BackToLogin.Visibility = dto.ShouldShowBackToLogin
                ? Android.Views.ViewStates.Visible
                : Android.Views.ViewStates.Gone;

            if (dto.ShouldShowChangeRegistrationButton)
            {
                SetChangeRegistrationLink();
            }

            // Stops any animation left on the icon before its image is replaced. The no-network
            // icon wins over the informational icon, and the error icon is the fallback.
            StatusIcon.ClearAnimation();
            if (dto.ShouldShowNoNetworkIcon)
            {
                StatusIcon.SetImageResource(Resource.Drawable.img_no_connection);
            }
            else if (dto.ShouldShowInformationalIcon)
            {
                StatusIcon.SetImageResource(Resource.Drawable.ic_information_filled_24dp);
            }
            else
            {
                StatusIcon.SetImageResource(Resource.Drawable.ic_error_filled_24dp);
            }
        }
    }
}
