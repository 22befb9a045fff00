namespace WorkSpacesClient.Common.InSession.Plugins.Printer
{
    /// <summary>
    /// The order sets the wire values (AddPrinter = 0, then increasing by one); insert nothing in
    /// the middle.
    /// </summary>
    public enum MessageType
    {
        //NOTE: Entries must match what is defined in PrinterRedirection.h under Microsoft WorkSpace -> PrinterRedirection -> Source Code -> Client -> J4 -> protocol
        AddPrinter = 0,
        PrintJobBegin,
        PrintJobData,
        PrintJobEnd,
        ServerReady,
        ClientReady,
        DocumentFormat,
    }

    /// <summary>
    /// Describes a printer message; MessageDataSize gives the length of the payload that follows.
    /// </summary>
    public struct PrinterMessageHeader
    {
        public MessageType MessageType;
        public uint PrinterId;
        public uint MessageDataSize;
    }
}
