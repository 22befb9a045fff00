/*
 * Fetches auth info asynchronously from a registration code and its type, an endpoint list, the
 * device vendor, model and unique id, a code challenge and a username.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public interface IGetAuthInfoGateway
    {
        Task<GetAuthInfoResultDto> GetAuthInfo(string regCode, RegistrationType type,
            List<(string, GenericEndpointType)> endpointUrls, string vendorName, string modelNumber, string deviceUniqueId,
            string codeChallenge, string username);
    }
}
