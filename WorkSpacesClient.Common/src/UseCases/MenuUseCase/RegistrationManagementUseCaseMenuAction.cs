/*
 * Menu action handler that ignores the action context and asks the menu router, supplied through
 * the constructor, to show the registration management dialog.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Action for showing the registration management dialog
    /// </summary>
    public class RegistrationManagementUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public RegistrationManagementUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext context)
        {
            _menuRouter.ShowRegistrationManagementDialog();
        }
    }
}
