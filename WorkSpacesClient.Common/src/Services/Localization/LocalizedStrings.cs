/*
 * Exposes localized UI text as static string properties, each of which hands its own name as a
 * resource key to whatever ILocalizationManager is assigned at the moment of the read. A property
 * getter calls the private Get helper. The compiler fills in the property name through
 * CallerMemberName, which is the attribute this namespace import provides. Get then passes that
 * name to GetString, which makes the single call into the manager. The manager property has no
 * initial value in this class, so it must be assigned before the first string is read. The manager
 * reference is the only state held here, and replacing it changes what every later read returns.
 */
using System.Runtime.CompilerServices;

namespace WorkSpacesClient.Common.Services.Localization
{
    /// <summary>
    /// Static class that provides easy access to localized strings in the
    /// client code.
    /// </summary>
    /// <remarks>
    /// This class is mixed in by using the `static` keyword on an otherwise
    /// empty concrete class.
    /// <see href="https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/keywords/using-static"/>
    /// </remarks>
    public static class LocalizedStrings
    {
        /// <summary>
        /// Setter property for the singleton Localization Manager.  Although
        /// this can be set repeatedly it is not recommended outside of test
        /// scenarios.
        /// </summary>
        public static ILocalizationManager LocalizationManager { get; set; }

        /// <summary>
        /// Gets a string from the resource file using its identifier.
        /// </summary>
        /// <param name="id">The identifier as it appears in the resource file.</param>
        /// <returns>The translated string, or null.</returns>
        public static string GetString(string id)
        {
            // Every lookup goes through whatever manager is assigned at the moment of the call, so
            // swapping the manager takes effect on the next property read. If no manager has been
            // assigned, this line throws a NullReferenceException. Nothing here catches that or
            // falls back to the key. The id is passed through unchanged, so resolving null or
            // unknown ids is left entirely to the manager.
            return LocalizationManager.GetString(id);
        }

        /// <summary>
        /// The compiler fills in the name of the calling member as the id. So each property below
        /// looks up the resource whose key is exactly its own name, for example NETWORK_ERROR reads
        /// the entry "NETWORK_ERROR". Renaming a property silently changes the key it asks for, and
        /// the resource files must be renamed to match. Passing an explicit id overrides the caller
        /// name. Called from a property getter, the id is the property name, not an accessor name
        /// such as "get_X".
        /// </summary>
        private static string Get([CallerMemberName] string id = null)
        {
            // Nothing is cached here. Every read of a property repeats the lookup, so a text taken
            // after a language change reflects the new language. A copy a caller stored earlier
            // keeps the old text.
            return GetString(id);
        }

        #region Strings

        /// <summary>
        /// From here on, each property's name is the resource key it resolves. Keep the spelling
        /// identical to the entry in the resource file, including case and underscores.
        /// </summary>
        public static string DIRECTORY_NOT_EXIST => Get();

        /// <summary>
        /// NETWORK_ERROR has no link to NETWORK_ERROR_TITLE, NO_NETWORK_ERROR_MSG or
        /// HTTP_CLIENT_NETWORK_ERROR further down. The lookup matches whole names only, so sharing
        /// words does not tie keys together, and each one needs its own entry.
        /// </summary>
        public static string NETWORK_ERROR => Get();

        /// <summary>
        /// Only the stored text is returned. Nothing in this class inspects a registration code, so
        /// deciding when this message applies is left to the caller.
        /// </summary>
        public static string REGISTRATION_CODE_FORMAT_INCORRECT => Get();

        /// <summary>
        /// The result is whatever the manager returns for the key. A caller that places it straight
        /// into a control should be ready for the null case that GetString documents.
        /// </summary>
        public static string SERVER_ERROR => Get();

        /// <summary>
        /// UNKNOWN_ERROR, UNKNOWN and REGION_NAME_UNKNOWN are three unrelated keys. No property
        /// here falls back to another, so picking the right one is up to the caller.
        /// </summary>
        public static string UNKNOWN_ERROR => Get();

        #endregion


        #region Strings

        /// <summary>
        /// Two regions share the name Strings. The split has no effect on lookup: every property
        /// below still resolves its own name through Get.
        /// </summary>
        public static string ABOUT_AMAZON_WORKSPACES => Get();

        /// <summary>
        /// DISCONNECT_WORKSPACE, DISCONNECT_BUTTON and DISCONNECTED each resolve their own entry.
        /// Changing the text of one leaves the others as they are.
        /// </summary>
        public static string DISCONNECT_WORKSPACE => Get();

        /// <summary>
        /// This key is also distinct from RESTARTING_YOUR_WORKSPACE and RESTART_BUTTON, which are
        /// looked up under their own names.
        /// </summary>
        public static string RESTART_WORKSPACE => Get();

        /// <summary>
        /// QUIT_WORKSPACE, QUIT_INSESSION_TITLE and QUIT_INSESSION_MESSAGE are independent keys,
        /// and each needs its own resource entry.
        /// </summary>
        public static string QUIT_WORKSPACE => Get();

        /// <summary>
        /// The underscores belong to the key only. Any separators shown in the label come entirely
        /// from the resource entry, not from this name.
        /// </summary>
        public static string SEND_CTRL_ALT_DEL => Get();

        /// <summary>
        /// The caller chooses among the three ENTER_FULL_SCREEN keys. Nothing here looks at how
        /// many monitors exist or which ones are selected.
        /// </summary>
        public static string ENTER_FULL_SCREEN_ALL_DISPLAYS => Get();

        public static string ENTER_FULL_SCREEN_ON_SELECTED_MONITORS => Get();

        /// <summary>
        /// ENTER_FULL_SCREEN is a complete key in its own right. It is not a prefix that the two
        /// longer full-screen keys above are built from.
        /// </summary>
        public static string ENTER_FULL_SCREEN => Get();

        /// <summary>
        /// COPY, COPIED and COPY_DEVICE_DETAILS_BUTTON are three separate keys. Reading one never
        /// yields the text of another.
        /// </summary>
        public static string COPY => Get();

        public static string PASTE => Get();

        /// <summary>
        /// LEAVE_FULL_SCREEN and the ENTER_FULL_SCREEN keys are separate reads. Code that toggles a
        /// label must read the other property rather than alter the text it already holds.
        /// </summary>
        public static string LEAVE_FULL_SCREEN => Get();

        public static string INSTRUCTION_FULL_SCREEN_SELECTED_MONITORS => Get();

        /// <summary>
        /// The _SUB key is its own entry. It is not resolved relative to
        /// INSTRUCTION_FULL_SCREEN_SELECTED_MONITORS, so both entries must exist in every language.
        /// </summary>
        public static string INSTRUCTION_FULL_SCREEN_SELECTED_MONITORS_SUB => Get();

        public static string FULL_SCREEN_SELECTED_MONITORS_BUTTON => Get();

        /// <summary>
        /// MANAGE_LOGIN_INFO and MANAGE_LOGIN_INFORMATION (line 99) are separate keys. Each
        /// resolves its own resource entry, and they may hold different texts.
        /// </summary>
        public static string MANAGE_LOGIN_INFO => Get();

        /// <summary>
        /// Compute type text appears under several independent keys in this class, among them
        /// COMPUTE_TYPE, CURRENT_COMPUTE_TYPE, WS_INFO_COMPUTE_TYPE and
        /// CHANGE_COMPUTE_TYPE_DIALOG_TITLE.
        /// </summary>
        public static string CHANGE_COMPUTE_TYPE => Get();

        public static string COMPUTE_TYPE => Get();

        /// <summary>
        /// This key uses DISK_SIZE, while later keys such as INCREASE_VOLUME_SIZE_DIALOG_TITLE use
        /// VOLUME_SIZE. The lookup treats these as unrelated names, so each resource entry must
        /// match the spelling of its own property.
        /// </summary>
        public static string INCREASE_DISK_SIZE => Get();

        public static string SWITCH_RUNNING_MODE => Get();

        public static string IT_SUPPORT_INFORMATION => Get();

        public static string MANAGE_LOGIN_INFORMATION => Get();

        /// <summary>
        /// WORKSPACE_INFO is a single key. The WS_INFO_ entries further down use a different prefix
        /// and are looked up separately.
        /// </summary>
        public static string WORKSPACE_INFO => Get();

        /// <summary>
        /// REBOOT_WORKSPACE and RESTART_WORKSPACE (line 63) are distinct keys, and each needs its
        /// own entry.
        /// </summary>
        public static string REBOOT_WORKSPACE => Get();

        public static string REBUILD_WORKSPACE => Get();

        public static string LOADING_WEB_PAGE => Get();

        /// <summary>
        /// LOADING_WEB_PAGE_FAILED is not derived from LOADING_WEB_PAGE, so both need entries.
        /// LOADING_WD_PAGE_FAIL_TITLE and LOADING_WD_PAGE_FAIL_MSG later on are yet another,
        /// unrelated pair.
        /// </summary>
        public static string LOADING_WEB_PAGE_FAILED => Get();

        /// <summary>
        /// RETRY, RECONNECT and REFRESH_BUTTON are independent keys. Nothing here decides which of
        /// them a retry action shows.
        /// </summary>
        public static string RETRY => Get();

        /// <summary>
        /// The PROVISIONING_SESSION_ keys share a prefix by naming alone, and each of the four
        /// reads its own entry. SESSION_PROVISION_FAIL_TITLE, worded differently, is a further
        /// separate key.
        /// </summary>
        public static string PROVISIONING_SESSION => Get();

        public static string PROVISIONING_SESSION_UNABLE_TO_CONNECT => Get();

        public static string PROVISIONING_SESSION_WORKSPACE_UNREACHABLE => Get();

        public static string PROVISIONING_SESSION_WORKSPACE_UNKNOWN => Get();

        public static string INTERNAL_ERROR => Get();

        /// <summary>
        /// GENERIC_ERROR is distinct from REGISTER_GENERIC_ERROR, TEXT_PRE_SESSION_GENERIC_ERROR,
        /// PRESESSION_GENERIC_ERROR_MSG and DISCONNECT_GENERIC. None of those falls back to this
        /// one when its own entry is missing.
        /// </summary>
        public static string GENERIC_ERROR => Get();

        public static string NOT_AUTHENTICATED => Get();

        public static string PROXY_DIALOG_TITLE => Get();

        /// <summary>
        /// Dialog titles here carry a _DIALOG_TITLE suffix, but DIALOG_TITLE_WARNING and
        /// DIALOG_TITLE_ERROR carry it as a prefix. Where those words sit is part of each key.
        /// </summary>
        public static string HARDWARE_ACCELERATION_DIALOG_TITLE => Get();

        /// <summary>
        /// IS_BETA_DIALOG_TITLE and WSP_IS_BETA_TITLE are two different keys, and each reads its
        /// own entry.
        /// </summary>
        public static string IS_BETA_DIALOG_TITLE => Get();

        /// <summary>
        /// USE_PROXY, NO_PROXY and USE_OS_PROXY are three labels only. This class does not track
        /// which option is selected.
        /// </summary>
        public static string USE_PROXY => Get();

        public static string NO_PROXY => Get();

        public static string USE_OS_PROXY => Get();

        public static string PROXY_HEADER => Get();

        /// <summary>
        /// WSP_STREAMING_SETTINGS_HEADER is separate from STREAMING_SETTINGS_MENU,
        /// STREAMING_SETTINGS_DIALOG_TITLE and WSP_STREAMING_SETTINGS_DISCLAIMER.
        /// </summary>
        public static string WSP_STREAMING_SETTINGS_HEADER => Get();

        public static string GENERAL_CONNECTION_SETTINGS_HEADER => Get();

        public static string USE_TCP_ONLY => Get();

        public static string USE_PROXY_FOR_TCP => Get();

        public static string USE_CUSTOM_PROXY => Get();

        /// <summary>
        /// Only the label is returned. No address or port value is read or checked here, and the
        /// same holds for PROXY_PORT.
        /// </summary>
        public static string PROXY_IP_ADDRESS => Get();

        public static string PROXY_PORT => Get();

        public static string USE_DUAL_STACK_IPV6 => Get();

        /// <summary>
        /// This key and the four _WARNING_ keys below are independent lookups. Each needs its own
        /// entry under the full USE_DUAL_STACK_IPV6 prefix.
        /// </summary>
        public static string USE_DUAL_STACK_IPV6_DISABLED_MESSAGE => Get();

        public static string USE_DUAL_STACK_IPV6_WARNING_TEXT => Get();

        public static string USE_DUAL_STACK_IPV6_WARNING_TITLE => Get();

        public static string USE_DUAL_STACK_IPV6_WARNING_CONTINUE => Get();

        public static string USE_DUAL_STACK_IPV6_WARNING_LEARNMORE => Get();

        /// <summary>
        /// Most button captions end in _BUTTON, but captions such as RETRY or
        /// REGISTER_BUTTON_TEXT_REGISTER do not. The suffix carries no meaning for the lookup.
        /// </summary>
        public static string SAVE_BUTTON => Get();

        public static string CANCEL_BUTTON => Get();

        public static string RESTART_BUTTON => Get();

        public static string NEXT_BUTTON => Get();

        public static string PROCEED_BUTTON => Get();

        public static string CHANGE_LANGUAGE_DIALOG_TITLE => Get();

        /// <summary>
        /// No list of languages is provided here, only the title and prompt texts. They come back
        /// in whatever language the manager has at the time of the read.
        /// </summary>
        public static string SELECT_LANGUAGE => Get();

        public static string SET_PROXY_MENU => Get();

        public static string HARDWARE_ACCELERATION_MENU => Get();

        /// <summary>
        /// Menu keys mostly end in _MENU, with exceptions such as DEVICES_DIALOG and
        /// NETWORK_DIALOG. In every case the full property name is the key.
        /// </summary>
        public static string SETTINGS_MENU => Get();

        public static string AMAZON_WORKSPACES_MENU => Get();

        public static string SUPPORT_MENU => Get();

        public static string CONNECT_MENU => Get();

        public static string DEVICES_DIALOG => Get();

        public static string NETWORK_DIALOG => Get();

        public static string VIEW_MENU => Get();

        public static string RECONNECT => Get();

        public static string LOGIN => Get();

        /// <summary>
        /// The primary and secondary banner texts are separate keys. This class does not decide
        /// which banner is shown or when.
        /// </summary>
        public static string VERSION_UPDATE_BANNER_PRIMARY => Get();

        public static string VERSION_UPDATE_BANNER_SECONDARY => Get();

        public static string RELEASE_NOTES => Get();

        public static string UPDATE_USB_BANNER_PRIMARY => Get();

        /// <summary>
        /// The USB banner texts form their own set, independent of the version update banner keys
        /// above, even though the suffixes match.
        /// </summary>
        public static string UPDATE_USB_BANNER_SECONDARY => Get();

        public static string UPDATE_USB_BANNER_BUTTON => Get();

        public static string REBUILD_SUCCEEDED => Get();

        public static string UPDATE_SUCCEEDED => Get();

        /// <summary>
        /// This full getter resolves the same way as the expression-bodied properties. The caller
        /// name given to Get is CHANGE_REGISTRATION_CODE, so it may be rewritten in the short form
        /// without changing the key.
        /// </summary>
        public static string CHANGE_REGISTRATION_CODE
        {
            get
            {
                // The id is not passed here. Adding an argument would replace the property name as
                // the key.
                return Get();
            }
        }

        /// <summary>
        /// BACK_TO_PIN_PAGE, BACK_TO_CERT_SELECTION_PAGE and BACK_TO_LOGIN_PAGE are separate keys.
        /// No navigation happens in this class, which only returns the captions.
        /// </summary>
        public static string BACK_TO_PIN_PAGE => Get();

        public static string BACK_TO_CERT_SELECTION_PAGE => Get();

        public static string DEFAULT_LEGAL_DESCRIPTION => Get();

        /// <summary>
        /// The TEXT_PRE_SESSION_ keys pair by suffix with the TITLE_PRE_SESSION_ keys further down,
        /// for example TEXT_PRE_SESSION_REBOOT with TITLE_PRE_SESSION_REBOOT. The pairing exists
        /// only in the names, and nothing here maps a state to either member.
        /// </summary>
        public static string TEXT_PRE_SESSION_HEALTHY => Get();

        public static string TEXT_PRE_SESSION_UNHEALTHY_ERROR => Get();

        public static string TEXT_PRE_SESSION_RESUMING_ERROR => Get();

        public static string TEXT_PRE_SESSION_SUSPENDING_ERROR => Get();

        public static string TEXT_PRE_SESSION_MAINTENANCE_ERROR => Get();

        public static string TEXT_PRE_SESSION_PENDING_ERROR => Get();

        public static string TEXT_PRE_SESSION_TERMINATED_ERROR => Get();

        public static string TEXT_PRE_SESSION_UNAVAILABLE_ERROR => Get();

        public static string TEXT_PRE_SESSION_REBUILD => Get();

        public static string TEXT_PRE_SESSION_REBOOT => Get();

        public static string TEXT_PRE_SESSION_UPDATING => Get();

        public static string TEXT_PRE_SESSION_CHANGE_COMPUTE_TYPE => Get();

        /// <summary>
        /// TEXT_PRE_SESSION_GENERIC_ERROR and PRESESSION_GENERIC_ERROR_MSG are spelled differently
        /// and resolve different entries.
        /// </summary>
        public static string TEXT_PRE_SESSION_GENERIC_ERROR => Get();

        public static string TEXT_PRE_SESSION_WSP_UNSUPPORTED => Get();

        /// <summary>
        /// This text key has no TITLE_PRE_SESSION_ counterpart in this class. Code that reads
        /// titles and texts in pairs cannot take a title for it from here.
        /// </summary>
        public static string TEXT_PRE_SESSION_WS_SC_AUTH_FAILURE => Get();

        // PRE_SESSION title
        public static string TITLE_PRE_SESSION_HEALTHY => Get();

        public static string TITLE_PRE_SESSION_UNHEALTHY_ERROR => Get();

        public static string TITLE_PRE_SESSION_RESUMING_ERROR => Get();

        public static string TITLE_PRE_SESSION_SUSPENDING_ERROR => Get();

        public static string TITLE_PRE_SESSION_MAINTENANCE_ERROR => Get();

        public static string TITLE_PRE_SESSION_PENDING_ERROR => Get();

        public static string TITLE_PRE_SESSION_TERMINATED_ERROR => Get();

        public static string TITLE_PRE_SESSION_UNAVAILABLE_ERROR => Get();

        public static string TITLE_PRE_SESSION_REBUILD => Get();

        public static string TITLE_PRE_SESSION_REBOOT => Get();

        public static string TITLE_PRE_SESSION_UPDATING => Get();

        public static string TITLE_PRE_SESSION_CHANGE_COMPUTE_TYPE => Get();

        public static string TITLE_PRE_SESSION_GENERIC_ERROR => Get();

        /// <summary>
        /// A new pre-session state needs both a TITLE_ and a TEXT_ property here, plus a resource
        /// entry for each of them.
        /// </summary>
        public static string TITLE_PRE_SESSION_WSP_UNSUPPORTED => Get();

        public static string CHANGE_LANGUAGE_MENU => Get();

        public static string SEND_FEEDBACK_MENU => Get();

        public static string OPEN_USER_GUIDE_MENU => Get();

        public static string FILE_TRANSFER_MENU => Get();

        public static string DROID_IN_SESSION_SETTINGS => Get();

        /// <summary>
        /// A description label only. No custom name is stored or read in this class.
        /// </summary>
        public static string CUSTOM_NAME_DESCRIPTION => Get();

        public static string IN_USE => Get();

        public static string DISABLE_SAVE_REGISTRATION_TITLE => Get();

        public static string KEEP_ME_LOGGED_IN_DESCRIPTION => Get();

        /// <summary>
        /// REGION_NAME_TAG begins with the same words as the REGION_NAME_ keys further down, but it
        /// is a label of its own and not one of the region names.
        /// </summary>
        public static string REGION_NAME_TAG => Get();

        public static string SAVED_REGISTRATION_TITLE => Get();

        public static string NO_REGISTRATION_TITLE => Get();

        /// <summary>
        /// The remember-registration texts are spread over differently worded keys, such as
        /// REMEMBER_REGISTRATION_CODE, SAVE_REG_CODE and SAVED_REGISTRATION_TITLE. Abbreviations
        /// like REG must appear in the resource file exactly as written here.
        /// </summary>
        public static string REMEMBER_REGISTRATION_CODE => Get();

        public static string SAVE_REG_CODE => Get();

        /// <summary>
        /// KEEP_ME_LOGGED_IN_TAG, KEEP_ME_LOGGED_IN and KEEP_ME_LOGGED_IN_DESCRIPTION are three
        /// separate entries.
        /// </summary>
        public static string KEEP_ME_LOGGED_IN_TAG => Get();

        public static string REGISTRATION_CODE_TAG => Get();

        public static string REGISTRATION_MANAGEMENT_DIALOG_TITLE => Get();

        public static string CLOSE_BUTTON => Get();

        /// <summary>
        /// Region names are looked up by the code suffix exactly as written, for example
        /// "REGION_NAME_IAD". A new region needs both a property here and a matching resource
        /// entry. Otherwise the manager decides what comes back.
        /// </summary>
        public static string REGION_NAME_IAD => Get();

        public static string REGION_NAME_PDX => Get();

        public static string REGION_NAME_DUB => Get();

        public static string REGION_NAME_LHR => Get();

        public static string REGION_NAME_CPT => Get();

        public static string REGION_NAME_YUL => Get();

        public static string REGION_NAME_SYD => Get();

        public static string REGION_NAME_BOM => Get();

        public static string REGION_NAME_NRT => Get();

        public static string REGION_NAME_SIN => Get();

        public static string REGION_NAME_FRA => Get();

        public static string REGION_NAME_SFO => Get();

        public static string REGION_NAME_GRU => Get();

        public static string REGION_NAME_ICN => Get();

        public static string REGION_NAME_TLV => Get();

        public static string REGION_NAME_CDG => Get();

        public static string REGION_NAME_CMH => Get();

        public static string REGION_NAME_KUL => Get();

        /// <summary>
        /// Each three-letter suffix is part of its key. This class holds no table from region
        /// identifiers to these properties.
        /// </summary>
        public static string REGION_NAME_DCA => Get();

        public static string REGION_NAME_APA => Get();

        public static string REGION_NAME_PDT => Get();

        public static string REGION_NAME_OSU => Get();

        /// <summary>
        /// A region code without a property in this list has no name of its own here. Such a region
        /// can only use REGION_NAME_UNKNOWN or a newly added property.
        /// </summary>
        public static string REGION_NAME_ZHY => Get();

        /// <summary>
        /// This is a separate key for a region that has no entry of its own. Mapping a region code
        /// to one of these properties happens outside this class.
        /// </summary>
        public static string REGION_NAME_UNKNOWN => Get();

        public static string DISABLE_REMEMBER_REGISTRATION_CONFIRMATION_MESSAGE => Get();

        public static string CLOSE_DIALOG_WITHOUT_SAVING_MSG => Get();

        /// <summary>
        /// CONFIRMATION_DIALOG_TITLE is a single shared key. The confirmation messages around it
        /// are separate entries, and nothing here joins a title to a message.
        /// </summary>
        public static string CONFIRMATION_DIALOG_TITLE => Get();

        public static string REMOVE_REGISTRATION_CONFIRMATION_DIALOG_MESSAGE => Get();

        public static string REMEMBER_ME_CHANGED_CONFIRMATION_MESSAGE => Get();

        /// <summary>
        /// WORKSPACE is a short key of its own. Longer keys containing the same word do not fall
        /// back to it.
        /// </summary>
        public static string WORKSPACE => Get();

        public static string DESKTOP_DEVICE_REDIRECTION_HEADER => Get();

        public static string DESKTOP_DEVICE_REDIRECTION_DEVICES => Get();

        public static string DESKTOP_DEVICE_REDIRECTION_USE_LOCAL => Get();

        /// <summary>
        /// DESKTOP_DEVICE_REDIRECTION_USE_LOCAL and DESKTOP_DEVICE_REDIRECTION_USE_ON are distinct
        /// from the DEV_USE_LOCAL_COMBO_ITEM and DEV_USE_REMOTE_COMBO_ITEM keys further down.
        /// </summary>
        public static string DESKTOP_DEVICE_REDIRECTION_USE_ON => Get();

        /// <summary>
        /// There is one SELF_SERVICE_ error key per operation. This class does not choose among
        /// them based on which operation failed.
        /// </summary>
        public static string SELF_SERVICE_SWITCH_RUNNING_MODE_ERROR => Get();

        public static string SELF_SERVICE_INCREASE_VOLUME_SIZE_ERROR => Get();

        public static string SELF_SERVICE_CHANGE_COMPUTE_TYPE_ERROR => Get();

        public static string SELF_SERVICE_CHANGE_VOLUME_C_DRIVE => Get();

        /// <summary>
        /// The drive letter is part of each key. No key is built from a letter supplied at run
        /// time.
        /// </summary>
        public static string SELF_SERVICE_CHANGE_VOLUME_D_DRIVE => Get();

        public static string REMOVE_BUTTON => Get();

        public static string OK_BUTTON => Get();

        public static string YES_BUTTON => Get();

        public static string NO_BUTTON => Get();

        public static string KEEP_ME_LOGGED_IN => Get();

        public static string MARKETING_MESSAGE => Get();

        public static string SWITCH_BUTTON => Get();

        public static string INCREASE_BUTTON => Get();

        public static string SWITCH_RUNNING_MODE_DIALOG_TITLE => Get();

        public static string WSP_IS_BETA_TITLE => Get();

        public static string WSP_IS_BETA_MESSAGE => Get();

        public static string WSP_IS_BETA_LEGAL_MESSAGE => Get();

        public static string INCREASE_VOLUME_SIZE_DIALOG_TITLE => Get();

        /// <summary>
        /// RUNNING_MODE_ALWAYS_ON and RUNNING_MODE_AUTO_STOP pair by name with their _DESCRIPTION
        /// keys further down, but each of the four is looked up separately.
        /// </summary>
        public static string RUNNING_MODE_ALWAYS_ON => Get();

        public static string RUNNING_MODE_AUTO_STOP => Get();

        public static string SWITCH_RUNNING_MODE_MESSAGE => Get();

        public static string SELECT_RUNNING_MODE => Get();

        public static string RUNNING_MODE => Get();

        /// <summary>
        /// Only the stored text is returned. No size value is computed or inserted here, and any
        /// figure must come from the caller.
        /// </summary>
        public static string INCREASE_VOLUME_SIZE_TO_NEW_SIZE => Get();

        public static string CURRENT_DISK_SIZE => Get();

        public static string INCREASE_VOLUME_SIZE_MESSAGE => Get();

        public static string INCREASE_FROM_MAXIMUM_VOLUME_SIZE_MESSAGE => Get();

        /// <summary>
        /// Returns the label alone. No version number is read or appended here.
        /// </summary>
        public static string VERSION => Get();

        public static string WORKSPACE_OWNER => Get();

        public static string ALL_RIGHT_RESERVED => Get();

        public static string DOWNLOAD_LATEST_CLIENT => Get();

        public static string TERMS_AND_CONDITIONS => Get();

        public static string ABOUT_WORKSPACE_DIALOG_TITLE => Get();

        public static string CLIENT_UPDATED => Get();

        public static string CHANGE_COMPUTE_TYPE_DIALOG_TITLE => Get();

        public static string UPDATE_BUTTON => Get();

        public static string CURRENT_COMPUTE_TYPE => Get();

        public static string CHANGE_COMPUTE_TYPE_MESSAGE => Get();

        /// <summary>
        /// WINDOW_TITLE is one fixed key. The text for a given window is whatever the manager
        /// returns for this name.
        /// </summary>
        public static string WINDOW_TITLE => Get();

        public static string UPGRADE_COMPUTE_TYPE_NOT_AVAILABLE => Get();

        public static string DOWNGRADE_COMPUTE_TYPE_NOT_AVAILABLE => Get();

        public static string REBUILD_NOT_AVAILABLE => Get();

        /// <summary>
        /// The four _NOT_AVAILABLE keys are separate messages. This class does not work out whether
        /// an action is available.
        /// </summary>
        public static string INCREASE_DISK_SIZE_NOT_AVAILABLE => Get();

        public static string RUNNING_MODE_AUTO_STOP_DESCRIPTION => Get();

        public static string RUNNING_MODE_ALWAYS_ON_DESCRIPTION => Get();

        public static string AMAZON_WORKSPACES_PRICING => Get();

        public static string ACTION_NOT_AUTHORIZED_ERROR => Get();

        public static string FULLSCREEN_NOT_ALLOWED => Get();

        public static string CHANGE_LAYOUT_NOT_ALLOWED_WITH_MS_TEAMS_SHARE => Get();

        public static string DEV_USE_LOCAL_COMBO_ITEM => Get();

        /// <summary>
        /// The local and remote combo item labels are independent lookups. Any mapping from the
        /// selected item back to a setting happens outside this class.
        /// </summary>
        public static string DEV_USE_REMOTE_COMBO_ITEM => Get();

        public static string DEVICE_REDIRECT_DIALOG_TITLE => Get();

        public static string DEVICE_REDIRECT_DIALOG_MESSAGE => Get();

        public static string DEV_PROHIBITED => Get();

        /// <summary>
        /// DEV_PROHIBITED_1 is its own key, not a variant of DEV_PROHIBITED that is chosen
        /// automatically.
        /// </summary>
        public static string DEV_PROHIBITED_1 => Get();

        /// <summary>
        /// NO_USB_DEVICES_DETECTED is returned as stored. No device enumeration happens here.
        /// </summary>
        public static string NO_USB_DEVICES_DETECTED => Get();

        public static string SHOW_HID => Get();

        public static string REMEMBER_DEVICES_STATE => Get();

        public static string COPY_DEVICE_DETAILS_BUTTON => Get();

        public static string COPIED => Get();

        public static string BACK_TO_LOGIN_PAGE => Get();

        public static string DISCONNECTED => Get();

        /// <summary>
        /// DISCONNECTING and DISCONNECTED are separate states with separate entries. The caller
        /// chooses which one to read.
        /// </summary>
        public static string DISCONNECTING => Get();

        /// <summary>
        /// HTTP_CLIENT_NETWORK_ERROR is unrelated to NETWORK_ERROR apart from its wording.
        /// </summary>
        public static string HTTP_CLIENT_NETWORK_ERROR => Get();

        public static string ALLOCATE_RESOURCE_TIMEOUT => Get();

        public static string PREP_WORKSPACE_ALLOCATING_RESOURCES => Get();

        /// <summary>
        /// PREP_WORKSPACE_BEGIN_ALLOCATING_RESOURCES and PREP_WORKSPACE_ALLOCATING_RESOURCES are
        /// distinct keys for separate steps. No ordering is enforced here.
        /// </summary>
        public static string PREP_WORKSPACE_BEGIN_ALLOCATING_RESOURCES => Get();

        public static string PREP_WORKSPACE_GET_RESOURCES => Get();

        public static string SMARTCARD_PIN_PAGE_LOG_IN_MSG => Get();

        public static string SMARTCARD_PIN_PAGE_ENTER_PIN_MSG => Get();

        public static string SMARTCARD_PIN_PAGE_SUBMIT => Get();

        public static string SMARTCARD_PIN_PAGE_HELP_TITLE => Get();

        /// <summary>
        /// The PIN page keys are spelled SMARTCARD_, while this hint uses SMART_CARD_ with an extra
        /// underscore. Each property reads its own spelling, so the resource entries must follow
        /// both forms.
        /// </summary>
        public static string SMART_CARD_PIN_HINT_TEXT => Get();

        public static string UNABLE_TO_REGISTER_ERROR_TITLE => Get();

        public static string NO_AUTH_INFO_FOUND_ERROR_MSG => Get();

        public static string NETWORK_ERROR_TITLE => Get();

        public static string AUTHENTICATE_UNAUTHORIZED_ACCESS_MSG => Get();

        public static string NO_NETWORK_ERROR_MSG => Get();

        /// <summary>
        /// REGISTER_FAIL_TITLE and REGISTER_FAIL_MSG are a title and message pair by name only.
        /// UNABLE_TO_REGISTER_ERROR_TITLE is another separate key.
        /// </summary>
        public static string REGISTER_FAIL_TITLE => Get();

        public static string AUTHENTICATE_ERROR_TITLE => Get();

        public static string SESSION_PROVISION_FAIL_TITLE => Get();

        public static string ALLOCATE_RESOURCE_FAIL_TITLE => Get();

        public static string HOST_VERSION_MISMATCHED_ERROR => Get();

        public static string REGISTER_FAIL_MSG => Get();

        public static string REGISTER_DIRECTORY_NOT_FOUND => Get();

        public static string REGISTER_GENERIC_ERROR => Get();

        /// <summary>
        /// The three STATUS_TITLE_ keys are plain labels. Moving from one status to the next is
        /// left to the caller.
        /// </summary>
        public static string STATUS_TITLE_CONNECTING => Get();

        public static string STATUS_TITLE_AUTHENTICATING => Get();

        public static string STATUS_TITLE_REGISTERING => Get();

        public static string GET_AUTH_INFO_PLATFORM_DENIED_MSG => Get();

        public static string AUTHENTICATE_TOKEN_INVALID_ERROR_MSG => Get();

        public static string AUTHENTICATE_UNAUTHORIZED_REQUEST_ERROR_MSG => Get();

        public static string PRESESSION_GENERIC_ERROR_MSG => Get();

        public static string UNABLE_TO_START_WS_TITLE => Get();

        public static string OLD_CLIENT_VERSION_ERROR => Get();

        /// <summary>
        /// OLD_CLIENT_VERSION_ERROR, OLD_HOST_VERSION_ERROR and HOST_VERSION_MISMATCHED_ERROR are
        /// three independent keys.
        /// </summary>
        public static string OLD_HOST_VERSION_ERROR => Get();

        /// <summary>
        /// The network check texts form a grid of state prefixes (NO_CONNECTION_,
        /// CONNECTION_SUCCESS_, CONNECTION_IN_PROGRESS_, CONNECTION_UNAVAILABLE_) and check
        /// suffixes (NETWORK, INTERNET, WORKSPACES, UDP, TCP, ROUND_TRIP_TIME). Nothing combines a
        /// prefix and a suffix at run time, so each combination is its own property.
        /// </summary>
        public static string NO_CONNECTION_NETWORK => Get();

        public static string NO_CONNECTION_INTERNET => Get();

        public static string NO_CONNECTION_WORKSPACES => Get();

        public static string NO_CONNECTION_ROUND_TRIP_TIME => Get();

        /// <summary>
        /// This warning key sits outside that grid. It has no SUCCESS, IN_PROGRESS or UNAVAILABLE
        /// counterpart.
        /// </summary>
        public static string NO_CONNECTION_WARNING_ROUND_TRIP_TIME => Get();

        public static string NO_CONNECTION_UDP => Get();

        public static string NO_CONNECTION_TCP => Get();

        /// <summary>
        /// The ONE_PROTOCOL_ variants are further separate keys. They are not composed from
        /// NO_CONNECTION_UDP or NO_CONNECTION_TCP.
        /// </summary>
        public static string NO_CONNECTION_ONE_PROTOCOL_UDP => Get();

        public static string NO_CONNECTION_ONE_PROTOCOL_TCP => Get();

        public static string CONNECTION_SUCCESS_NETWORK => Get();

        public static string CONNECTION_SUCCESS_INTERNET => Get();

        public static string CONNECTION_SUCCESS_WORKSPACES => Get();

        public static string CONNECTION_SUCCESS_UDP => Get();

        public static string CONNECTION_SUCCESS_TCP => Get();

        public static string CONNECTION_SUCCESS_ROUND_TRIP_TIME => Get();

        public static string CONNECTION_IN_PROGRESS_NETWORK => Get();

        public static string CONNECTION_IN_PROGRESS_INTERNET => Get();

        public static string CONNECTION_IN_PROGRESS_WORKSPACES => Get();

        public static string CONNECTION_IN_PROGRESS_UDP => Get();

        public static string CONNECTION_IN_PROGRESS_TCP => Get();

        public static string CONNECTION_IN_PROGRESS_ROUND_TRIP_TIME => Get();

        /// <summary>
        /// Only the label is returned. No time is read or inserted here, so any time value must
        /// come from the caller.
        /// </summary>
        public static string CONNECTION_CHECKED_AT => Get();

        public static string CONNECTION_UNAVAILABLE_NETWORK => Get();

        public static string CONNECTION_UNAVAILABLE_INTERNET => Get();

        public static string CONNECTION_UNAVAILABLE_WORKSPACES => Get();

        public static string CONNECTION_UNAVAILABLE_UDP => Get();

        public static string CONNECTION_UNAVAILABLE_TCP => Get();

        public static string CONNECTION_UNAVAILABLE_ROUND_TRIP_TIME => Get();

        public static string CONNECTION_ROUTED_THROUGH_AGA => Get();

        public static string NETWORK_INFORMATION => Get();

        public static string HEALTH_CHECK_DIALOG_TITLE => Get();

        public static string REGISTRATION_PAGE_INTRO_MSG => Get();

        public static string REGISTRATION_PAGE_EXISTING_REG_CODE_INTRO_MSG => Get();

        public static string REGISTRATION_PAGE_ALIAS_HINTS_MSG => Get();

        /// <summary>
        /// REGISTER_BUTTON_TEXT_REGISTER and REGISTER_BUTTON_TEXT_CONTINUE are two captions for one
        /// button by name. Switching between them is up to the caller.
        /// </summary>
        public static string REGISTER_BUTTON_TEXT_REGISTER => Get();

        public static string REGISTER_BUTTON_TEXT_CONTINUE => Get();

        public static string REGISTRATION_INPUT_PLACE_HOLDER => Get();

        public static string DISCONNECT_GENERIC => Get();

        public static string WSP_DISCONNECT_GENERIC => Get();

        public static string WSP_DISCONNECT_SCREEN_LOCK => Get();

        public static string DISCONNECT_HEARTBEAT_FAILURE => Get();

        /// <summary>
        /// The PCOIP_DISCONNECT_ keys and the WSP_DISCONNECT_ keys further down are parallel sets
        /// of reason texts. This class does not map any disconnect code to them.
        /// </summary>
        public static string PCOIP_DISCONNECT_INTERNAL_ERROR => Get();

        public static string PCOIP_DISCONNECT_BY_ADMIN => Get();

        public static string PCOIP_DISCONNECT_TIMEOUT => Get();

        public static string PCOIP_DISCONNECT_ANOTHER_LOGIN => Get();

        public static string PCOIP_DISCONNECT_CONFIG_ERROR => Get();

        public static string PCOIP_DISCONNECT_INCOMPATIBLE_DRIVER => Get();

        public static string PCOIP_DISCONNECT_SESSION_UDP_LOST => Get();

        public static string PCOIP_DISCONNECT_SESSION_TCP_LOST => Get();

        public static string PCOIP_DISCONNECT_SESSION_MEDIA_CHANNELS_TIMEOUT => Get();

        public static string PCOIP_DISCONNECT_PCOIP_OPEN_TIMEOUT => Get();

        /// <summary>
        /// The key is the property name as spelled, so this property and the next one resolve
        /// "PCOIP_DISCONNECT_ENCRYTION_..." entries. Changing the spelling here also changes which
        /// resource entry is read.
        /// </summary>
        public static string PCOIP_DISCONNECT_ENCRYTION_NOT_FOUND => Get();

        public static string PCOIP_DISCONNECT_ENCRYTION_DISABLED => Get();

        public static string WSP_DISCONNECT_OS_AUTH_FAIL => Get();

        public static string WSP_DISCONNECT_NETWORK_ERR => Get();

        public static string WSP_DISCONNECT_SERVER_CLOSE => Get();

        public static string WSP_DISCONNECT_OS_CRYPTO_ERR => Get();

        public static string WSP_DISCONNECT_OS_SESSION_ERR => Get();

        public static string WSP_DISCONNECT_OS_PROCESS_ERR => Get();

        public static string WSP_DISCONNECT_VERSION_MISMATCH => Get();

        /// <summary>
        /// WSP_DISCONNECT_IDLE_TIMEOUT is separate from the IDLE_DISCONNECT_TIMEOUT_ keys near the
        /// end of the class.
        /// </summary>
        public static string WSP_DISCONNECT_IDLE_TIMEOUT => Get();

        /// <summary>
        /// PROTOCOL_ERROR_DISCONNECT_MSG and PROTOCOL are unrelated keys. The shared word has no
        /// effect on the lookup.
        /// </summary>
        public static string PROTOCOL_ERROR_DISCONNECT_MSG => Get();

        public static string REBOOT_DIALOG_MESSAGE => Get();

        public static string SELF_SERVICE_REBOOT_ERROR => Get();

        /// <summary>
        /// This key is read with the spelling shown. A resource entry under any other spelling will
        /// not be found through this property.
        /// </summary>
        public static string LOGIN_TO_WORKSAPCES_FAIL_TITLE => Get();

        public static string LOADING_WD_PAGE_FAIL_TITLE => Get();

        public static string LOADING_WD_PAGE_FAIL_MSG => Get();

        public static string REFRESH_BUTTON => Get();

        public static string SELF_SERVICE_REBUILD_ERROR => Get();

        public static string REBUILD_BUTTON => Get();

        public static string SELF_SERVICE_TERMINATE_ERROR => Get();

        /// <summary>
        /// The paragraph texts are five independent lookups. The numbered suffix is part of each
        /// key, and nothing here joins the texts or enforces their order.
        /// </summary>
        public static string REBUILD_DIALOG_PARAGRAPH_1 => Get();

        public static string REBUILD_DIALOG_PARAGRAPH_2 => Get();

        public static string REBUILD_DIALOG_PARAGRAPH_3 => Get();

        public static string REBUILD_DIALOG_PARAGRAPH_4 => Get();

        public static string REBUILD_DIALOG_PARAGRAPH_5 => Get();

        /// <summary>
        /// The WS_INFO_ keys are field labels only. Field values such as the user name or address
        /// are not looked up here.
        /// </summary>
        public static string WS_INFO_USERNAME => Get();

        public static string WS_INFO_WORKSPACE_NAME => Get();

        public static string WS_INFO_STATUS => Get();

        public static string WS_INFO_REG_CODE => Get();

        public static string WS_INFO_REGION => Get();

        public static string WS_INFO_ID => Get();

        public static string WS_INFO_IP => Get();

        /// <summary>
        /// WS_INFO_IPV6 is its own key. It is not derived from WS_INFO_IP.
        /// </summary>
        public static string WS_INFO_IPV6 => Get();

        public static string WS_INFO_COMPUTE_TYPE => Get();

        public static string SWITCHING_TO_RUNNING_MODE => Get();

        /// <summary>
        /// SWITCHING_TO_RUNNING_MODE and SWITCHED_TO_RUNNING_MODE differ in tense only, yet each is
        /// a separate entry.
        /// </summary>
        public static string SWITCHED_TO_RUNNING_MODE => Get();

        public static string SESSION_INTERRUPTED_TITLE => Get();

        public static string DISCONNECT_BUTTON => Get();

        public static string CLICK_DISCONNECT_BTN_TO_DISCONNECT => Get();

        public static string WAIT_FOR_RECONNECT => Get();

        /// <summary>
        /// The stored text for this key may be a composite format string. Any placeholder values
        /// are supplied by the caller, not here, and the text is returned unformatted.
        /// </summary>
        public static string INCREASING_VOLUME_SIZE_STRING_FORMAT => Get();

        /// <summary>
        /// Returned as stored. No duration is computed here.
        /// </summary>
        public static string PROCESS_TAKE_AN_HOUR => Get();

        public static string INCREASE_VOLUME_SIZE_CONTINUE_OPERATION_MESSAGE => Get();

        public static string CHANGING_YOUR_COMPUTE_TYPE => Get();

        public static string REBUILDING_YOUR_WORKSPACE => Get();

        public static string RESTARTING_YOUR_WORKSPACE => Get();

        public static string INCREASING_YOUR_DISK_SIZE => Get();

        /// <summary>
        /// These progress messages each match one self-service action by name. No property here
        /// picks a message from an action value.
        /// </summary>
        public static string SWITCHING_YOUR_RUNNING_MODE => Get();

        public static string QUIT_INSESSION_MESSAGE => Get();

        public static string END_SESSION => Get();

        public static string END_POOLS_SESSION_DIALOG_MESSAGE => Get();
        /// <summary>
        /// Each property is self-contained, so declarations without a blank line between them
        /// behave the same as the rest.
        /// </summary>
        public static string END_POOLS_SESSION_DIALOG_MESSAGE_SUB_TEXT => Get();

        public static string QUIT_INSESSION_TITLE => Get();

        /// <summary>
        /// DEFAULT is an ordinary key here. It is not a fallback that Get uses when another key is
        /// missing.
        /// </summary>
        public static string DEFAULT => Get();

        public static string INSESSION_PENDING_MESSAGE => Get();

        public static string STREAMING_SETTINGS_MENU => Get();

        public static string STREAMING_SETTINGS_DIALOG_TITLE => Get();

        public static string HIGH_DPI_MODE_LABEL => Get();

        public static string HIGH_DPI_MODE_DESCRIPTION => Get();

        /// <summary>
        /// Returns link text as stored. No address is held in this class.
        /// </summary>
        public static string HIGH_DPI_MODE_LINK => Get();

        public static string KEY_SETTINGS_MENU => Get();

        public static string KEY_SETTINGS_DIALOG_TITLE => Get();

        public static string COMMAND_TO_CONTROL_LABEL => Get();

        public static string CONTROL_CLICK_TO_RIGHT_CLICK_LABEL => Get();

        /// <summary>
        /// The three key-mapping labels are independent lookups. No key mapping setting is read or
        /// changed here.
        /// </summary>
        public static string OPTION_TO_ALT_LABEL => Get();

        /// <summary>
        /// INSTALL_DEVICE_DRIVER_n and INSTALL_DRIVER_n (line 829) are two separate sets of keys.
        /// Each member of each set needs its own resource entry.
        /// </summary>
        public static string INSTALL_DEVICE_DRIVER_1 => Get();

        public static string INSTALL_DEVICE_DRIVER_2 => Get();

        public static string INSTALL_DEVICE_DRIVER_3 => Get();

        public static string INSTALL_DEVICE_DRIVER_NOW => Get();

        public static string DEVICE_NEEDS_DRIVER => Get();

        public static string INSTALL_DRIVER_1 => Get();

        public static string INSTALL_DRIVER_2 => Get();

        public static string INSTALL_DRIVER_3 => Get();

        /// <summary>
        /// INSTALL_DRIVER is yet another key, separate from INSTALL_DEVICE_DRIVER_NOW.
        /// </summary>
        public static string INSTALL_DRIVER => Get();

        public static string DR_DNS_EXTERNAL_ERROR => Get();

        public static string DR_DNS_BAD_ENTRY => Get();

        public static string CREDITS => Get();

        public static string CHROMIUM_CREDITS => Get();

        public static string PROTOCOL => Get();

        public static string SSO_CONTINUE_SIGN_IN_BUTTON => Get();

        public static string SSO_SIGN_IN_DESCRIPTION => Get();

        public static string SSO_AUTH_REDIRECT_FAILURE_MESSAGE => Get();

        public static string SSO_NOT_SUPPORTED_MSG => Get();

        public static string CERTIFICATE_DIALOG_TITLE => Get();

        public static string CERTIFICATE_DIALOG_DESCRIPTION => Get();

        /// <summary>
        /// SCREEN_RESOLUTION_DEFAULT and DEFAULT are distinct keys. Neither one substitutes for the
        /// other.
        /// </summary>
        public static string SCREEN_RESOLUTION_DEFAULT => Get();

        public static string DIALOG_TITLE_WARNING => Get();

        public static string DIALOG_TITLE_ERROR => Get();

        public static string MOBILE_MENU_SHOW_KEYBOARD_DESCRIPTION => Get();

        public static string BETA => Get();

        public static string ABOUT_WORKSPACES_WSP_VIN_BETA_MSG => Get();

        /// <summary>
        /// The key is the property name exactly as written, and the resource entry must use the
        /// same name.
        /// </summary>
        public static string BELLATIA_SERVICE_TERM => Get();

        /// <summary>
        /// UNKNOWN has no connection to UNKNOWN_ERROR or REGION_NAME_UNKNOWN.
        /// </summary>
        public static string UNKNOWN => Get();

        public static string GOOGLE_CHROME => Get();

        public static string FIREFOX => Get();

        public static string MICROSOFT_EDGE => Get();

        /// <summary>
        /// Browser names and browser messages are localized text too. Nothing here detects which
        /// browsers are installed.
        /// </summary>
        public static string NO_SUPPORTED_BROWSER_DETECTED => Get();

        public static string ADDIN_SUPPORTED_BROWSERS => Get();

        public static string ADDIN_SUPPORTED_BROWSER_NOT_AVAILABLE => Get();

        public static string ADDIN_WINDOW_TITLE => Get();

        public static string CLOSE_ADDIN_WINDOW_MESSAGE => Get();

        public static string CLOSE_AMAZON_CONNECT_ADDIN_WINDOW_MESSAGE => Get();

        /// <summary>
        /// Returns the message only. No installation check happens here.
        /// </summary>
        public static string WEBVIEW2_NOT_INSTALLED => Get();

        public static string AUTO_LOG_UPLOAD_MENU => Get();

        public static string AUTO_LOG_UPLOAD_DIALOG_TITLE => Get();

        public static string ENABLE_AUTO_LOG_UPLOAD => Get();

        public static string AUTO_LOG_UPLOAD_NOTICE => Get();

        /// <summary>
        /// A label only. No device identifier is read here.
        /// </summary>
        public static string DEVICE_ID => Get();

        public static string AUTO_LOG_UPLOAD_LINK_TEXT => Get();

        public static string MOBILE_MENU_BACK_TEXT => Get();

        public static string MOBILE_MENU_SEND_SUPPORT_EMAIL_SUBJECT => Get();

        public static string MOBILE_REVERSE_SCROLLING_TOGGLE_TEXT => Get();

        public static string MOBILE_SCREEN_RESOLUTION_DROPDOWN_TEXT => Get();

        public static string MOBILE_SCREEN_WORKSPACE_NAME_TEXT => Get();

        public static string MOBILE_SCREEN_RESOLUTION_SELECTED_TEXT => Get();

        public static string MANAGE_LOGIN_SAVE_ANNOUNCEMENT_PART1 => Get();

        /// <summary>
        /// PART1 and PART2 are two lookups. Joining the two texts, and anything placed between
        /// them, is up to the caller.
        /// </summary>
        public static string MANAGE_LOGIN_SAVE_ANNOUNCEMENT_PART2 => Get();

        public static string MANAGE_LOGIN_REMOVE_ANNOUNCEMENT => Get();

        public static string MRR_ONE_WAY_DATA_SYNC => Get();

        public static string WEBAUTHN_DEVICE_SELECTION_TEXT => Get();

        public static string WEBAUTHN_DEVICE_VERIFICATION_TEXT => Get();

        public static string WEBAUTHN_CONFIRMATION_TEXT => Get();

        public static string WEBAUTHN_SECURITY_KEY_SETUP_TEXT => Get();

        public static string WEBAUTHN_PIN_INFO_TEXT => Get();

        public static string WEBAUTHN_PIN_TEXT => Get();

        public static string WEBAUTHN_PIN_SETUP_INFO_TEXT => Get();

        public static string WEBAUTHN_PIN_SETUP_TEXT => Get();

        /// <summary>
        /// The PIN setup error keys name the failed checks for mismatch, empty input and length.
        /// None of those checks is made in this class.
        /// </summary>
        public static string WEBAUTHN_PIN_SETUP_ERROR_PIN_MISMATCH_TEXT => Get();

        public static string WEBAUTHN_PIN_SETUP_ERROR_PIN_EMPTY_TEXT => Get();

        public static string WEBAUTHN_PIN_SETUP_ERROR_INVALID_LENGTH_TEXT => Get();

        public static string WEBAUTHN_PIN_REQUIRED_TEXT => Get();

        public static string WEBAUTHN_TOUCH_REQUEST_TITLE_TEXT => Get();

        public static string WEBAUTHN_CREDENTIAL_SELECTION_TEXT => Get();

        public static string WEBAUTHN_CREDENTIAL_SELECTION_TITLE_TEXT => Get();

        public static string WEBAUTHN_CANCEL_PROGRESS_TITLE_TEXT => Get();

        public static string WEBAUTHN_CANCEL_PROGRESS_INFO_TEXT => Get();

        public static string WEBAUTHN_INCORRECT_PIN_TEXT => Get();

        /// <summary>
        /// POOLS_INFO_ID and WS_INFO_ID are separate keys, even though both label an identifier.
        /// </summary>
        public static string POOLS_INFO_ID => Get();

        public static string WSP_STREAMING_SETTINGS_DISCLAIMER => Get();

        public static string POOL_INSUFFICIENT_CAPACITY_FAILURE_ERROR => Get();

        public static string SESSION_CLEANUP_INPROGRESS_FAILURE_ERROR => Get();

        public static string ALLOCATE_RESOURCE_INVALID_STATE => Get();

        /// <summary>
        /// The FILE_TRANSFER_ keys are text only. No file or folder is touched in this class.
        /// </summary>
        public static string FILE_TRANSFER_UPLOAD_SELECT => Get();

        public static string FILE_TRANSFER_DOWNLOAD_SELECT => Get();

        /// <summary>
        /// The stored text is returned unchanged. If it serves as a dialog filter, its format must
        /// already be valid in the resource entry, because nothing here builds or checks it.
        /// </summary>
        public static string FILE_TRANSFER_DIALOG_FILTER => Get();

        public static string FILE_TRANSFER_UPLOAD_NOTIFICATION => Get();

        public static string FILE_TRANSFER_DOWNLOAD_NOTIFICATION => Get();

        public static string FILE_TRANSFER_ADD_FOLDER => Get();

        public static string FILE_TRANSFER_UPLOAD_FILE => Get();

        public static string FILE_TRANSFER_REFRESH => Get();

        public static string FILE_TRANSFER_EMPTY_FOLDER => Get();

        public static string FILE_TRANSFER_DISABLED => Get();

        public static string FILE_TRANSFER_STORAGE_ROOT_NAME => Get();

        public static string FILE_TRANSFER_NAME_EXISTS => Get();

        public static string FILE_TRANSFER_RENAME_RETRIEVE_ERR => Get();

        public static string FILE_TRANSFER_RENAME_INPUT_ERR => Get();

        public static string FILE_TRANSFER_NOTIFICATION_CANCEL => Get();

        public static string FILE_TRANSFER_NOTIFICATION_DISMISS => Get();

        public static string FILE_TRANSFER_NOTIFICATION_SUCCESS => Get();

        public static string FILE_TRANSFER_NOTIFICATION_CANCELLED => Get();

        /// <summary>
        /// The notification outcome keys (SUCCESS, CANCELLED, ERROR) are independent entries.
        /// Choosing one from a transfer result is left to the caller.
        /// </summary>
        public static string FILE_TRANSFER_NOTIFICATION_ERROR => Get();

        public static string FILE_TRANSFER_FILE => Get();

        public static string FILE_TRANSFER_FOLDER => Get();

        public static string FILE_TRANSFER_FILE_NAME => Get();

        public static string FILE_TRANSFER_SIZE => Get();

        public static string FILE_TRANSFER_TIMESTAMP => Get();

        public static string FILE_TRANSFER_DOWNLOAD => Get();

        public static string FILE_TRANSFER_OPEN => Get();

        public static string FILE_TRANSFER_RENAME => Get();

        public static string FILE_TRANSFER_SHOW => Get();

        public static string FILE_TRANSFER_DELETE => Get();

        public static string FILE_TRANSFER_MORE_OPTIONS => Get();

        public static string FILE_TRANSFER_NOTIFICATION_LIST => Get();

        public static string FILE_TRANSFER_TITLE => Get();

        public static string IDLE_DISCONNECT_TIMEOUT_TITLE => Get();

        /// <summary>
        /// Any number of seconds must come from the caller, since this property returns the stored
        /// text unformatted.
        /// </summary>
        public static string IDLE_DISCONNECT_TIMEOUT_SECONDS_MESSAGE => Get();

        public static string IDLE_DISCONNECT_TIMEOUT_ACTION_MESSAGE => Get();

        public static string IDLE_DISCONNECT_TIMEOUT_GENERIC_MESSAGE => Get();

        public static string SESSION_SCRIPTS_EXECUTING => Get();

        public static string LIFECYCLE_HOOK_FAILED_TITLE_MESSAGE => Get();

        public static string USER_PROFILE_LOADING => Get();

        public static string WORKSPACE_START_MESSAGE => Get();

        public static string WORKSPACE_STARTING_SOON_MESSAGE => Get();

        public static string PROGRESS_BAR_USERNAME => Get();

        /// <summary>
        /// REGISTRATIONCODE has no underscore here, unlike REGISTRATION_CODE_TAG. The resource
        /// entry must use this exact spelling.
        /// </summary>
        public static string PROGRESS_BAR_REGISTRATIONCODE => Get();

        /// <summary>
        /// The switch-to-new-UI texts are individual keys that share a prefix. The prefix has no
        /// meaning to the lookup, which matches whole names only.
        /// </summary>
        public static string SWITCH_TO_NEW_UI => Get();
        public static string SWITCH_TO_NEW_UI_TITLE => Get();
        public static string SWITCH_TO_NEW_UI_CONFIRM_MESSAGE => Get();
        public static string SWITCH_TO_NEW_UI_POLICY_MESSAGE => Get();
        public static string SWITCH_TO_NEW_UI_SWITCH_BUTTON => Get();
        public static string SWITCH_TO_NEW_UI_STAY_BUTTON => Get();
        public static string SWITCH_TO_NEW_UI_CHANGE_REGCODE_BUTTON => Get();
        public static string SWITCH_TO_NEW_UI_NOT_FOUND => Get();
        public static string SWITCH_TO_NEW_UI_FAILED_TITLE => Get();
        /// <summary>
        /// SWITCH_TO_NEW_UI_FAILED_TITLE and SWITCH_TO_NEW_UI_ERROR are separate entries. Nothing
        /// here pairs a title with a message.
        /// </summary>
        public static string SWITCH_TO_NEW_UI_ERROR => Get();

        /// <summary>
        /// The survey texts follow the same rule. Every property resolves the entry named exactly
        /// like it, and adding one requires a resource entry with the identical name.
        /// </summary>
        public static string SWITCH_BACK_SURVEY_HEADER => Get();
        public static string SWITCH_BACK_SURVEY_SUBHEADER => Get();
        public static string SWITCH_BACK_SURVEY_SKIP => Get();
        public static string SWITCH_BACK_SURVEY_SUBMIT => Get();
        /// <summary>
        /// SWITCH_BACK_SURVEY_SUBMITTING is a different key from SWITCH_BACK_SURVEY_SUBMIT. The
        /// caller picks between them based on its own progress.
        /// </summary>
        public static string SWITCH_BACK_SURVEY_SUBMITTING => Get();
        public static string SWITCH_BACK_SURVEY_THANKS => Get();
        public static string SWITCH_BACK_SURVEY_VALIDATION_REQUIRED => Get();
        /// <summary>
        /// SWITCH_BACK_SURVEY_SUBMIT_FAILED is read like any other key. No submission result is
        /// examined here.
        /// </summary>
        public static string SWITCH_BACK_SURVEY_SUBMIT_FAILED => Get();

        #endregion
    }
}
