/*
 * Declares the presenter input that starts an asynchronous rebuild.
 */
using WorkSpacesClient.Common.Infrastructure;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter
{
    public interface IRebuildPresenterInput : IPresenterInputBase
    {
        Task Rebuild();
    }
}
