using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// A menu entry as read from the JSON template. Visible and Enabled are stored as enum names.
    /// </summary>
    public class InputMenuDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public MenuIdentifier MenuId { get; set; }
        
        public string TextId { get; set; }
        
        /// <summary>
        /// Order takes part in the unique id only for ADDINS_SUB_MENU entries.
        /// </summary>
        public int Order { get; set; }

        public string Icon { get; set; }
        
        public bool IsRightAligned { get; set; }
        
        public bool IsSeparator { get; set; }

        public bool IsOpeningDialog { get; set; }

        public string Description { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public EnhancedBool Visible { get; set; } = EnhancedBool.False;

        [JsonConverter(typeof(StringEnumConverter))]
        public EnhancedBool Enabled { get; set; } = EnhancedBool.False;

        public List<InputMenuDto> MenuItems { get; set; }

        /// <summary>
        /// Name of the action that needs to be dispatched to perform the action
        /// </summary>
        public string ActionName { get; set; }
        
        /// <summary>
        /// Name of the action handler that identifies which handler should responds to the action
        /// </summary>
        public string ActionHandler { get; set; }

        /// <summary>
        /// This property is a list of resources and states compatible with Resource[] and WorkspaceState[] enums. Elements of this
        /// list will be used to evaluate whether this menu should be enabled.
        /// </summary>
        public List<string> EnablementProperties { get; set; }

        /// <summary>
        /// This property is a list of resources and states compatible with Resource[] and WorkspaceState[] enums. Elements of this
        /// list will be used to evaluate whether this menu should be made visible.
        /// </summary>
        public List<string> VisibilityProperties { get; set; }

        /// <summary>
        /// This property is a list of protocols compatible with the predefined PRODUCT[] enums, and other high level protocols defined in the protocol manager
        /// list will be used to evaluate whether this menu should be made visible.
        /// </summary>
        public List<string> TargetProtocols { get; set; }

        /// <summary>
        /// This property is a list of workspace type
        /// list will be used to evaluate whether this menu should be made visible.
        /// </summary>
        public List<string> TargetWorkspaceType { get; set; }

        /// <summary>
        /// Returns a unique menu id using the menu's id and it's order
        /// </summary>
        public string GetUniqeMenuId()
        {
            // Two entries share an id unless they are ADDINS_SUB_MENU items with different Order
            // values.
            return MenuIdentifierExtensions.ConvertToUniqeMenuId(MenuId, Order);
        }
    }
}
