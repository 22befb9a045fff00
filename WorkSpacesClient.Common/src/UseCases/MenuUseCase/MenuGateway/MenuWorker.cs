/*
 * Builds the input menu tree by deserializing the JSON template from the device's assets
 * directory, then appending one child per loaded add-in under the first add-ins menu found.
 * RefreshAddInMenus reworks an existing tree, emptying that add-ins menu and refilling it from the
 * manager's current list; only GetInputMenusDto reads the template file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuGateway
{
    /// <summary>
    /// Worker to retrieve the Menus
    /// </summary>
    public class MenuWorker : IMenuWorker
    {
        private const string MenuTemplate = "MenuTemplate.json";

        private readonly IDevice _device;
        private readonly IAddInsManager _addInsManager;

        public MenuWorker(IDevice device, IAddInsManager addInsManager)
        {
            _device = device;
            _addInsManager = addInsManager;
        }

        public InputMenusDto GetInputMenusDto()
        {
            var menus = JsonConvert.DeserializeObject<InputMenusDto>(File.ReadAllText(Path.Combine(_device.AssetsDirectory, MenuTemplate)));
            AddAddInMenuItems(menus);
            return menus;
        }

        public void RefreshAddInMenus(InputMenusDto inputMenusDto)
        {
            // Clearing runs even when the feature is off or no add-ins are loaded, so a refresh in
            // that state leaves the add-ins menu empty.
            ClearAddInMenuItems(inputMenusDto);
            AddAddInMenuItems(inputMenusDto);
        }

        private void ClearAddInMenuItems(InputMenusDto inputMenusDto)
        {
            InputMenuDto addInMenu = null;
            foreach (var menu in inputMenusDto?.Menu)
            {
                addInMenu = FindMenuItem(menu, MenuIdentifier.ADDINS_MENU);
                if (addInMenu != null)
                {
                    break;
                }
            }

            if (addInMenu != null)
            {
                addInMenu.MenuItems.Clear();
            }
        }

        private void AddAddInMenuItems(InputMenusDto inputMenuDto)
        {
            // When the feature is off or there are no add-ins, nothing is added; a template
            // without an add-ins menu also gets no items.
            if (!_addInsManager.IsFeatureEnabled || !_addInsManager.AddIns.Any())
            {
                return;
            }

            InputMenuDto addInMenu = null;
            // Top-level menus are searched in order, and the first one that contains an add-ins
            // menu wins.
            foreach (var menu in inputMenuDto?.Menu)
            {
                addInMenu = FindMenuItem(menu, MenuIdentifier.ADDINS_MENU);
                if (addInMenu != null)
                {
                    break;
                }
            }

            if (addInMenu != null)
            {
                AppendAddInMenuItems(addInMenu);
            }
        }

        /// <summary>
        /// Checks the item itself, then its direct children, then recurses into each child in
        /// order. For example, if child B holds an add-ins menu two levels down and a later child C
        /// is one, C is returned.
        /// </summary>
        private static InputMenuDto FindMenuItem(InputMenuDto inputMenu, MenuIdentifier identifier)
        {
            if (inputMenu.MenuId == identifier)
            {
                return inputMenu;
            }

            if (inputMenu.MenuItems == null)
            {
                return null;
            }
            
            var found = inputMenu.MenuItems.FirstOrDefault(m => m.MenuId == identifier);
            if (found != null)
            {
                return found;
            }

            found = inputMenu.MenuItems.Select(m => FindMenuItem(m, identifier)).FirstOrDefault(f => f != null);
            return found;
        }

        private void AppendAddInMenuItems(InputMenuDto addInMenu)
        {
            var addIns = _addInsManager.AddIns.ToList();
            // Order numbers start at 1 and follow the AddIns enumeration order, so three add-ins
            // get 1, 2 and 3.
            var order = 1;
            foreach (var addIn in addIns)
            {
                // ActionHandler is the name the presenter lowercases and resolves as a named
                // IActionHandler, and ActionName is what AddInActionHandler matches. All these
                // items share ADDINS_SUB_MENU, so the gateway's maps rely on GetUniqeMenuId to
                // tell them apart.
                var addInMenuItem = new InputMenuDto
                {
                    MenuId = MenuIdentifier.ADDINS_SUB_MENU,
                    TextId = addIn.Name,
                    Order = order++,
                    ActionName = addIn.ActionName,
                    ActionHandler = "add_in_action_handler",
                    Visible = EnhancedBool.Evaluate,
                    Enabled = EnhancedBool.True,
                    EnablementProperties = null,
                    VisibilityProperties = GetAddInVisibilityProperties(addIn),
                    MenuItems = new List<InputMenuDto>()
                };

                addInMenu.MenuItems.Add(addInMenuItem);
            }
        }

        /// <summary>
        /// Add-ins that auto-launch on connect are visible in the Streaming state; None, OnPreLogin
        /// and OnDisconnect add-ins are visible in Registered; any other value gets an empty list.
        /// </summary>
        private static List<string> GetAddInVisibilityProperties(AddInInfo addIn)
        {
            switch (addIn.AutoLaunch)
            {
                case AutoLaunch.None:
                case AutoLaunch.OnPreLogin:
                case AutoLaunch.OnDisconnect:
                    return new List<string> { WorkspaceAppState.Registered.ToString() };

                case AutoLaunch.OnConnect:
                    return new List<string> { WorkspaceAppState.Streaming.ToString() };

                default:
                    return new List<string>();
            }
        }
    }
}
