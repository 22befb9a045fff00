/*
 * Menu action that ignores its action context and asks the menu router for the file transfer page.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class FileTransferMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;
        public FileTransferMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.FileTransferPage();
        }
    }
}
