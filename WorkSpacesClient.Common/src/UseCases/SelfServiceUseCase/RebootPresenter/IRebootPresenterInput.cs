/*
 * Declares the presenter input that starts an asynchronous reboot.
 */
using WorkSpacesClient.Common.Infrastructure;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter
{
    public interface IRebootPresenterInput : IPresenterInputBase
    {
        Task Reboot();
    }
}
