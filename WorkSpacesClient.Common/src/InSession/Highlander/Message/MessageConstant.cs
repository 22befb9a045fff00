/*
 * JSON field names, message type strings and policy names shared by the message parser and plugin
 * policy handling. MessageTypeDict decides which class each msgType deserializes into, and the
 * policy maps link policy names to plugin names and plugin IDs.
 */
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.InSession.Highlander.Message
{
    public static class MessageConstant
    {
        public static readonly string MESSAGE_TYPE = "msgType";
        public static readonly string MESSAGE_TYPE_POLICY = "policy";
        public static readonly string MESSAGE_TYPE_NOTIFICATION = "notification";
        public static readonly string MESSAGE_TYPE_ERROR = "error";
        public static readonly string MESSAGE_TYPE_WARNING = "warning";
        public static readonly string MESSAGE_TYPE_RECONNECT_TOKEN = "reconnect_token";

        /// <summary>
        /// Keys are msgType values; error and warning reuse the notification class because all
        /// three carry a string data field.
        /// </summary>
        public static readonly Dictionary<string, Type> MessageTypeDict = new Dictionary<string, Type>
        {
            { MESSAGE_TYPE_POLICY, typeof(HighlanderPolicyMessage) },
            { MESSAGE_TYPE_NOTIFICATION, typeof(HighlanderNotificationMessage) },
            { MESSAGE_TYPE_ERROR, typeof(HighlanderNotificationMessage) },
            { MESSAGE_TYPE_WARNING, typeof(HighlanderNotificationMessage) },
            { MESSAGE_TYPE_RECONNECT_TOKEN, typeof(HighlanderReconnectTokenMessage) }
        };

        /// <summary>
        /// Prefix for toggle policies, giving names such as hc_toggle_clipboard; the reconnect
        /// timeout name below does not use it.
        /// </summary>
        public static readonly string POLICY_PREFIX = "hc_toggle_";
        public static readonly string CLIPBOARD_POLICY_NAME = POLICY_PREFIX + "clipboard";
        public static readonly string PRINTING_POLICY_NAME = POLICY_PREFIX + "printer";
        public static readonly string VIDEO_POLICY_NAME = POLICY_PREFIX + "video_in";
        public static readonly string AUDIO_POLICY_NAME = POLICY_PREFIX + "audio_in";
        public static readonly string TIMEZONE_POLICY_NAME = POLICY_PREFIX + "timezone";
        public static readonly string USB_POLICY_NAME = POLICY_PREFIX + "usb_remoter";
        public static readonly string SMARTCARD_POLICY_NAME = POLICY_PREFIX + "smart_card";
        public static readonly string AUTOMATIC_RECONNECT_POLICY_NAME = POLICY_PREFIX + "automatic_reconnect";
        public static readonly string AUTOMATIC_RECONNECT_TIMEOUT_POLICY_NAME = "hc_automatic_reconnect_timeout";

        public static readonly Dictionary<string, string> PolicyPluginsNameMap = new Dictionary<string, string>
        {
            // Those policy names are not exact name of the plugins so they need conversion before checking whether
            // the corresponding plugin exist
            {"usb", "usb_remoter"},
            {"remote_printing", "printer"},
        };

        /// <summary>
        /// Example: hc_toggle_clipboard maps to (int)PluginType.Clipboard, which is 5. The USB and
        /// automatic reconnect policy names have no entry here.
        /// </summary>
        public static readonly Dictionary<string, int> PluginsPolicyNameToPluginIdMap = new Dictionary<string, int>
        {
            {CLIPBOARD_POLICY_NAME, (int) Plugins.PluginType.Clipboard},
            {PRINTING_POLICY_NAME, (int) Plugins.PluginType.Printer},
            {VIDEO_POLICY_NAME, (int) Plugins.PluginType.VideoIn},
            {AUDIO_POLICY_NAME, (int) Plugins.PluginType.AudioIn},
            {TIMEZONE_POLICY_NAME, (int) Plugins.PluginType.Timezone},
            {SMARTCARD_POLICY_NAME, (int) Plugins.PluginType.SmartCard},
        };
    }
}
