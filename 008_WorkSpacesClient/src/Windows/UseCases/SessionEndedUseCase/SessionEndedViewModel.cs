using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Windows.UseCases.SessionEndedUseCase
{
    /// <summary>
    /// Status page shown after a session ends, with the way back in that the presenter offers.
    /// </summary>
    public class SessionEndedViewModel : BaseWorkspaceStatusViewModel<ISessionEndedPresenterInput>, ISessionEndedPresenterOutput
    {
        public SessionEndedDto Data { get; private set; }

        public void SetData(SessionEndedDto dto)
        {
            Data = dto;
            OnPropertyChanged(nameof(Data));
        }
    }
}
