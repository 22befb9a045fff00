/*
 * Menu action that ignores its action context and tells the menu router to quit the workspace.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class QuitWorkspaceMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public QuitWorkspaceMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext ac)
        {
            _menuRouter.QuitWorkspace();
        }
    }
}
