/*
 * Works on add-in windows: IsOpen and BringToFront take an IWindowIdentity, ShowAddInWindow opens
 * an add-in and returns its running browser info, and CloseAddInWindow closes one, with the bools
 * reporting the outcome.
 */
using Serilog;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public interface IAddInsWindowManager
    {
        bool IsOpen(IWindowIdentity winId);

        bool BringToFront(IWindowIdentity winId);

        Task<RunningBrowserInfo> ShowAddInWindow(AddInInfo addIn, bool isAutoLaunch);

        bool CloseAddInWindow(AddInInfo addIn);
    }
}
