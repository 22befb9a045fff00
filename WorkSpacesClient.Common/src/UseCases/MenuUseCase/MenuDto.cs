/*
 * Evaluated menu entry: holds the resolved Text next to its TextId, tri-state Visible and Enabled
 * flags, action dispatch names and nested child entries.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    public class MenuDto
    {
        public MenuIdentifier MenuId { get; set; }
        
        public string TextId { get; set; }
        
        public string Text { get; set; }
        
        public int Order { get; set; }

        public string Icon { get; set; }

        public EnhancedBool Visible { get; set; }

        public EnhancedBool Enabled { get; set; }

        public bool IsRightAligned { get; set; }
        
        public bool IsSeparator { get; set; }

        public bool IsOpeningDialog { get; set; }

        public string Description { get; set; }

        public List<MenuDto> MenuItems { get; set; }

        public string ActionName { get; set; }
        
        public string ActionHandler { get; set; }

        /// <summary>
        /// Only ADDINS_SUB_MENU gets the order appended; order 3 gives "ADDINS_SUB_MENU-3". Every
        /// other id is the plain enum name.
        /// </summary>
        public string GetUniqeMenuId()
        {
            return MenuIdentifierExtensions.ConvertToUniqeMenuId(MenuId, Order);
        }
    }
}
