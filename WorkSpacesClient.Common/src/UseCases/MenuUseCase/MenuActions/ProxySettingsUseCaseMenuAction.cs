/*
 * Menu action that ignores its action context and has the menu router navigate to the proxy
 * settings use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class ProxySettingsUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public ProxySettingsUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToProxySettingsUseCase();
        }
    }
}
