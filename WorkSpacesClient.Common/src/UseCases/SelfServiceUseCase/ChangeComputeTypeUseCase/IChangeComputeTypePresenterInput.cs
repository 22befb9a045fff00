/*
 * Declares the compute type change request, plus mappings from a long compute type name to a short
 * name and to a description.
 */
using WorkSpacesClient.Common.Infrastructure;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    public interface IChangeComputeTypePresenterInput : IPresenterInputBase
    {
        Task ChangeComputeType(string newComputeType);

        string GetShortComputeType(string longComputeType);

        string GetComputeTypeDescription(string longComputeType);
    }
}
