using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    public interface ISetupProtocolAdapter
    {
        /// <summary>
        /// Write-only flag that lets the adapter tell a shutdown apart from a normal disconnect.
        /// </summary>
        bool ShuttingDown { set; }

        // Initializes PCoIP/WSP
        void Initialize();
        
        // Disconnect the PCoIP/WSP session.
        Task DisconnectSession();
        
        // Call to remove a certain window
        void CleanupResourcesForWindow(int index);

        // Shut the Protocol down
        void ShutDown();

        /// <summary>
        /// Reports the reconnect state after a dropped session.
        /// </summary>
        AutoReconnectState GetAutoReconnectState();
    }
}
