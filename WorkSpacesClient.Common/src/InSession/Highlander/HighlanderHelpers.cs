using WorkSpacesClient.Common.InSession.Highlander.Message;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    public static class HighlanderHelpers
    {
        #region HID
    
        /// <summary>
        /// Packs a key-down value with the scan code in bits 16-23 and the extended flag in bit 24,
        /// e.g. scan code 0x1D extended gives 0x011D0000.
        /// </summary>
        public static int ConstructWindowsKeyDownStructToSendScanCodes(uint scancode, bool isExtended)
        {
            int i = 0;

            // Bits 16-23 hold the scan code
            i |= (int)scancode << 16;

            // Bit 24 specifies if the key is extended
            uint extended = (isExtended) ? (1u) : (0u);
            i |= (int)extended << 24;
            
            // not used, default is reserved = injected
            uint injected = 0u;
            i |= (int)injected << 29;

            // not used, default is reserved = alt down
            // the 31st bit (0-index 30) is 1 when the ALT key is pressed 
            // alt pressed = down
            // different from lParam of key down win32 msg  where we would reset it to 0
            uint altDown = 0u;
            i |= (int)altDown << 30;

            // not used, default is reserved = previou state. 
            // the most significant bit, bit 31, is set to 0 if the key was pressed and is set to 1 if it was being released 
            uint previousState = 0u;
            // Shifting into bit 31 would make the int negative; with the value fixed at 0 the
            // result stays non-negative.
            i |= (int)previousState << 31;

            return i;
        }
        #endregion
    }
}
