/*
 * Declares the shell presenter input, which has a route to manage registrations.
 */
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.ShellUseCase
{
    public interface IShellPresenterInput : IPresenterInputBase
    {
        void NavigateToManageRegistrations();
    }
}
