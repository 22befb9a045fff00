/*
 * Bridges text clipboard content between the device and the remote workspace over the PCoIP
 * virtual channel. A single lazily created instance owns one plugin utility that reports back to
 * it as listener. Outgoing text is wrapped as plain text and sent only after that utility is
 * initialized. Incoming plain text is copied to the local clipboard.
 */
using WorkSpacesClient.Common;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using Com.Valrolio.Pcoip.Vchan.Plugins;
using Com.Valrolio.Pcoip.Vchan;

namespace WorkSpacesClient.Droid.InSession.Clipboard
{
    public class PcoipClipboardManager : ProtocolClipboardManager, IClipboardListener
    {
        private static PcoipClipboardManager _instance;
        /// <summary>
        /// Created on first access; the private constructor makes this the only way to obtain an
        /// instance.
        /// </summary>
        public static PcoipClipboardManager Instance => _instance ?? (_instance = new PcoipClipboardManager());

        private PcoipVchanPluginsUtility _vchanPluginsUtility;

        private PcoipClipboardManager()
        {
            _vchanPluginsUtility = new PcoipVchanPluginsUtility(this);
        }

        public void EnvLoadValuesCallback()
        {
            Log.Debug("Pcoip env load values callback called");
            // Sets PCoIP environment values naming the app's native library directory and the
            // clipboard plugin library.
            PcoipCoreWrapper.pcoip_client_env_set_value_by_name("pcoip.android_lib_dir", 0, _activity.ApplicationInfo.NativeLibraryDir);
            PcoipCoreWrapper.pcoip_client_env_set_value_by_name("pcoip.android_plugins", 0, "libpcoip_vchan_clipboard.so:");
        }

        protected override void SendClipboardDataToWorkspace(string clipboardData)
        {
            // Text sent before initialization is dropped, not queued.
            if (!_vchanPluginsUtility.IsInitialized)
            {
                Log.Warning("vchan not initialized to send clipboard data");
                return;
            }

            Log.Debug("sending clipboard data to workspace");

            var data = new ClipboardDataPlainText(clipboardData);
            _vchanPluginsUtility.SendClipboardData(data);
        }
        
        public void OnClipboardClear()
        {
            Log.Debug("Received clipboard clear event");
        } 
        
        public void OnClipboardReceivedData(ClipboardData clipboardData)
        {
            Log.Debug("clipboard data received from ws");

            // Only plain text is copied locally; other clipboard data types are logged and
            // ignored.
            if (clipboardData is ClipboardDataPlainText)
            {
                var receivedData = ((ClipboardDataPlainText)clipboardData).Data;
                CopyToLocalClipboard(receivedData);
            } 
            else {
                Log.Debug("Clipboard receivedData is not plain text");
            }
        } 
    }
}
