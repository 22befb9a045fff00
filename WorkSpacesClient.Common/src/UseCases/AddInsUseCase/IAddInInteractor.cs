/*
 * A single asynchronous call that yields the list of add-ins as AddInDto objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public interface IAddInInteractor
    {
        Task<List<AddInDto>> GetAddIns();
    }
}
