using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter.MouseAdapter;

namespace WorkSpacesClient.Gtk.InSession.Pcoip
{
    /// <summary>
    /// PCoIP protocol adapter of the Linux front-end. Keyboard input goes to the PCoIP client SDK as
    /// the Android adapter sends it. Connecting, the display topology and the mouse are the subject
    /// of the streaming work ('Linux front-end: connect to a workspace and stream') and are not
    /// joined yet: Initialize reports that.
    /// </summary>
    public class GtkPcoipProtocolAdapter : IProtocolAdapter, ISessionMetricsAdapter
    {
        private PreparedResource _resource;
        private IInSessionMetricTracker _inSessionMetricTracker;
        private Action<LockKeyStates> _updateWorkspaceLockKeyStatesAction;

        public int MaxNumberOfScreens => 4;
        public IAVPlugin AVPlugin => null;
        public string Name => "Pcoip";
        public bool SafeTerminateAfterExit => true;
        public string ConnectionType => "PCoIP";
        public bool ShuttingDown { get; set; }

        public event EventHandler<ProtocolState> ProtocolStateChanged;
        public event EventHandler<int> RTTUpdated;

        public void SetResource(PreparedResource resource)
        {
            _resource = resource;
        }

        public void SetMetricsTracker(IInSessionMetricTracker inSessionMetricTracker)
        {
            _inSessionMetricTracker = inSessionMetricTracker;
        }

        public void Initialize()
        {
            throw new NotSupportedException("PCoIP streaming is not joined on Linux yet");
        }

        public Task DisconnectSession()
        {
            ProtocolStateChanged?.Invoke(this, ProtocolState.Disconnected);
            return Task.CompletedTask;
        }

        public void CleanupResourcesForWindow(int index)
        {
        }

        public void ShutDown()
        {
        }

        public AutoReconnectState GetAutoReconnectState() => default;

        public void RequestTopology()
        {
        }

        public List<Topology> AdjustScreenLocationsBasedOnProtocol(List<Topology> topologies) => topologies;

        public void ScanCodeDown(uint scancode, bool isExtended)
        {
            // Extended scan codes are sent with 0x0100 added; key state 1 is down, 0 is up.
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(isExtended ? scancode + 0x0100 : scancode, 1);
        }

        public void ScanCodeUp(uint scancode, bool isExtended)
        {
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(isExtended ? scancode + 0x0100 : scancode, 0);
        }

        public void VirtualKeyCodeDown(int keycode)
        {
            Log.Info("A keycode Down was sent to PCoIP, which is not supported");
        }

        public void VirtualKeyCodeUp(int keycode)
        {
            Log.Info("A keycode Up was sent to PCoIP, which is not supported");
        }

        public void UnicodeDown(char unicodeCharacter)
        {
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(unicodeCharacter, 3);
        }

        public void UnicodeUp(char unicodeCharacter)
        {
            PcoipCoreWrapper.pcoip_client_keyboard_key_send(unicodeCharacter, 2);
        }

        public bool SetKeyboardLanguage(string language) => true;

        public void SendMouseEvent(int x, int y, Rectangle agentPerceivedRect,
            MouseButtonPressedState mouseButtonPressedState, MouseButtonChanged buttonChanged)
        {
        }

        public void SendMouseMoveEvent(int x, int y, Rectangle frame, MouseButtonPressedState currentState)
        {
        }

        public void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action)
        {
            _updateWorkspaceLockKeyStatesAction = action;
        }

        public void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates)
        {
        }

        public bool IsSsigCompleted(out long latency)
        {
            latency = 0;
            return false;
        }

        public bool IsStreaming(out long latency)
        {
            latency = 0;
            return false;
        }

        public long RoundTripTimeLatency() => 0;

        public long GetToplogySize() => 0;

        public long GetFPS() => 0;
    }
}
