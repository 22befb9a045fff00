/*
 * Sends one authentication request, built from the given details and jsessionId, to a list of
 * broker endpoints paired with their types, and returns an AuthenticateResultDto.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public interface IAuthenticateGateway
    {
        /// <summary>
        /// The timeout defaults to the shared API default in milliseconds; as a uint it cannot be
        /// negative.
        /// </summary>
        Task<AuthenticateResultDto> Authenticate(BaseAuthenticationDetails authDetails, string jsessionId, List<(string, GenericEndpointType)> wsBrokerEndpoints, SessionContext sessionContext, uint timeOutInMilliSeconds = Constants.Constants.ApiDefaultTimeoutInMilliSeconds);
    }
}
