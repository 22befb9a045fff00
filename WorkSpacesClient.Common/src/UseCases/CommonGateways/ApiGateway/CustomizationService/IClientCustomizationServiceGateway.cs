using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    /// <summary>
    /// Fetches the organisation's customization from the customization service.
    /// </summary>
    public interface IClientCustomizationServiceGateway
    {
        /// <summary>
        /// Makes a request to the clientCustomizationService
        /// </summary>
        /// <param name="uri">url for client customization service</param>
        /// <param name="orgName">org Name</param>
        /// <returns></returns>
        Task<GetClientCustomizationResponseDto?> GetClientCustomization(List<(string, GenericEndpointType)> uri, string orgName);
    }
}
