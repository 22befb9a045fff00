namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// An enum containing the unique identifier for each menu item
    /// </summary>
    /// <remarks>
    /// Menus and MenuItems defined in toolstrip.xml and clientToolstripDefault.xml need to result in a menu identifier for access
    /// .net naming convention use if making updates
    /// </remarks>
    public enum MenuIdentifier
    {
        // Top level menus
        AMAZON_WORKSPACES_MENU,
        /// <summary>
        /// Names must match the menu ids in the toolstrip xml files, so renaming an entry breaks
        /// that lookup.
        /// </summary>
        ABOUT_AMAZON_WORKSPACES,
        DISCONNECT_WORKSPACE,
        RESTART_WORKSPACE,
        END_SESSION,
        QUIT_WORKSPACE,

        VIEW_MENU,
        SEND_CTRL_ALT_DEL,
        ENTER_FULL_SCREEN,
        ENTER_FULL_SCREEN_ON_SELECTED_MONITORS,

        SETTINGS_MENU,
        MANAGE_LOGIN_INFO,
        SET_PROXY_MENU,
        HARDWARE_ACCELERATION_MENU,
        STREAMING_SETTINGS_MENU,
        KEY_SETTINGS_MENU,
        AUTO_LOG_UPLOAD_MENU,
        CHANGE_LANGUAGE_MENU,

        CHANGE_COMPUTE_TYPE,
        INCREASE_DISK_SIZE,
        SWITCH_RUNNING_MODE,
        REBUILD_WORKSPACE,

        FILE_TRANSFER_MENU,

        SUPPORT_MENU,
        WORKSPACE_INFO,
        IT_SUPPORT_INFORMATION,
        SEND_FEEDBACK_MENU,
        OPEN_USER_GUIDE_MENU,

        // update phone input modes under DroidInputModes.cs
        // Desktop Input modes
        DROID_TOGGLE_TRACKPAD_MODE,
        MANAGE_LOGIN_INFORMATION,
        DROID_TOGGLE_KEYBOARD,
        // Mobile Input modes
        DROID_IN_SESSION_SETTINGS,
        DROID_WINDOWS_MENU,
        DROID_SEND_CTRL_ALT_DELETE,

        MOBILE_MENU_LOGGING_SETTINGS,
        CONNECT_MENU,
        NETWORK_DIALOG,
        NETWORK_DIALOG_STATIC,
        DEVICES_DIALOG,
        ADDINS_MENU,
        ADDINS_SUB_MENU,
        SWITCH_TO_NEW_UI,

        /// <summary>
        /// Each divider needs its own identifier because every menu element must map to a unique
        /// id.
        /// </summary>
        DIVIDER_1,
        DIVIDER_2,
        DIVIDER_3,
        DIVIDER_4,
        DIVIDER_5,
        DIVIDER_6,
        DIVIDER_7,
        DIVIDER_8,
        DIVIDER_9,
        DIVIDER_10
    }
}
