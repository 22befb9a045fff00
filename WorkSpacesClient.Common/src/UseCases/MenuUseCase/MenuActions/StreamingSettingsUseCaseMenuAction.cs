/*
 * Menu action that ignores its action context and has the menu router navigate to the streaming
 * settings use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class StreamingSettingsUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public StreamingSettingsUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToStreamingSettingsUseCase();
        }
    }
}
