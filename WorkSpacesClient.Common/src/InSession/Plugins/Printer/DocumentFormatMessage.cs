/*
 * Serializes a document format as a single byte holding its numeric value; Convert.ToByte throws
 * OverflowException outside 0 to 255.
 */
using System;

namespace WorkSpacesClient.Common.InSession.Plugins.Printer
{
    public class DocumentFormatMessage
    {
        private readonly DocumentFormat _documentFormat;

        public DocumentFormatMessage(DocumentFormat documentFormat)
        {
            _documentFormat = documentFormat;
        }

        public byte[] Serialize()
        {
            var bytesToSend = new[] {Convert.ToByte(_documentFormat)};

            return bytesToSend;
        }
    }
}
