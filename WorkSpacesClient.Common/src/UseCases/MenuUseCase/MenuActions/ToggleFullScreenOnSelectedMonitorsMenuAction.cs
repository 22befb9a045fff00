/*
 * Menu action that ignores its action context and forwards each click to the injected handler's
 * ToggleFullScreenOnSelectedMonitorsMode call, the selected-monitors counterpart of
 * ToggleFullScreenMenuAction.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class ToggleFullScreenOnSelectedMonitorsMenuAction : IActionHandler
    {
        private IToggleFullScreenOnSelectedMonitorsMenuAction _actionHandler;

        public ToggleFullScreenOnSelectedMonitorsMenuAction(IToggleFullScreenOnSelectedMonitorsMenuAction actionHandler)
        {
            _actionHandler = actionHandler;
        }

        public void HandleAction(ActionContext ac)
        {
            _actionHandler.ToggleFullScreenOnSelectedMonitorsMode();
        }
    }
}
