/*
 * Starts the shell use case without doing any work, and passes the request to manage registrations
 * to the injected shell router, which opens the register use case.
 */
namespace WorkSpacesClient.Common.UseCases.ShellUseCase;

using System.Threading.Tasks;
using Infrastructure;

public class ShellPresenter : PresenterBase<IShellPresenterOutput>, IShellPresenterInput
{
    private readonly IShellRouter _router;

    public ShellPresenter(IShellRouter router)
    {
        _router = router;
    }

    public Task BeginUseCase()
    {
        return Task.CompletedTask;
    }

    public void NavigateToManageRegistrations()
    {
        _router.NavigateToRegisterUseCase();
    }
}
