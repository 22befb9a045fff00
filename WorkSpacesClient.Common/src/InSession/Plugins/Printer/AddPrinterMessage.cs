/*
 * Serializes a printer announcement as one byte for the default flag (1 or 0), followed by the
 * name in UTF-16 little-endian with a two-byte null terminator.
 */
using System;
using System.Text;

namespace WorkSpacesClient.Common.InSession.Plugins.Printer
{
    public class AddPrinterMessage
    {
        private readonly bool _isDefault;
        private readonly string _printerName;

        public AddPrinterMessage(bool isDefault, string printerName)
        {
            _isDefault = isDefault;
            _printerName = printerName;
        }

        public byte[] Serialize()
        {
           var printerNameBytes = Encoding.Unicode.GetBytes(_printerName + "\0");

            // Example: "P1" gives 6 name bytes and 7 in total; a null name still yields the
            // terminator.
            var bytesToSend = new byte[(printerNameBytes.Length + 1)];
            bytesToSend[0] = Convert.ToByte(_isDefault);
            Array.Copy(printerNameBytes, 0, bytesToSend, 1, printerNameBytes.Length);

            return bytesToSend;
        }
    }
}
