/*
 * Menu action that opens the end-pools-session use case with true as its flag;
 * TerminateUseCaseMenuAction calls the same route with false.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class QuitPoolsWorkspaceMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public QuitPoolsWorkspaceMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext ac)
        {
            _menuRouter.NavigateToEndPoolsSessionUseCase(true);
        }
    }
}
