/*
 * Menu action that ignores its action context and hands each click to the menu router's
 * SendFeedback call.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Used to send feedback about the client
    /// </summary>
    public class SendFeedbackUseCaseMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public SendFeedbackUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.SendFeedback();
        }
    }
}
