/*
 * Menu action that sends the menu router to the key settings use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class KeySettingsUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public KeySettingsUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        /// <summary>
        /// This is an explicit implementation, so it can only be called through an IActionHandler
        /// reference.
        /// </summary>
        void IActionHandler.HandleAction(ActionContext ac)
        {
            _menuRouter.NavigateToKeySettingsUseCase();
        }
    }
}
