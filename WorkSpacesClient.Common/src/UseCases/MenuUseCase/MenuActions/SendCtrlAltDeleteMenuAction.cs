/*
 * Menu action that ignores its action context and forwards each click to the injected handler's
 * SendCtrlAltDelete call.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class SendCtrlAltDeleteMenuAction : IActionHandler
    {
        private ISendCtrlAltDeleteMenuAction _actionHandler;

        public SendCtrlAltDeleteMenuAction(ISendCtrlAltDeleteMenuAction actionHandler)
        {
            _actionHandler = actionHandler;
        }

        public void HandleAction(ActionContext ac)
        {
            _actionHandler.SendCtrlAltDelete();
        }
    }
}
