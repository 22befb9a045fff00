/*
 * Menu action that ignores its action context and asks the menu router to open the user guide
 * page.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class OpenUserGuideMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;
        public OpenUserGuideMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.OpenUserGuidePage();
        }
    }
}
