/*
 * Extends the workspace status interactor with an asynchronous remember-me check and a synchronous
 * auth token expiry check.
 */
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SessionEndedUseCase
{
    public interface ISessionEndedInteractor : IBaseWorkspaceStatusInteractor
    {
        Task<bool> GetIsRememberMeDisabled();

        bool GetIsAuthTokenExpired();
    }
}
