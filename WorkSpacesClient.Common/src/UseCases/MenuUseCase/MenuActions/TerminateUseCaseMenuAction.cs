/*
 * Menu action that opens the end-pools-session use case with false as its flag, the same route
 * QuitPoolsWorkspaceMenuAction uses with true.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class TerminateUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public TerminateUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToEndPoolsSessionUseCase(false);
        }
    }
}
