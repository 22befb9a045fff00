using System;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;


namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    /// <summary>
    /// A complete protocol combines input, settings, setup, topology and lock key handling behind
    /// one type.
    /// </summary>
    public interface IProtocolAdapter :
        IKeyboardEventProtocolAdapter,
        IMouseEventProtocolAdapter,
        IProtocolSettingsAdapter,
        ISetupProtocolAdapter,
        ITopologyUpdateProtocolAdapter,
        IKeyboardLockKeySyncAdapter
    {
        IAVPlugin AVPlugin { get; }

        /// <summary>
        /// Raised on every transition of the session's ProtocolState.
        /// </summary>
        event EventHandler<ProtocolState> ProtocolStateChanged;
        
        /// <summary>
        /// Carries the latest round-trip time.
        /// </summary>
        event EventHandler<int> RTTUpdated;
        
        /// <summary>
        /// Returns the unique name that identifies this protocol
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Returns whether client needs to safely terminate the process after workspace session disconnects.
        /// Returns true if client needs to terminate PCoIP process to avoid a subsequent connection seg fault, otherwise returns false
        /// </summary>
        bool SafeTerminateAfterExit { get; }
    }
}
