/*
 * Declares the presenter input that starts an asynchronous terminate.
 */
using WorkSpacesClient.Common.Infrastructure;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.TerminateUseCase
{
    public interface ITerminateUseCaseInput: IPresenterInputBase
    {
        Task Terminate();
    }
}
