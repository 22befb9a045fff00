/*
 * Menu action handler that ignores its context and tells the menu router, supplied through the
 * constructor, to navigate to the registration use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    public class RegistrationUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public RegistrationUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext context)
        {
            _menuRouter.NavigateToRegisterUseCase();
        }
    }
}
