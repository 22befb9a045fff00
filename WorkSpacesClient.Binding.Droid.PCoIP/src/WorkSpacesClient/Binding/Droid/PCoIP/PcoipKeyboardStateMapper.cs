/*
 * Converts a native PCoIP keyboard state into the protocol's lock-key flags. One overload copies
 * the native struct out of unmanaged memory, and the other reads the lock bits from the copied
 * struct.
 */
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using ProtocolAdapter = WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Binding.Droid.PCoIP
{
    public static class PcoipKeyboardStateMapper
    {
        public static PcoipKeyboardState MapFrom(nint pointer)
        {
            // The pointer must address memory laid out as PcoipKeyboardState, because the bytes
            // are read under that layout into a managed copy.
            return Marshal.PtrToStructure<PcoipKeyboardState>(pointer);
        }

        public static ProtocolAdapter.LockKeyStates MapFrom(PcoipKeyboardState pcoipState)
        {
            // Only exactly 1 counts as valid, so callers must handle a null result.
            if (pcoipState.locks_is_valid != 1)
            {
                Log.Info("Attempting to map a pcoip keyboard state that does not have valid values");
                return null;
            }

            var lockKeys = new ProtocolAdapter.LockKeyStates();
            // Each flag is true only when every bit of its mask is set in locks, and the four
            // flags are tested independently.
            lockKeys.CapsLock = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_CAPS_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_CAPS_LOCK_ON;
            lockKeys.ScrollLock = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_SCROLL_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_SCROLL_LOCK_ON;
            lockKeys.NumLock = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_NUM_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_NUM_LOCK_ON;
            lockKeys.Kana = (pcoipState.locks & PcoipCoreWrapper.PCOIP_CLIENT_KBD_KANA_LOCK_ON) == PcoipCoreWrapper.PCOIP_CLIENT_KBD_KANA_LOCK_ON;

            return lockKeys;
        }
    }
}
