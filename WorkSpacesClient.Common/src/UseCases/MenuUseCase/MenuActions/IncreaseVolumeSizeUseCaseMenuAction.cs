/*
 * Menu action that ignores its action context and has the menu router navigate to the
 * increase-volume-size use case.
 */
namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    public class IncreaseVolumeSizeUseCaseMenuAction : IActionHandler
    {
        private IMenuRouter _menuRouter;

        public IncreaseVolumeSizeUseCaseMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            _menuRouter.NavigateToIncreaseVolumeSizeUseCase();
        }
    }
}
