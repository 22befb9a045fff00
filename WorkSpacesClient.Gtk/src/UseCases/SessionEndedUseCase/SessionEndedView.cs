/*
 * Fills the shared workspace status view with a "disconnected" screen built from a session-ended
 * DTO. The DTO decides whether the reconnect controls appear.
 */
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Gtk.UseCases.BaseStatusUseCase;

namespace WorkSpacesClient.Gtk.UseCases.SessionEndedUseCase
{
    public class SessionEndedView : BaseWorkspaceStatusView<ISessionEndedPresenterInput>, ISessionEndedPresenterOutput
    {
        public void SetData(SessionEndedDto dto)
        {
            SetTitle(LocalizedStrings.DISCONNECTED);
            SetStatusIcon(DISCONNECTED_ICON);

            // A null message is shown as an empty string.
            SetMessage(dto.LocalizedMessage ?? string.Empty);
            SetUsername(dto.UserName);
            SetRegistrationCode(dto.CustomDescription);
            SetLoginLink();
            SetChangeRegistrationLink();
            // When reconnect is hidden, the cancel button is hidden too and SetReconnectButton is
            // skipped. Otherwise the base view sets up the reconnect button.
            if (dto.ShouldHideReconnectButton)
            {
                _reconnectButton.Visible = false;
                _cancelButton.Visible = false;
                return;
            }
            SetReconnectButton();
        }
    }
}
