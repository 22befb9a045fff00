using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;

namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase
{
    /// <summary>
    /// Starts the pre-session step. The optional credentials may be null, in which case the lookup
    /// runs without them; the result drives which screen the router opens next.
    /// </summary>
    public interface IBeginPreSessionInteractor
    {
        /// <summary>
        /// Interactor http call auth mechanisms that the WSC Login page should render
        /// Then Navigate either to 1) self-service URL, if no auth mechanisms or 2) login page
        /// </summary>
        /// <returns></returns>
        Task<GetAuthInfoResultDto> StartPreSession(WarpdriveSuccessAuthCredentials? wsc = null);
    }
}
