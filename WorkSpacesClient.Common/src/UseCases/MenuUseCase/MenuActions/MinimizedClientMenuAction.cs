/*
 * Menu action that ignores its action context and forwards each click to the injected handler's
 * MinimizedClient call.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class MinimizedClientMenuAction : IActionHandler
    {
        private IMinimizedClientMenuAction _actionHandler;

        public MinimizedClientMenuAction(IMinimizedClientMenuAction actionHandler)
        {
            _actionHandler = actionHandler;
        }

        public void HandleAction(ActionContext ac)
        {
            _actionHandler.MinimizedClient();
        }
    }
}
