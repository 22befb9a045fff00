using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication
{
    /// <summary>
    /// Interface for the SSO Authentication Method interactor
    /// Initialise must be called before GetSSOUrl or AuthenticateWith, since it sets the method
    /// they use.
    /// </summary>
    public interface ISSOAuthenticationInteractor
    {
        void Initialise(SSOAuthenticationMethod method);
        SSOUrl GetSSOUrl();
        /// <summary>
        /// The state value is passed together with the authorization code for the interactor to
        /// check.
        /// </summary>
        Task<AuthenticateResultDto> AuthenticateWith(string authCode, string state, string authProivder);
    }
}
