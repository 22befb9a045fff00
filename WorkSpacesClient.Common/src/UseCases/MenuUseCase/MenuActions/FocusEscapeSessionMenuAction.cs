/*
 * Menu action that ignores its action context and forwards each click to the injected handler's
 * FocusEscapeSession call.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class FocusEscapeSessionMenuAction : IActionHandler
    {
        private IFocusEscapeSessionMenuAction _actionHandler;

        public FocusEscapeSessionMenuAction(IFocusEscapeSessionMenuAction actionHandler)
        {
            _actionHandler = actionHandler;
        }

        public void HandleAction(ActionContext ac)
        {
            _actionHandler.FocusEscapeSession();
        }
    }
}
