/*
 * Menu action handler that passes the dispatched action context unchanged to the menu router's
 * device-redirection navigation. The router is supplied through the constructor.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Action for calling DeviceRedirectionUseCase
    /// </summary>
    public class DesktopDeviceRedirectionUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public DesktopDeviceRedirectionUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToDeviceRedirectionUseCase(actionContext);
        }
    }
}
