/*
 * Menu action that ignores its action context and asks the menu router to show the
 * change-compute-type dialog.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    class ChangeComputeTypeUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public ChangeComputeTypeUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.ShowChangeComputeTypeDialog();
        }
    }
}
