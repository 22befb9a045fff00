using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Common.Protocol
{
    /// <summary>
    /// Keeps the current adapter, plus every adapter ever set keyed by name, so ShutDown can reach
    /// all of them.
    /// </summary>
    public class ProtocolManager
    {
        private IProtocolAdapter _protocol = null;
        private Dictionary<string, IProtocolAdapter> _adapters = new Dictionary<string, IProtocolAdapter>();

        /// <summary>
        /// Publish event when the protocol state changed
        /// </summary>
        public event EventHandler<ProtocolState> ProtocolStateChanged;

        /// <summary>
        /// Keyboard event protocol adapter
        /// </summary>
        public IKeyboardEventProtocolAdapter KeyboardAdapter
        {
            // Every adapter accessor returns the same current adapter object. All of them are null
            // until SetProtocol is called with an adapter.
            get => _protocol;
        }

        /// <summary>
        /// Mouse event protocol adapter
        /// </summary>
        public IMouseEventProtocolAdapter MouseAdapter
        {
            get => _protocol;
        }

        /// <summary>
        /// The protocol provider's settings modification adapter
        /// </summary>
        public IProtocolSettingsAdapter SettingsAdapter
        {
            get => _protocol;
        }

        /// <summary>
        /// The protocol setup adapter interface
        /// </summary>
        public ISetupProtocolAdapter SetupAdapter
        {
            get => _protocol;
        }

        /// <summary>
        /// The protocol display topology adapter interface
        /// </summary>
        public ITopologyUpdateProtocolAdapter TopologyAdapter
        {
            get => _protocol;
        }

        /// <summary>
        /// The protocol AV devices control adapter interface
        /// </summary>
        public IAVPlugin AVPlugin
        {
            get => _protocol?.AVPlugin;
        }

        /// <summary>
        /// Property to get the protocol name
        /// </summary>
        public string Name
        {
            get => _protocol?.Name;
        }

        /// <summary>
        /// Returns if the provider requires a clean termination
        /// </summary>
        public bool SafeTerminateAfterExit
        {
            // With no protocol set, this reports true.
            get => _protocol == null || _protocol.SafeTerminateAfterExit;
        }

        /// <summary>
        /// Set the protocol
        /// </summary>
        /// <param name="protocol">The protocol to set</param>
        public void SetProtocol(IProtocolAdapter protocol)
        {
            if (protocol != null)
            {
                // An adapter with the same name replaces the earlier entry, so only the latest
                // adapter per name is shut down.
                if (_adapters.ContainsKey(protocol.Name))
                {
                    _adapters[protocol.Name] = protocol;
                }
                else
                {
                    _adapters.Add(protocol.Name, protocol);
                }
            }
            if (protocol != null)
            {
                // Adapter state events are re-raised through this manager's event, so subscribers
                // do not need to re-subscribe when the adapter changes.
                protocol.ProtocolStateChanged += (s, e) => ProtocolStateChanged?.Invoke(s, e);
            }
            // A null adapter is allowed. It clears the current adapter but leaves the registered
            // ones for ShutDown.
            _protocol = protocol;
        }

        /// <summary>
        /// Gets the protocol
        /// </summary>
        /// <returns>The protocol adapter</returns>
        public IProtocolAdapter GetProtocolAdapter()
        {
            return _protocol;
        }

        /// <summary>
        /// Shuts down every registered adapter, including the current one. A null never gets
        /// registered, so it is never shut down.
        /// </summary>
        public void ShutDown()
        {
            // Ensure proper cleanup on all previously connected protocols.
            foreach (var adapter in _adapters.Values)
            {
                adapter.ShutDown();
            }
        }
    }
}
