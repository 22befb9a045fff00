/*
 * Declares no members of its own: IsBetaPresenter uses only what BaseWorkspaceStatusInteractor
 * provides, built from the session manager and settings interactor passed through here.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.IsBetaUseCase
{
    public class IsBetaInteractor: BaseWorkspaceStatusInteractor
    {
        public IsBetaInteractor(ISessionManager sessionManager, ISettingsInteractor settingsInteractor) : base(sessionManager, settingsInteractor)
        {
        }
    }
}
