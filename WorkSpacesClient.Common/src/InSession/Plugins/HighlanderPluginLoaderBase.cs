using System.Collections.Generic;
using WorkSpacesClient.Common.InSession.Highlander.Message;

namespace WorkSpacesClient.Common.InSession.Plugins
{
    public abstract class HighlanderPluginLoaderBase
    {
        #region protected Members
        /// <summary>
        /// Holds plugin names with the policy prefix stripped, so lookups must use names from
        /// GetPluginNameFromPolicyName, not raw policy names.
        /// </summary>
        protected HashSet<string> ShouldPluginAutoStart = new HashSet<string>()
        {
            GetPluginNameFromPolicyName(MessageConstant.VIDEO_POLICY_NAME), // Microphone auto start is not supported  
        };

        // This is the key that will be used to override audio in plugin protocol
        protected const string UseAudioInProtocolKey = "c_audio_in_protocol";
        protected const string UseVideoInProtocolKey = "c_video_in_protocol";
        protected const string UseAudioInProtocolKey2 = "audio_in_protocol";
        #endregion
        public List<IPluginDetails> AvailablePlugins = new List<IPluginDetails>();

        /// <summary>
        /// Load the plugin(s) based on the policies received from host
        /// </summary>
        /// <param name="policies">A map of the policy names received from host and associated channel id.</param>
        /// <exception cref="System.ArgumentException">Invalid arguments</exception>
        /// <example>
        /// If the host sent removable drive policy REMOVABLE_1, policy name (i.e., key part in the key-value pair in the passed in dictionary) should be MB_VDA_FILES_REMOVABLE_1
        /// </example>
        public abstract void LoadPluginsWithPolicies(Dictionary<string, int> policies);

        /// <summary>
        /// Each plugin is cleaned up before the list is emptied; clearing first would leave plugins
        /// running with no reference to release them.
        /// </summary>
        public virtual void CleanUpPlugins()
        {
            foreach (var plugin in AvailablePlugins)
            {
                plugin.Cleanup();
            }
            AvailablePlugins.Clear();
        }

        public virtual void LoadSmartCardPlugin()
        {
        }

        public virtual void StopSmartCardPlugin()
        {
        }

        protected abstract void DeregisterPlugin(int channelId);

        /// <summary>
        /// A name no longer than the prefix, or null, yields an empty string rather than throwing,
        /// so callers must treat "" as no plugin.
        /// </summary>
        protected static string GetPluginNameFromPolicyName(string policyName)
        {
            if (policyName != null && policyName.Length > MessageConstant.POLICY_PREFIX.Length)
            {
                // Only the prefix length is removed; the prefix text itself is not checked, so any
                // string of that length is trimmed.
                return policyName?.Remove(0, MessageConstant.POLICY_PREFIX.Length);
            }

            return "";
        }
    }
}
