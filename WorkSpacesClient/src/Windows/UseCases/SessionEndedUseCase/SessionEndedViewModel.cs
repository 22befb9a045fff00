using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.SessionEndedUseCase
{
    /// <summary>
    /// Status page shown after a session ends: why, for whom, and the ways back in (reconnect unless
    /// the presenter hides it, sign in, change registration), as on Linux.
    /// </summary>
    public class SessionEndedViewModel : BaseWorkspaceStatusViewModel<ISessionEndedPresenterInput>, ISessionEndedPresenterOutput
    {
        public SessionEndedDto Data { get; private set; }

        public void SetData(SessionEndedDto dto)
        {
            Data = dto;
            OnPropertyChanged(nameof(Data));
            SetTitle(LocalizedStrings.DISCONNECTED);
            SetMessage(dto.LocalizedMessage ?? string.Empty);
            SetUsername(dto.UserName);
            SetRegistrationCode(dto.CustomDescription);
            SetLoginLink();
            SetChangeRegistrationLink();
            IsReconnectButtonVisible = !dto.ShouldHideReconnectButton;
        }
    }
}
