/*
 * Sends the current culture's name, such as en-US, to the session as its keyboard language, but
 * only when it differs from the last name the session accepted; an empty name is never sent.
 */
using System.Globalization;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.macOS.InSession.Keyboard
{
    /// <summary>
    /// Keeps the session's keyboard language the same as the user's input language.
    /// </summary>
    public class KeyLayoutSyncAdapter
    {
        private string _lastSentLanguage;

        public void SyncKeyboardLayout(IKeyboardEventProtocolAdapter protocolAdapter)
        {
            var language = CultureInfo.CurrentCulture.Name;
            if (string.IsNullOrEmpty(language) || language == _lastSentLanguage)
            {
                return;
            }
            // The name is remembered only when the protocol accepts it, so a refused name is tried
            // again on every later call.
            if (protocolAdapter.SetKeyboardLanguage(language))
            {
                Log.Info($"Keyboard language set to {language}");
                _lastSentLanguage = language;
            }
        }
    }
}
