/*
 * Renders an error screen from an ErrorUiContextDTO onto the shared status layout. It sets the
 * title, message and icon, then picks the buttons to show. A typed action button takes priority
 * over the reconnect button, and reconnect takes priority over the change-registration fallback.
 * The change-registration link's visibility is set last, from its own flag.
 */
using Gtk;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Gtk.UseCases.BaseStatusUseCase;

namespace WorkSpacesClient.Gtk.UseCases.ErrorUseCase
{
    public class ErrorView : BaseWorkspaceStatusView<IErrorPresenterInput>, IErrorPresenterOutput 
    {
        public void SetErrorContext(ErrorUiContextDTO context) 
        {
            SetTitle(context.ErrorTitle);
            SetMessage(context.LocalizedErrorDescription);

            if (context.ShouldShowNoNetworkIcon)
            {
                SetStatusIcon(NO_NETWORK_ICON);
            }
            else
            {
                SetStatusIcon(ERROR_ICON);
            }

            if (context.ShouldShowBackToLogin)
            {
                SetLoginLink();
            }

            // Any action type other than None hides reconnect and cancel. Only REFRESH gets a
            // labelled, wired button; any other type hides the action button again. The cast
            // assumes the button's child is a Label.
            if (context.ActionButtonType != ButtonType.None)
            {
                _reconnectButton.Visible = false;
                _cancelButton.Visible = false;
                _contextActionButton.Visible = true;
                if (context.ActionButtonType == ButtonType.REFRESH) 
                {
                    ((Label)_contextActionButton.Child).Text = LocalizedStrings.REFRESH_BUTTON;
                    _contextActionButton.Clicked += (sender, args) => context.ButtonAction?.Invoke();
                }
                else
                {
                    _contextActionButton.Visible = false;
                }
            }
            else if (context.ShouldShowReconnectButton)
            {
                SetReconnectButton();
            }
            else
            {
                SetChangeRegistrationLink();
                _reconnectButton.Visible = false;
                _cancelButton.Visible = false;
            }

            // This runs after all the branches, so the context flag decides the link's final
            // visibility.
            _changeRegistrationLink.Visible = context.ShouldShowChangeRegistrationButton;
        }
    }
}
