/*
 * Menu action that ignores its action context and has the menu router navigate to the rebuild use
 * case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class RebuildUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public RebuildUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToRebuildUseCase();
        }
    }
}
