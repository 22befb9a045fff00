/*
 * Menu action that ignores its action context and has the menu router navigate to the reboot use
 * case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class RebootUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public RebootUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToRebootUseCase();
        }
    }
}
