/*
 * Menu action that ignores its action context and has the menu router navigate to the
 * switch-running-mode use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class SwitchRunningModeUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public SwitchRunningModeUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToSwitchRunningModeUseCase();
        }
    }
}
