/*
 * Menu action that ignores its action context and sends the router to the automatic log upload use
 * case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    class AutoLogUploadUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public AutoLogUploadUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToAutoLogUploadUseCase();
        }
    }
}
