/*
 * Menu action that ignores its action context and has the menu router navigate to the hardware
 * acceleration use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    class HardwareAccelerationUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public HardwareAccelerationUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToHardwareAccelerationUseCase();
        }
    }
}
