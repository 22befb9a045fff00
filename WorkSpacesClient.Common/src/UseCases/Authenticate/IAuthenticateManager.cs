/*
 * Steers authentication: ProceedTo takes the candidate authentication methods and start-up config,
 * BeginReauthenticate restarts, NavigateToErrorPage passes an ErrorContextDto, and Complete ends
 * the flow.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate
{
    public interface IAuthenticateManager
    {
        void BeginReauthenticate();
        void ProceedTo(IEnumerable<BaseAuthenticationMethod> methods, StartUpConfigDto startUpConfigDto);
        void NavigateToErrorPage(ErrorContextDto dto);
        void Complete();
    }
}
