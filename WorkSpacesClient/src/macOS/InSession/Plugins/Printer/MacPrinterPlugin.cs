/*
 * Runs the remote printer channel, registering with the native layer through function pointers and
 * exchanging framed messages. Call InitialisePlugin first. The native layer then calls Init, which
 * binds the outbound and log callbacks and calls Start, which sends ClientReady. Each inbound
 * message arrives as a header chunk, then payload chunks, then a zero-length chunk that ends it.
 * On ServerReady the plugin announces PDF format and the local printers. PrintJobData payloads are
 * collected until PrintJobEnd, when the PDF is printed on the main thread.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.InSession.Plugins.Printer;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;

namespace WorkSpacesClient.macOS.InSession.Plugins.Printer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using AppKit;
    using Foundation;
    using PdfKit;

    public class MacPrinterPlugin : IPluginDetails
    {
        /// <summary>
        /// Keeps this instance reachable and yields the pointer stored as Plugin.thunk, which
        /// native code passes back to each callback.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle _handle;
        private IMacOsWindowManager _windowManager;
        /// <summary>
        /// Payload bytes of the message being received; emptied after every end-of-message chunk.
        /// </summary>
        private MemoryStream _buffer = new MemoryStream();
        private MemoryStream _pdf = new MemoryStream();
        /// <summary>
        /// True when the next non-empty chunk is a header; cleared after a header, set again after
        /// end-of-message.
        /// </summary>
        private bool _isHeader = true;
        /// <summary>
        /// Header of the current message; its type selects the action and its PrinterId picks the
        /// printer in Print.
        /// </summary>
        private PrinterMessageHeader _header;
        /// <summary>
        /// Printers as last announced; each Id is the printer's index in name order and is the
        /// PrinterId later matched in Print.
        /// </summary>
        private List<PrinterInfo> _printers;

        public Plugin Plugin { get; private set; }
        public SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void InitSwig { get; private set; }
        public CsCallback_PluginInit Init { get; private set; }
        public SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void InboundSwig { get; private set; }
        public CsCallback_PluginInbound Inbound { get; private set; }
        public CsCallback_PluginStart Start { get; private set; }
        private IntPtr _callbackData { get; set; }
        private SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int _outboundReliableSwig { get; set; }
        private CsCallback_PluginOutboundReliable _outboundReliable { get; set; }
        private SWIGTYPE_p_f_p_void_int_int_int_p_q_const__void__int _outboundUnreliableSwig { get; set; }
        private CsCallback_PluginOutboundUnreliable _outboundUnreliable { get; set; }
        private SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void _logSwig { get; set; }
        private CsCallback_PluginLog _log { get; set; }

        /// <summary>
        /// The delegates are held in properties so they stay alive while native code holds the
        /// function pointers made from them.
        /// </summary>
        public MacPrinterPlugin(IMacOsWindowManager windowManager)
        {
            this.Plugin = new Plugin
            {
                channel_id = 10,
                channel_name = "printer"
            };
            this.Start = HandleCsCallback_PluginStart;
            this.Init = HandleCsCallback_PluginInit;
            this.Inbound = HandleCsCallback_PluginInbound;
            _windowManager = windowManager;
        }

        /// <summary>
        /// Turns the native callback table into managed delegates for sending and logging, then
        /// starts the channel. The returned thunk is the context the native side passes back.
        /// </summary>
        private IntPtr HandleCsCallback_PluginInit(IntPtr callbacks, Byte channel_id)
        {
            var pluginClientCallbacks = new PluginClientCallbacks(callbacks, false);

            _outboundReliableSwig = pluginClientCallbacks.outbound_reliable;
            _outboundReliable = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginOutboundReliable>(SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int.getCPtr(_outboundReliableSwig).Handle);
            _outboundUnreliableSwig = pluginClientCallbacks.outbound_unreliable;
            _outboundUnreliable = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginOutboundUnreliable>(SWIGTYPE_p_f_p_void_int_int_int_p_q_const__void__int.getCPtr(_outboundUnreliableSwig).Handle);
            _logSwig = pluginClientCallbacks.log;
            _log = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginLog>(SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void.getCPtr(_logSwig).Handle);
            // Start sends through _outboundReliable, so it must run after the delegates above are
            // bound.
            Start(Plugin.thunk);
            return Plugin.thunk;
        }

        private bool HandleCsCallback_PluginStart(IntPtr thunk)
        {
            SendMessage(MessageType.ClientReady);
            return true;
        }
        /// <summary>
        /// State lives on this instance, so the thunk is not needed here.
        /// </summary>
        private void HandleCsCallback_PluginInbound(IntPtr thunk, IntPtr data, uint length)
        {
            Log.Debug("Printer : inbound");
            ReadData(data, length);
        }

        /// <summary>
        /// Pins this instance, makes function pointers for Init and Inbound, and registers the
        /// channel; always returns true.
        /// </summary>
        public bool InitialisePlugin()
        {
            _handle = GCHandle.Alloc(this);
            Plugin.thunk = GCHandle.ToIntPtr(_handle);
            var p = Marshal.GetFunctionPointerForDelegate(Init);
            InitSwig = new SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void(p, true);
            var r = Marshal.GetFunctionPointerForDelegate(Inbound);
            InboundSwig = new SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void(r, true);
            HighlanderWrapper.plugin_register(Plugin, InitSwig, InboundSwig);
            return true;
        }

        /// <summary>
        /// Packs the header and optional payload into one unmanaged block. For a header of H bytes
        /// and a 20-byte payload, size is H+20, MessageDataSize is 20 and the payload starts at
        /// offset H.
        /// </summary>
        private void SendMessage(MessageType messageType, UInt32 printerId = 0, Byte[] message = null)
        {
            var reply = new PrinterMessageHeader
            {
                MessageType = messageType,
                PrinterId = printerId,
            };

            int size = Marshal.SizeOf(reply) + (message == null ? 0 : message.Length);
            IntPtr replyPtr = Marshal.AllocHGlobal(size);
            if (message != null)
            {
                reply.MessageDataSize = (uint)message.Length;
            }

            IntPtr dataPtr = replyPtr + Marshal.SizeOf(reply);
            try
            {
                // The block is freshly allocated, so there is no old structure to release.
                Marshal.StructureToPtr(reply, replyPtr, false);
                if (message != null)
                {
                    Marshal.Copy(message, 0, dataPtr, message.Length);
                }

                // The whole message goes out in one send. The zero-length send after it marks
                // end-of-message, the same framing ReadData expects inbound.
                _outboundReliable(Plugin.thunk, Plugin.channel_id, size, replyPtr);
                Log.Debug($"Printer : sent message : {reply.MessageType}");
                _outboundReliable(Plugin.thunk, Plugin.channel_id, 0, IntPtr.Zero);
            }
            finally
            {
                // Freed after both sends return, or if either throws.
                Marshal.FreeHGlobal(replyPtr);
            }
        }

        /// <summary>
        /// For chunks header, 4096, 1000, 0: the header is parsed, _buffer reaches 5096 bytes, and
        /// ActOnData runs once on the zero-length chunk.
        /// </summary>
        private void ReadData(IntPtr data, uint length)
        {
            if (length > 0)
            {
                if (_isHeader)
                {
                    // Only the header structure is read from this chunk; any bytes after it in the
                    // same chunk are not added to _buffer.
                    _header = Marshal.PtrToStructure<PrinterMessageHeader>(data);
                    Log.Debug($"Printer : header received : {_header.MessageType}, PrinterId {_header.PrinterId}");
                    _isHeader = false;
                    return;
                }

                var startChunk = new byte[length];
                Marshal.Copy(data, startChunk, 0, (int)length);
                _buffer.Write(startChunk, 0, (int)length);
                Log.Debug($"Printer : {length} bytes received");
            }
            else
            {
                Log.Debug("Printer : EOM");
                ActOnData();
                // Reset after acting, so the next chunk is read as a new header.
                _isHeader = true;
                _buffer.SetLength(0);
            }
        }

        private void ActOnData()
        {
            // Types not listed are ignored; PrintJobBegin is an explicit no-op.
            switch (_header.MessageType)
            {
                case MessageType.ServerReady: SendPrinterList(); break;
                // Document data accumulates in _pdf across messages until PrintJobEnd; _buffer
                // is cleared after each message.
                case MessageType.PrintJobData: _buffer.WriteTo(_pdf); break;
                case MessageType.PrintJobBegin: break;
                case MessageType.PrintJobEnd: Print(); break;
            }
        }

        private void SendPrinterList()
        {
            // PDF is announced first, matching Print, which parses the collected data as a PDF
            // document.
            SendMessage(MessageType.DocumentFormat, 0, new DocumentFormatMessage(DocumentFormat.PDF).Serialize());

            _windowManager.ExecuteOnMainThread(() =>
            {
                // Null when the shared print info has no printer; then no printer is marked
                // default.
                var defaultPrinter = NSPrintInfo.SharedPrintInfo.Printer?.Name;
                Log.Debug("Printer : default printer " + defaultPrinter);
                // Ids follow sorted order: printers "Office" and "Lab" get Lab = 0 and Office = 1.
                _printers = NSPrinter.PrinterNames.OrderBy(name => name).Select((name, i) => new PrinterInfo
                {
                    Id = i,
                    Name = name,
                    IsDefault = name == defaultPrinter
                }).ToList();
            });

            foreach (var p in _printers)
            {
                Log.Debug($"Printer : adding printer {p.Id}, {p.IsDefault}, {p.Name}");
                // The " (Remoted)" suffix is only in the announced name; Print matches by Id, so
                // lookup is unaffected.
                var message = new AddPrinterMessage(p.IsDefault, p.Name + " (Remoted)");
                SendMessage(MessageType.AddPrinter, (uint)p.Id, message.Serialize());
            }
        }

        private void Print()
        {
            // A PrintJobEnd with no preceding data prints nothing.
            if (_pdf.Length == 0)
                return;
            // Writes left the position at the end, so it is rewound before reading.
            _pdf.Position = 0;
            var pdfData = NSData.FromStream(_pdf);
            var pdfDoc = new PdfDocument(pdfData);
            _windowManager.ExecuteOnMainThread(() =>
            {
                var printInfo = NSPrintInfo.SharedPrintInfo;
                // The PrinterId comes from the PrintJobEnd header. If no printer matches, the
                // shared print info keeps its current printer.
                var printer = _printers.FirstOrDefault(x => x.Id == _header.PrinterId);
                if (printer != null)
                {
                    Log.Debug("Printer : print using printer " + printer.Name);
                    printInfo.Printer = NSPrinter.PrinterWithName(printer.Name);
                }
                // Pages are scaled to fit the paper without auto-rotation.
                var printOp = pdfDoc.GetPrintOperation(printInfo, PdfPrintScalingMode.ToFit, false);
                printOp.CanSpawnSeparateThread = true;
                printOp.RunOperation();
            });
            // Emptied so the next job starts with no data.
            _pdf.SetLength(0);
        }

        private class PrinterInfo
        {
            public int Id { get; set; }
            public bool IsDefault { get; set; }
            public string Name { get; set; }
        }

        #region IPluginDetails
        /// <summary>
        /// Not auto-started. Start, Stop and Cleanup do nothing; the channel runs through
        /// InitialisePlugin and the native callbacks.
        /// </summary>
        public bool AutoStart => false;
        void IPluginDetails.Start()
        {
        }
        public void Stop()
        {
        }
        public void DeInitialize()
        {
            Log.Debug($"DeInitializing is a NOOP for Plugin - {PluginType}");
        }
        public void Cleanup()
        {
        }
        public Task<IEnumerable<PluginDevice>> GetDevices()
        {
            throw new NotImplementedException();
        }

        public bool UseDevice(string device)
        {
            throw new NotImplementedException();
        }

        public PluginType PluginType => PluginType.Printer;
        /// <summary>
        /// Name and ChannelId come from the Plugin values set in the constructor.
        /// </summary>
        public string Name => Plugin.channel_name;
        public int ChannelId => Plugin.channel_id;
        #endregion
    }
}
