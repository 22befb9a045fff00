/*
 * Menu action that ignores its action context and has the menu router navigate to the health check
 * use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class HealthCheckUseCaseMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public HealthCheckUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext ac)
        {
            _menuRouter.NavigateToHealthCheckUseCase();
        }
    }
}
