using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    /// <summary>
    /// Cached view of client customization. GetClientConfiguration loads the data, and the branding
    /// and add-in getters return null when nothing is available.
    /// </summary>
    public interface IClientCustomizationServiceManager
    {
        /// <summary>
        /// Get Client Configuration
        /// </summary>
        /// <returns>Whether or not the call was successful</returns>
        bool GetClientConfiguration();

        /// <summary>
        /// Get Client Branding
        /// </summary>
        /// <returns>ClientBrandingDto</returns>
        ClientBrandingDto? GetClientBranding();

        /// <summary>
        /// Get Client Add Ins
        /// </summary>
        /// <returns>List of AddIns</returns>
        List<AddInDto>? GetClientAddIns();
    }
}
