/*
 * Menu action that ignores its action context and has the menu router navigate to the
 * change-language use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class ChangeLanguageUseCaseMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public ChangeLanguageUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToChangeLanguageUseCase();
        }
    }
}
