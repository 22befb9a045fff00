/*
 * Evaluates the menu template held by the gateway against the cached workspace app states,
 * resource permissions, current protocol and current workspace type, and writes the results into
 * each MenuDto tree: visibility, enablement, text, icon and action names. The constructor
 * subscribes to state and resource change events and caches their initial dictionaries. Each
 * change event, and each template edit (icon, text or visibility), asks the presenter to start
 * rendering again. GetMenusDto is the entry point: it fetches the menus from the gateway and
 * evaluates them recursively. The evaluators look up each menu's properties from the gateway by
 * its unique menu id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuGateway;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    public class MenuInteractor
    {
        private readonly IMenuPresenterInput _menuPresenterInput;
        private readonly IMenuGateway _menuGateway;
        private readonly ProtocolManager _protocolManager;
        private readonly IThinClient _thinClient;
        private readonly IResourceManager _resourceManager;
        /// <summary>
        /// Replaced as a whole by UpdateStates and indexed directly during evaluation, so every app
        /// state the template names must be a key here or the lookup throws KeyNotFoundException.
        /// </summary>
        private Dictionary<WorkspaceAppState, bool> _workspaceAppStates;
        /// <summary>
        /// Replaced as a whole by UpdateResources and indexed directly for ResourcePermission
        /// entries, so each one named in a template must be a key.
        /// </summary>
        private Dictionary<ResourcePermission, bool> _resourcePermissions;
        /// <summary>
        /// The resource type string that marks a pool workspace; it is compared with the current
        /// resource's type.
        /// </summary>
        private readonly string poolsWorkspace = Entity.DcvResourceType.WORKSPACE_POOL.ToString();

        public MenuInteractor(IMenuPresenterInput menuPresenterInput, 
            IResourceManager resourceManager, 
            IStateManager stateManager,
            IMenuGateway menuGateway,
            IThinClient thinClient,
            ProtocolManager protocolManager)
        {
            _menuPresenterInput = menuPresenterInput;
            _menuGateway = menuGateway;
            // Each event replaces the matching cached dictionary and re-renders, so later
            // evaluations see the new values.
            stateManager.StateChanged += UpdateStates;
            resourceManager.ResourceChanged += UpdateResources;
            _protocolManager = protocolManager;
            _thinClient = thinClient;
            _resourceManager = resourceManager;
            // Initial snapshots, so evaluation works before any change event arrives.
            _resourcePermissions = resourceManager.ResourcePermissions;
            _workspaceAppStates = stateManager.WorkspaceAppStates;
        }

        public void UpdateResources(object sender, ResourceProperties args)
        {
            // A null argument or a null permission map is rejected before the cache is replaced,
            // so the previous permissions stay in use.
            ThrowIf.Argument.IsNull(args, nameof(args));
            ThrowIf.Argument.IsNull(args.CurrentResourcePermissions, nameof(args.CurrentResourcePermissions));
            _resourcePermissions = args.CurrentResourcePermissions;
            // Rendering happens only after the cache has been swapped, so the evaluation sees the
            // new permissions.
            RenderMenu();
        }

        public void UpdateStates(object sender, StateManagerArgs args)
        {
            ThrowIf.Argument.IsNull(args, nameof(args));
            ThrowIf.Argument.IsNull(args.CurrentStates, nameof(args.CurrentStates));
            _workspaceAppStates = args.CurrentStates;
            RenderMenu();
        }

        public void UpdateMenuIcon(MenuIdentifier menuIdentifier, string pathToNetworkIcon)
        {
            // Edits the item inside the gateway's input template, found by a depth-first search.
            // If InputMenus is null or no item matches, nothing changes and nothing is rendered.
            var item = GetMenuItem(_menuGateway.InputMenus?.Menu, menuIdentifier);

            if (item != null)
            {
                item.Icon = pathToNetworkIcon;
                RenderMenu();
            }
        }

        public void UpdateMenuText(MenuIdentifier menuIdentifier, string localizationId)
        {
            var item = GetMenuItem(_menuGateway.InputMenus?.Menu, menuIdentifier);

            if (item != null)
            {
                item.TextId = localizationId;
                RenderMenu();
            }
        }

        /// <summary>
        /// Pre-order depth-first search: a parent is checked before its children, and a whole
        /// subtree before the next sibling. The first match in document order wins, so with several
        /// ADDINS_SUB_MENU entries only the first is found. A null list yields null.
        /// </summary>
        private InputMenuDto GetMenuItem(List<InputMenuDto> items, MenuIdentifier menuIdentifier)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    if (item.MenuId == menuIdentifier)
                    {
                        return item;
                    }

                    var foundItem = GetMenuItem(item.MenuItems, menuIdentifier);
                    if (foundItem != null)
                    {
                        return foundItem;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Evaluates and modifies the menu dto's properties
        /// </summary>
        private void EvaluateAndUpdateMenuDto(MenuDto menu)
        {    
            // Mutates the menu in place and recurses into its children. The order matters:
            // template visibility, then enablement folded into visibility, then per-menu
            // overrides, then text, then cleanup of the children.
            if (menu == null)
            {
                return;
            }

            var visibility = false;

            // Visibility is evaluated only when the template asks for it. The result is written
            // back so that the next line reads the evaluated value.
            if (menu.Visible == EnhancedBool.Evaluate)
            {
                visibility = EvaluateVisibility(menu.GetUniqeMenuId());
                menu.Visible = BoolToEnhancedBool(visibility);
            }
            
            // Fallback to input template value, if Evaluate is not requested
            visibility = menu.Visible == EnhancedBool.True;
                
            // A disabled item is hidden rather than greyed out, and Enabled is forced to True.
            // Example: Visible True and enablement false gives Visible False and Enabled True.
            if (menu.Enabled == EnhancedBool.Evaluate)
            {
                var enablement = EvaluateEnablement(menu.GetUniqeMenuId());
                menu.Visible = BoolToEnhancedBool(enablement && visibility);
                menu.Enabled = EnhancedBool.True;
            }

            // Overrides any earlier visibility: hidden on thin clients, otherwise shown when no
            // region is set or the current region is not air-gapped.
            if (menu.MenuId == MenuIdentifier.SEND_FEEDBACK_MENU)
            {
                if (_thinClient.IsThinClient())
                {
                    menu.Visible = EnhancedBool.False;
                }
                else
                {
                    menu.Visible = BoolToEnhancedBool(Regions.CurrentRegion == null || !Region.IsAirGapped(Regions.CurrentRegion.Name));
                }
            }

            // Hidden while streaming. The Streaming key must exist in the state map.
            if (menu.MenuId == MenuIdentifier.SWITCH_TO_NEW_UI && _workspaceAppStates[WorkspaceAppState.Streaming])
            {
                menu.Visible = EnhancedBool.False;
            }

            if (menu.MenuId == MenuIdentifier.DEVICES_DIALOG && _protocolManager?.AVPlugin != null && _protocolManager.AVPlugin.CanUpdateUsbDriver())
            {
                // The icon path is resolved relative to the directory of the entry assembly.
                menu.Icon = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) , "Assets/icon/devices_ico_update.png");
            }
            if (menu.MenuId == MenuIdentifier.QUIT_WORKSPACE)
            {
                // For pool workspaces, the quit action is chosen from the END_SESSION visibility
                // states. Each parsable state overwrites both names, so the last valid state in
                // the list decides. Example: states [A, B] with A true and B false gives
                // QuitWorkspaceAction. Unparsable states are only logged.
                if (_resourceManager.CurrentResource?.ResourceType == poolsWorkspace)
                {
                    foreach (string state in _menuGateway.GetVisibilityProperties(MenuIdentifier.END_SESSION.ToString()))
                    {

                        if (Enum.TryParse(state, out WorkspaceAppState workspaceAppState))
                        {
                            if (_workspaceAppStates[workspaceAppState])
                            {
                                menu.ActionName = "QuitPoolsWorkspaceAction";
                                menu.ActionHandler = "quit_pools_workspace_menu_click_handler";
                            }
                            else
                            {
                                menu.ActionName = "QuitWorkspaceAction";
                                menu.ActionHandler = "quit_workspace_menu_click_handler";
                            }
                        }
                        else
                        {
                            Log.Warning($"Invalid state found in the menu template: {state}");
                        }
                    }
                }
            }

            // Add-in submenus show TextId verbatim with no localization, SWITCH_TO_NEW_UI uses a
            // fixed localized string, and every other menu looks up TextId as a localization key.
            menu.Text = menu.MenuId == MenuIdentifier.ADDINS_SUB_MENU ? menu.TextId 
                        : menu.MenuId == MenuIdentifier.SWITCH_TO_NEW_UI ? LocalizedStrings.SWITCH_TO_NEW_UI : LocalizedStrings.GetString(menu.TextId);

            // Append ellipsis to texts that are opening dialogs
            menu.Text += menu.IsOpeningDialog ? "..." : string.Empty;

            if (!menu.Description.IsNullOrEmpty())
            {
                 // Description holds a localization key and is replaced by its localized text.
                 menu.Description = LocalizedStrings.GetString(menu.Description);
            }

            // Go over sub menus and evaluate it as well
            if (menu.MenuItems != null)
            {
                // Children are evaluated first, so their final Visible values are known before the
                // separator cleanup and the check that hides the parent.
                foreach (var subMenu in menu.MenuItems)
                {
                    EvaluateAndUpdateMenuDto(subMenu);
                }

                // If a separator is found right after another separator, make sure to make the latter separator invisible
                MenuDto lastVisibleMenu = null;

                // lastVisibleMenu tracks the last item whose Visible is True. A separator that
                // comes first or follows another tracked separator is hidden. Example with all
                // entries visible, [Sep, A, Sep, Sep, B, Sep]: the first Sep is hidden, the third
                // entry is kept, the fourth is hidden, and the trailing Sep is tracked and then
                // hidden below.
                for (int i = 0; i < menu.MenuItems.Count; i++)
                {
                    if (menu.MenuItems[i].IsSeparator &&
                        (lastVisibleMenu == null || lastVisibleMenu.IsSeparator))
                    {
                        menu.MenuItems[i].Visible = EnhancedBool.False;
                    }
                    else if (menu.MenuItems[i].Visible == EnhancedBool.True) 
                    {
                        lastVisibleMenu = menu.MenuItems[i];
                    }
                }

                // If the last visible menu is a separator, make it invisible
                if (lastVisibleMenu != null && lastVisibleMenu.IsSeparator)
                {
                    // Only the single final tracked item is checked, so one trailing separator is
                    // removed.
                    lastVisibleMenu.Visible = EnhancedBool.False;
                }

                // If after evaluation all menu items have visibility false and this isn't the iconic menu, make it disappear
                if (menu.MenuItems.Count > 0 && !menu.MenuItems.Any(p => p.Visible == EnhancedBool.True) ||
                    menu.MenuItems.Count == 0 && menu.MenuId == MenuIdentifier.ADDINS_MENU)
                {
                    // && binds tighter than ||. A parent with children but none of them visible is
                    // hidden, while an empty child list hides only ADDINS_MENU; other empty
                    // parents keep their visibility.
                    menu.Visible = EnhancedBool.False;
                }
            }
        }

        /// <summary>
        /// This method gets the menu dtos from the gateway and returns it
        /// Note - if view menu item is set as Enabled=false then the entire view will be disabled
        ///        To avoid this - set individual menu items of view as Enabled=true/false explicitly
        /// </summary>
        public MenusDto GetMenusDto()
        {
            // IO and JSON errors are logged and rethrown unchanged; other exceptions propagate
            // without logging. A null result from the gateway is rejected.
            try
            {
                var menus = _menuGateway.GetMenuDto();
                ThrowIf.Argument.IsNull(menus, nameof(menus));

                foreach (var menu in menus.Menu)
                {
                    // Each root menu is evaluated recursively, in place.
                    EvaluateAndUpdateMenuDto(menu);
                }

                return menus;
            }
            catch (IOException ex)
            {
                Log.Warning($"Exception occured trying to read the menu file: {ex}");
                throw;
            }
            catch (JsonException ex)
            {
                Log.Warning($"Exception occured trying to deserialize json: {ex}");
                throw;
            }
        }

        /// <summary>
        /// This API will render the menu by constructing the menu dto and handing it over to the menu ui
        /// Before constructing it invokes the evaluators to update the menu properties
        /// </summary>
        private void RenderMenu()
        {
            // Only delegates to the presenter; no evaluation happens here.
            _menuPresenterInput.InitMenuRendering();
        }

        /// <summary>
        /// Determines whether to enable something
        /// </summary>
        private bool EvaluateEnablement(string uniqueMenuId)
        {
            // Enablement is an OR: the menu is enabled if any listed permission is granted, and an
            // empty list gives false. A protocol mismatch returns false first. Each name is tried
            // as ResourcePermission, then DirectoryPermission, then InSessionPermission, so a name
            // found in several enums uses the first match. Unparsable names are logged and
            // ignored.
            var enablementProperties = _menuGateway.GetEnablementProperties(uniqueMenuId);
            ThrowIf.Argument.IsNull(enablementProperties, nameof(enablementProperties), "Enablement properties were not set but requested to evaluate");
            if (!EvaluateProtocolValiditiy(uniqueMenuId))
            {
                return false;
            }
            var finalEnablement = false;
            foreach (string state in enablementProperties)
            {
                if (Enum.TryParse(state, out ResourcePermission resourcePermission))
                {
                    // Indexed directly, unlike the directory and in-session branches, which check
                    // ContainsKey first; a missing key here throws.
                    if (_resourcePermissions[resourcePermission])
                    {
                        finalEnablement = true;
                    }
                }
                else if (Enum.TryParse(state, out DirectoryPermission directoryPermission))
                {
                    // .Result blocks the calling thread until the directory permission task
                    // completes.
                    var validPermissions = _resourceManager.getCurrentDirectoryPermission().Result;
                    if (validPermissions.ContainsKey(directoryPermission) && validPermissions[directoryPermission])
                    {
                        finalEnablement = true;
                    }
                }
                else if (Enum.TryParse(state, out InSessionPermission inSessionPermission))
                {
                    var validPermissions = _resourceManager.getCurrentInSessionPermission();
                    if (validPermissions.ContainsKey(inSessionPermission) && validPermissions[inSessionPermission])
                    {
                        finalEnablement = true;
                    }
                }
                else
                {
                    Log.Warning($"Invalid resource found in the menu template: {state}");
                }
            }
            return finalEnablement;
        }

        /// <summary>
        /// Determines whether to show something
        /// </summary>
        private bool EvaluateVisibility(string uniqueMenuId)
        {
            // Visibility is an AND: the protocol and workspace-type checks run first, then every
            // listed app state must be true. The first false or unparsable state returns false,
            // and an empty list gives true.
            var visibilityProperties = _menuGateway.GetVisibilityProperties(uniqueMenuId);
            ThrowIf.Argument.IsNull(visibilityProperties, nameof(visibilityProperties), "Visibility properties were not set but requested to evaluate");
            if (!EvaluateProtocolValiditiy(uniqueMenuId))
            {
                return false;
            }
            if (!EvaluateWorkspaceType(uniqueMenuId))
            {
                return false;
            }
            foreach (string state in visibilityProperties)
            {
                if (Enum.TryParse(state, out WorkspaceAppState appState))
                {
                    if (_workspaceAppStates[appState])
                    {
                        continue;
                    }
                    return false;
                }
                else
                {
                    Log.Warning($"Invalid state found in the menu template: {state}");
                    return false;
                }
            }
            return true;
        }

        private bool EvaluateProtocolValiditiy(string uniqueMenuId)
        {
            // A null target list means no protocol restriction. Otherwise the current protocol
            // name must equal one entry, ignoring case; an empty name fails. Example: targets
            // ["Abc"] with the name "abc" passes.
            var TargetProtocols = _menuGateway.GetTargetProtocols(uniqueMenuId);
            if (TargetProtocols != null)
            {
                string currentProtocol = _protocolManager.Name;
                if (string.IsNullOrEmpty(currentProtocol))
                {
                    return false;
                }
                var protocols = TargetProtocols.FindAll(s => s.Equals(currentProtocol, System.StringComparison.OrdinalIgnoreCase));
                if (protocols == null || protocols.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private bool EvaluateWorkspaceType(string uniqueMenuId)
        {
            // Any non-null list restricts the menu to pool workspaces; its entries are never
            // compared. Example: ["x"] with a non-pool or null current resource gives false.
            var TargetWorkspaceType = _menuGateway.GetTargetWorkspaceType(uniqueMenuId);
            if (TargetWorkspaceType != null)
            {
                var currentWorkspace = _resourceManager.CurrentResource?.ResourceType;
                return currentWorkspace == poolsWorkspace;
            }
            return true;
        }

        private EnhancedBool BoolToEnhancedBool(bool value)
        {
            // The bool is printed as "True" or "False" and parsed, ignoring case, into the
            // EnhancedBool member of the same name.
            return (EnhancedBool)System.Enum.Parse(typeof(EnhancedBool), value.ToString(CultureInfo.InvariantCulture), true);
        }

        public void UpdateMenuVisibility(MenuIdentifier menuIdentifier, bool Visibility)
        {
            // Sets the template item's Visible to True or False, replacing any Evaluate setting,
            // then re-renders. If no item matches, nothing happens.
            var item = GetMenuItem(_menuGateway.InputMenus?.Menu, menuIdentifier);

            if (item != null)
            {
                item.Visible = BoolToEnhancedBool(Visibility);
                RenderMenu();
            }
        }
      }
}
