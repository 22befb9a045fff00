/*
 * Menu action that, whatever the action context holds, asks the shared menu router to show the
 * about-workspace dialog.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class AboutWorkspaceUseCaseMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public AboutWorkspaceUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.ShowAboutWorkspaceDialog();
        }
    }
}
