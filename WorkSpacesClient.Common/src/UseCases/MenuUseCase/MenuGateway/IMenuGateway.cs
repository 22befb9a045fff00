namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuGateway
{
    /// <summary>
    /// Menu Gateway serves as a provider for menu and input menu data transfer objects
    /// </summary>
    public interface IMenuGateway
    {
        /// <summary>
        /// Provides the application's input menu data transfer object
        /// </summary>
        InputMenusDto InputMenus { get; }

        /// <summary>
        /// Creates a MenuDTO based on what elements exist in the toolstrip xml
        /// </summary>
        MenusDto GetMenuDto();

        /// <summary>
        /// Retrieves the list of visibility properties for the given menu id
        /// </summary>
        /// <param name="uniqueMenuId">unique menu identifier</param>
        /// <returns>List of properties that determine visibility for the menu item</returns>
        System.Collections.Generic.List<string> GetVisibilityProperties(string uniqueMenuId);

        /// <summary>
        /// Retrieves the list of enablement properties for the given menu id
        /// </summary>
        /// <param name="uniqueMenuId">unique menu identifier</param>
        /// <returns>List of properties that determine enablement for the menu item</returns>
        System.Collections.Generic.List<string> GetEnablementProperties(string uniqueMenuId);

        /// <summary>
        /// Retrieves the list of target protocols the action is valid for.
        /// </summary>
        /// <param name="uniqueMenuId">unique menu identifier</param>
        /// <returns>The list of protocols the menu item is valid for.</returns>
        System.Collections.Generic.List<string> GetTargetProtocols(string uniqueMenuId);

        /// <summary>
        /// Retrieves the list of target workspace types the action is valid for.
        /// </summary>
        /// <param name="uniqueMenuId">unique menu identifier</param>
        /// <returns>The list of workspace types the menu item is valid for.</returns>
        System.Collections.Generic.List<string> GetTargetWorkspaceType(string uniqueMenuId);

        /// <summary>
        /// Updates the Menu by having the InformationWorker check the state of the client setting variables.
        /// </summary>
        void RefreshInputMenus();

        /// <summary>
        /// Updates UI with add-in menu Items by having the InformationWorker check the services.
        /// </summary>
        void RefreshAddInInputMenus();
    }
}
