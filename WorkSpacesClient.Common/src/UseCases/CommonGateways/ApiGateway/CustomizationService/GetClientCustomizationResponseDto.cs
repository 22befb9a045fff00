/*
 * Deserialization target for a customization lookup, holding the add-in list, per-device branding
 * and configuration flags.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class GetClientCustomizationResponseDto
    {
        public List<AddInDto> AddIns { get; set; }
        public ClientBrandingDto Branding { get; set; }
        public ClientConfigurationDto Configuration { get; set; }
    }
}
