namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Input side of the menu presenter, called by the view when the menu is built or clicked.
    /// </summary>
    public interface IMenuPresenterInput
    {
        /// <summary>
        /// Called by Framework extension to action bound to UIElement, 
        /// eg a click on a menu item calls OnMenuItemClick with '<see cref="ActionContext"/>' parameter for interacting 
        /// with menu
        /// </summary>
        void OnMenuItemClick(ActionContext actionContext);

        /// <summary>
        /// Tell presenter that menu initialization has started
        /// </summary>
        void InitMenuRendering();
    }
}
