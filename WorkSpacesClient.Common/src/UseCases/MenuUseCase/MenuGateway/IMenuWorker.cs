namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuGateway
{
    /// <summary>
    /// The class responsible for fulfilling an information request to the menuGateway
    /// Has the plugin services worker to fufill add-in items.
    /// </summary>
    public interface IMenuWorker
    {
        /// <summary>
        /// Gets the InputMenusDTO corresponding to the current state of client settings
        /// </summary>
        InputMenusDto GetInputMenusDto();

        /// <summary>
        /// Refreshes the add-in part of input menus dto with the latest info from services
        /// </summary>
        void RefreshAddInMenus(InputMenusDto inputMenusDto);
    }
}
