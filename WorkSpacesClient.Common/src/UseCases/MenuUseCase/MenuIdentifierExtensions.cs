using System;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    public static class MenuIdentifierExtensions
    {
        /// <summary>
        /// Returns the enum member name, or null for a value that is not defined.
        /// </summary>
        public static string ToStr(this MenuIdentifier menuId)
        {
            return Enum.GetName(typeof(MenuIdentifier), menuId);
        }

        public static string ConvertToUniqeMenuId(MenuIdentifier menuId, int order)
        {
            // Addins menu is special case, since it's possible to have multiple, we need to make the menuId unique using the order
            if (menuId == MenuIdentifier.ADDINS_SUB_MENU)
            {
                // For example, ADDINS_SUB_MENU with order 3 becomes "ADDINS_SUB_MENU-3".
                return $"{menuId.ToStr()}-{order}";
            }
            return menuId.ToStr();
        }
    }
}
