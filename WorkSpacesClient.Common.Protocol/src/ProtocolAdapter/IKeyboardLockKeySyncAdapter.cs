/*
 * Holds caps, num, scroll and kana lock states in a mutable class and a matching enum; the adapter
 * takes new and existing states to sync and registers a callback receiving updated states.
 */
using System;

namespace WorkSpacesClient.Common.Protocol.ProtocolAdapter
{
    public class LockKeyStates
    {
        public bool CapsLock { get; set; }
        public bool NumLock { get; set; }
        public bool ScrollLock { get; set; }
        public bool Kana { get; set; }
    }

    public enum LockKey
    {
        CapsLock,
        NumLock,
        ScrollLock,
        Kana
    }

    public interface IKeyboardLockKeySyncAdapter
    {
        void SyncLockKeys(LockKeyStates newLockKeyStates, LockKeyStates existingLockKeyStates);
        void SetKeyboardStateUpdatedCallback(Action<LockKeyStates> action);
    }
}
