/*
 * Holds a branding payload and an add-in list together so both can be kept as one cached unit; it
 * has no behavior of its own.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class ClientCustomizationCache
    {
        public ClientBrandingDto CachedBranding { get; set; }
        public List<AddInDto> CachedAddIns { get; set; }
    }
}
