namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Output side of the menu presenter, implemented by the view that draws the menu.
    /// </summary>
    public interface IMenuPresenterOutput
    {
        /// <summary>
        /// Tell view to render menu
        /// </summary>
        void RenderMenu(MenusDto menu);
    }
}
