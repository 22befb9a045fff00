using Foundation;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.macOS.UseCases.SessionEndedUseCase
{
    /// <summary>
    /// The page after a session ends: why it ended, the user and registration, Reconnect while the
    /// saved sign-in may be reused, and the way back to sign-in.
    /// </summary>
    [Register("SessionEndedViewController")]
    public class SessionEndedViewController : BaseWorkspaceStatusViewController<ISessionEndedPresenterInput>, ISessionEndedPresenterOutput
    {
        public void SetData(SessionEndedDto dto)
        {
            SetTitle(dto.Title ?? LocalizedStrings.DISCONNECTED);
            SetMessage(dto.LocalizedMessage);
            SetUsername(dto.UserName);
            SetRegistrationCode(dto.CustomDescription);
            SetLoginLink();
            if (dto.ShouldHideReconnectButton)
            {
                HideActionButton();
                return;
            }
            SetReconnectButton();
        }
    }
}
