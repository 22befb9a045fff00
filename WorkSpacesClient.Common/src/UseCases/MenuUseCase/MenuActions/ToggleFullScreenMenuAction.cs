/*
 * Menu action that ignores its action context and forwards each click to the injected handler's
 * ToggleFullScreenMode call.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class ToggleFullScreenMenuAction : IActionHandler
    {
        private IToggleFullScreenMenuAction _actionHandler;

        public ToggleFullScreenMenuAction(IToggleFullScreenMenuAction actionHandler)
        {
            _actionHandler = actionHandler;
        }

        public void HandleAction(ActionContext ac)
        {
            _actionHandler.ToggleFullScreenMode();
        }
    }
}
