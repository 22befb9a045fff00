namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// ActionHandler interface for taking care of dictionary based lookup 
    /// for action commands
    /// </summary>
    public interface IActionHandler
    {
        /// <summary>
        /// Implementations are looked up by action command and run with the context of the
        /// triggering menu item.
        /// </summary>
        void HandleAction(ActionContext ac);
    }
}
