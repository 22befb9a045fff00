/*
 * Turns Mac key codes into scan codes through MacOSKeyboardMap and sends them to the protocol
 * adapter, tracking which keys are down. Keys with no scan code are dropped on both down and up.
 * ReleasePressedKeys sends a key-up for every tracked key, so a key still held when the window
 * lost the keyboard is not left pressed in the session.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.macOS.InSession.Keyboard
{
    /// <summary>
    /// Sends each key as its scan code and remembers the keys held down, so that they can all be
    /// released when the session window loses the keyboard.
    /// </summary>
    public class MacOSScanCodeKeyboardHandler
    {
        public const ushort ControlKey = 0x3B;
        public const ushort OptionKey = 0x3A;
        public const ushort ForwardDeleteKey = 0x75;

        protected readonly IKeyboardEventProtocolAdapter _protocolAdapter;
        /// <summary>
        /// Holds Mac key codes, not scan codes; a repeated key-down of a held key adds nothing, so
        /// one key-up clears it.
        /// </summary>
        private readonly HashSet<ushort> _pressedKeys = new();

        public MacOSScanCodeKeyboardHandler(IKeyboardEventProtocolAdapter protocolAdapter)
        {
            _protocolAdapter = protocolAdapter;
        }

        public virtual void SendKeyDown(ushort keyCode)
        {
            var scanCode = MacOSKeyboardMap.Get(keyCode);
            // 0 is the map's answer for an unmapped key, and such keys never enter the pressed
            // set.
            if (scanCode == 0)
            {
                Log.Debug($"No scan code for key {keyCode}");
                return;
            }
            _pressedKeys.Add(keyCode);
            _protocolAdapter.ScanCodeDown(scanCode, MacOSKeyboardMap.IsExtended(keyCode));
        }

        public virtual void SendKeyUp(ushort keyCode)
        {
            var scanCode = MacOSKeyboardMap.Get(keyCode);
            if (scanCode == 0)
            {
                return;
            }
            // A key-up is still sent for a key that was not in the set.
            _pressedKeys.Remove(keyCode);
            _protocolAdapter.ScanCodeUp(scanCode, MacOSKeyboardMap.IsExtended(keyCode));
        }

        public void ReleasePressedKeys()
        {
            // Iterates a copy because SendKeyUp removes each key from the set, and changing a
            // HashSet while enumerating it throws; SendKeyUp is virtual, so a subclass's version
            // runs here.
            foreach (var keyCode in new List<ushort>(_pressedKeys))
            {
                SendKeyUp(keyCode);
            }
        }
    }
}
