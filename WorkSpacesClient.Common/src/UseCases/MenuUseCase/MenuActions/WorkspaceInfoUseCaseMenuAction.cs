/*
 * Menu action that ignores its action context and has the menu router navigate to the workspace
 * info use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class WorkspaceInfoUseCaseMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public WorkspaceInfoUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext ac)
        {
            _menuRouter.NavigateToWorkspaceInfoUseCase();
        }
    }
}
