/*
 * Bridges the macOS general pasteboard and a remote host's clipboard over a native plugin channel.
 * InitialisePlugin pins this object and registers its init and inbound callbacks. Native init then
 * hands over the outbound and log function pointers and starts a three-second poll of the
 * pasteboard change count. A local change sends the mappable Windows format list to the host, and
 * a host format list replaces the pasteboard with one item whose data a data provider supplies
 * later. Host data is converted by a per-format mapper, queued in _hostClipboardData and written
 * by UpdateLocalClipboard, with pasteboard work run through the window manager's main-thread
 * dispatcher.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Foundation;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using AppKit;
using System.Timers;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MacClipboardPlugin : WorkSpacesClient.Common.InSession.Plugins.Clipboard.IClipboardPlugin, IPluginDetails
    {
        /// <summary>
        /// GCHandle to this instance, allocated in InitialisePlugin; its IntPtr becomes
        /// Plugin.thunk, the value passed on every native callback and outbound call.
        /// </summary>
        private GCHandle _handle;
        private IMacOsWindowManagerInterface.IMacOsWindowManager _windowManager;
        private System.Timers.Timer _clipboardCheckerTimer;
        /// <summary>
        /// Last general pasteboard ChangeCount seen by the poll or produced by a host write; a
        /// different current count means the pasteboard changed locally.
        /// </summary>
        private nint _clipboardVersion;
        /// <summary>
        /// ChangeCount right after host formats were last written, or -1 after start when none have
        /// been; AddFormatsToLocalClipboard compares it to tell host content on the pasteboard from
        /// local content.
        /// </summary>
        private nint _previousHostClipboardVersion;
        private const int TimerInterval = 3000;
        /// <summary>
        /// Largest mapped payload sent to the host: 20 * 1024 * 1024 = 20,971,520 bytes.
        /// </summary>
        private const int DATA_SIZE_LIMIT = 20 * 1024 * 1024;
        private bool _started;
        private WorkSpacesClient.Common.InSession.Plugins.Clipboard.ClipboardPlugin _clipboardPlugin;
        /// <summary>
        /// Kept as fields, the latest item and its data provider stay referenced from managed code
        /// after AddFormatsToLocalClipboard returns; each host format list replaces both.
        /// </summary>
        private NSPasteboardItem _pasteboardItem;
        private ClipboardDataProvider _clipboardDataProvider;
        private EventWaitHandle _waitOnHostHandle;
        private ClipboardFormat _latestClipboardFormatRequestedByClient;
        /// <summary>
        /// Host data already through a mapper's background step, filled by SetLocalClipboardDataFor
        /// and drained in FIFO order by UpdateLocalClipboard; cleared whenever either side's format
        /// list changes.
        /// </summary>
        private readonly ConcurrentQueue<MacPasteResult> _hostClipboardData;
        /// <summary>
        /// Lookups take the first entry whose type matches, and a format with no entry is dropped
        /// from format lists.
        /// </summary>
        private readonly IEnumerable<IClipboardMapWindowsToMac> _windowsToMacFormatMappings;
        private readonly IEnumerable<IClipboardMapMacToWindows> _macToWindowsFormatMappings;

        #region Helper methods

        /// <summary>
        /// Pins the array so its address stays fixed while PtrToStructure copies it into T; the
        /// finally block unpins it even if the copy throws. The data must hold at least the
        /// marshalled size of T.
        /// </summary>
        private static T ReadUsingMarshalSafe<T>(byte[] data) where T : struct
        {
            var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return (T) Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        #endregion Helper methods

        #region Unmanaged thunk definitions

        public Plugin Plugin { get; private set; }
        /// <summary>
        /// These properties keep the Init and Inbound delegates referenced for this object's
        /// lifetime, which native code holding their function pointers needs.
        /// </summary>
        public SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void InitSwig { get; private set; }
        public CsCallback_PluginInit Init { get; private set; }
        public SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void InboundSwig { get; private set; }
        public CsCallback_PluginInbound Inbound { get; private set; }
        public CsCallback_PluginStart Start { get; private set; }
        private nint _callbackData { get; set; }
        /// <summary>
        /// Set in HandleCsCallback_PluginInit; SendData calls _outboundReliable, so nothing can be
        /// sent before native init has run.
        /// </summary>
        private SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int _outboundReliableSwig { get; set; }
        private CsCallback_PluginOutboundReliable _outboundReliable { get; set; }
        private SWIGTYPE_p_f_p_void_int_int_int_p_q_const__void__int _outboundUnreliableSwig { get; set; }
        private CsCallback_PluginOutboundUnreliable _outboundUnreliable { get; set; }
        private SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void _logSwig { get; set; }
        private CsCallback_PluginLog _log { get; set; }

        #endregion Unmanaged thunk definitions

        /// <summary>
        /// Sets up the channel descriptor, callback delegates, format tables and a one-shot poll
        /// timer; nothing reaches native code until InitialisePlugin runs.
        /// </summary>
        public MacClipboardPlugin(IMacOsWindowManagerInterface.IMacOsWindowManager windowManager)
        {
            Plugin = new Plugin
            {
                channel_id = 5,
                channel_name = "clipboard"
            };

            Start = HandleCsCallback_PluginStart;
            Init = HandleCsCallback_PluginInit;
            Inbound = HandleCsCallback_PluginInbound;
            _windowsToMacFormatMappings = new List<IClipboardMapWindowsToMac>
            {
                new MapWindowsUnicodeToMacString(),
                new MapWindowsRichTextToMacRichText(),
                new MapWindowsHtmlToMacHtml(),
                new MapWindowsDibToMacTiff()
            };
            _macToWindowsFormatMappings = new List<IClipboardMapMacToWindows>
            {
                new MapMacStringToWindowsUnicode(),
                new MapMacRichTextoWindowsRichText(),
                new MapMacHtmltoWindowsHtml(),
                new MapMacTifftoWindowsDib(),
            };
            _hostClipboardData = new ConcurrentQueue<MacPasteResult>();
            _clipboardCheckerTimer = new System.Timers.Timer();
            _clipboardCheckerTimer.Elapsed += HandleTimerCallback;
            // One-shot: each tick restarts the timer only after its check, so pasteboard checks
            // never overlap.
            _clipboardCheckerTimer.AutoReset = false;
            _clipboardCheckerTimer.Interval = TimerInterval;
            _windowManager = windowManager;
            _clipboardPlugin = new WorkSpacesClient.Common.InSession.Plugins.Clipboard.ClipboardPlugin(this);
        }

        #region Swig Callbacks

        /// <summary>
        /// Wraps the native callbacks struct without taking ownership and turns each function
        /// pointer into a delegate. It then starts the plugin and returns the thunk that identifies
        /// this instance.
        /// </summary>
        private nint HandleCsCallback_PluginInit(nint callbacks, byte channel_id)
        {
            var callbacksPointer = new PluginClientCallbacks(callbacks, false);
            _outboundReliableSwig = callbacksPointer.outbound_reliable;
            _outboundReliable = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginOutboundReliable>(SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int.getCPtr(_outboundReliableSwig).Handle);
            _outboundUnreliableSwig = callbacksPointer.outbound_unreliable;
            _outboundUnreliable = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginOutboundUnreliable>(SWIGTYPE_p_f_p_void_int_int_int_p_q_const__void__int.getCPtr(_outboundUnreliableSwig).Handle);
            _logSwig = callbacksPointer.log;
            _log = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginLog>(SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void.getCPtr(_logSwig).Handle);
            Start(Plugin.thunk);
            return Plugin.thunk;
        }

        private bool HandleCsCallback_PluginStart(nint thunk)
        {
            // Taking the current ChangeCount as the baseline means content already on the
            // pasteboard at start is not sent to the host.
            _windowManager.ExecuteOnMainThread(() =>
            {
                _started = true;
                _clipboardVersion = NSPasteboard.GeneralPasteboard.ChangeCount;
                _previousHostClipboardVersion = -1;
                _clipboardCheckerTimer.Start();
            });
            
            return true;
        }

        private void HandleTimerCallback(object sender, ElapsedEventArgs e)
        {
            // The next tick is scheduled only while _started holds, so Stop() ends polling after
            // at most one more check.
            _clipboardCheckerTimer.Stop();

            _windowManager.ExecuteOnMainThread(() => {
                nint newClipboardVersion = NSPasteboard.GeneralPasteboard.ChangeCount;
                // Example: the baseline is 7 and the user copies, making it 8; the counts differ,
                // so 8 is stored and the new format list is sent. Host writes store their own
                // count, so they are not echoed back.
                if (newClipboardVersion != _clipboardVersion)
                {
                    _clipboardVersion = newClipboardVersion;
                    LocalClipboardUpdated();
                }

                if (_started)
                {
                    _clipboardCheckerTimer.Start();
                }
            });
        }

        /// <summary>
        /// Exceptions from ReadData are logged and not rethrown, so they do not reach the native
        /// caller.
        /// </summary>
        private void HandleCsCallback_PluginInbound(nint thunk, nint data, uint length)
        {
            Log.Debug("Clipboard In Inbound");
            
            try
            {
                _clipboardPlugin.ReadData(data, length);
            }
            catch (Exception e)
            {
                Log.Error("Unable to read clipboard inbound data, " + e.ToString());
            }
        }
        
        #endregion Swig Callbacks

        /// <summary>
        /// Must run before native init: it pins this instance, makes Plugin.thunk from the handle,
        /// then registers the init and inbound function pointers.
        /// </summary>
        public bool InitialisePlugin()
        {
            _handle = GCHandle.Alloc(this);
            Plugin.thunk = GCHandle.ToIntPtr(_handle);

            nint init_swig = Marshal.GetFunctionPointerForDelegate(Init);
            InitSwig = new SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void(init_swig, true);

            nint inbound_swig = Marshal.GetFunctionPointerForDelegate(Inbound);
            InboundSwig = new SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void(inbound_swig, true);

            HighlanderWrapper.plugin_register(Plugin, InitSwig, InboundSwig);

            return true;
        }

        #region IClipboardPlugin

        /// <summary>
        /// Pending host data is dropped and host formats are mapped to Mac types. On the main
        /// thread the pasteboard then gets one item that promises those types through a data
        /// provider instead of holding bytes. Returns true whether or not the write succeeds.
        /// </summary>
        public bool AddFormatsToLocalClipboard(IEnumerable<ClipboardFormat> formats)
        {
            _hostClipboardData.Clear();
            Log.Debug($"Clipboard: Received Following formats from CGH [{string.Join(',', formats.Select(p => p.ClipboardStandardFormat != null ? p.ClipboardStandardFormat.Value.ToString() : p.ClipboardRegisteredFormat))}");
            var compatibleFormats = MapToMacFormats(formats);

            Log.Debug($"Clipboard: Mapped Received CGH Formats to the following [{string.Join(',', compatibleFormats)}]");

            _windowManager.ExecuteOnMainThread(() =>
            {
                // With no mappable format, the pasteboard is cleared only while it still shows the
                // last host write; if the user copied locally since, the counts differ and local
                // content is kept.
                if (!compatibleFormats.Any())
                {
                    if (_previousHostClipboardVersion != NSPasteboard.GeneralPasteboard.ChangeCount)
                    {
                        Log.Debug($"Clipboard: Received CGH Formats, but none map to mac formats; local clipboard content is not from host.");
                        return;
                    }
                }
                Log.Debug($"Clipboard: Clearing local Clipboard and adding new formats");
                NSPasteboard.GeneralPasteboard.ClearContents();

                _pasteboardItem = new NSPasteboardItem();
                _clipboardDataProvider = new ClipboardDataProvider(this);

                if (!_pasteboardItem.SetDataProviderForTypes(_clipboardDataProvider, compatibleFormats.Select(p => p.MacType).ToArray()))
                {
                    Log.Debug($"Clipboard: Unable to set data provider for pasteboard item");
                }
                else if (!NSPasteboard.GeneralPasteboard.WriteObjects(new[] { _pasteboardItem }))
                {
                    Log.Debug($"Clipboard: Unable to write formats to local clipboard");
                }
				else 
				{
					Log.Debug($"Clipboard: Successfully updated formats on local clipboard");
				}

                // Storing the post-write count keeps the poll from reporting this write as a local
                // change and marks it as host content for the empty-format check.
                _clipboardVersion = NSPasteboard.GeneralPasteboard.ChangeCount;
                _previousHostClipboardVersion = _clipboardVersion;
            });
            return true;
        }

        /// <summary>
        /// Called by the poll on the main thread: drops pending host data and sends the Windows
        /// formats mappable from the pasteboard's types, followed by an empty message, as after
        /// every send here.
        /// </summary>
        public void LocalClipboardUpdated()
        {
            Log.Debug("Clipboard: Local Updated");
            _hostClipboardData.Clear();

            // Null Types becomes an empty array, so an empty format list is still sent.
            var formats = NSPasteboard.GeneralPasteboard.Types ?? new string[0];
            var compatibleFormats = MapToWindowsFormats(formats);

            MemoryStream buffer = _clipboardPlugin.ConstructSetFormatsRequestFor(compatibleFormats.Select(p => p.WindowsType));
            SendData(buffer);
            SendData(null);
        }


        /// <summary>
        /// Looks up the mapper for the requested Windows format, then on the main thread reads,
        /// maps and sends the data. A missing type or an oversized result sends only an empty
        /// message.
        /// </summary>
        public bool GetDataFromLocalClipboardFor(ClipboardFormat format)
        {
            var mapper = _macToWindowsFormatMappings.FirstOrDefault(p => p.WindowsType.Equals(format));

            _windowManager.ExecuteOnMainThread(() =>
            {
                var data = NSPasteboard.GeneralPasteboard.GetDataForType(mapper.MacType);
                if (data == null)
                {
                    SendData(null);
                    return;
                }

                var dataBytes = data.ToArray();

                var mappedBytes = mapper.Map(dataBytes);
                // Example: an image mapping to 25 MB exceeds 20,971,520 bytes, so the host
                // receives just the empty message.
                if (mappedBytes.Length > DATA_SIZE_LIMIT)
                {
                    SendData(null);
                    Log.Debug($"Data exceed the size limit {DATA_SIZE_LIMIT} bytes. Windows Type : {mapper.WindowsType} Mac Type : {mapper.MacType} Aborting transmission.");
                    return;
                }

                MemoryStream buffer = _clipboardPlugin.ConstructSetDataRequestFor(format, mappedBytes);
                SendData(buffer);
                SendData(null);
            });

            return true;
        }

        public bool SetLocalClipboardDataFor(ClipboardFormat format, MemoryStream buffer)
        {
            // Assumption, when no format comes down from the host, the message is empty. clear any buffer already existing
            if (format == null)
            {
                Log.Debug("Get a empty message from CGH, reset the buffer");
                _clipboardPlugin.ClearBuffer();
                return true;
            }

            var extractedFormat = MapToMacFormat(format);

            Log.Debug($"Clipboard: Setting data for format CGH[{(format.ClipboardStandardFormat != null ? format.ClipboardStandardFormat.Value.ToString() : format.ClipboardRegisteredFormat)}] Local[{extractedFormat}]");
            
            if (extractedFormat != null)
            {
                var bytes = extractedFormat.MapViaBackgroundThread(buffer);
                _hostClipboardData.Enqueue(new MacPasteResult(extractedFormat, bytes));
            }

            _clipboardPlugin.ClearBuffer();

            // Wakes GetDataFromHostFor only for the format it last requested; data for other
            // formats waits for the next drain.
            if (format.Equals(_latestClipboardFormatRequestedByClient))
            {
                _waitOnHostHandle.Set();
            }

            _windowManager.ExecuteOnMainThread(() => UpdateLocalClipboard());

            return true;
        }


        /// <summary>
        /// Sends a get-data request and blocks the calling thread up to 10 seconds for
        /// SetLocalClipboardDataFor to signal, then drains the queue on this thread. After a
        /// timeout, whatever is queued, possibly nothing, is written.
        /// </summary>
        public void GetDataFromHostFor(NSPasteboard pasteboard, NSPasteboardItem item, string macFormat)
        {
            var format = MapToWindowsFormat(macFormat);
            if (format == null)
            {
                Log.Debug("Clipboard: Requesting Format Local[" + macFormat + "], but there is no mapped CGH format available");
                return;
            }
            Log.Debug($"Clipboard: Requesting Format CGH[{format.ToString()}] Local[{macFormat}]");

            MemoryStream buffer = _clipboardPlugin.ConstructGetDataRequestFor(format.WindowsType);
            _latestClipboardFormatRequestedByClient = format.WindowsType;

            SendData(buffer);
            SendData(null);

            _waitOnHostHandle = new AutoResetEvent(false);

            if (!_waitOnHostHandle.WaitOne(TimeSpan.FromSeconds(10)))
            {
                Log.Debug($"Clipboard: getdata timed out");
            }

            UpdateLocalClipboard();
        }

        /// <summary>
        /// Each entry gets its mapper's main-thread step and is set for its Mac type; TryDequeue
        /// hands each entry to only one of the concurrent drains.
        /// </summary>
        public void UpdateLocalClipboard()
        {
            var hasItems = _hostClipboardData.TryDequeue(out MacPasteResult result);
            while (hasItems)
            {
                var data = NSData.FromArray(result.Mapper.MapViaMainThread(result.Data));
                var success = NSPasteboard.GeneralPasteboard.SetDataForType(data, result.Mapper.MacType);
                Log.Debug($"Clipboard: Added data to local clipborad for format (macOS)[{result.Mapper.MacType}] (windows)[{result.Mapper.WindowsType.ToString()}] Success[{success}] Length {result.Data.Length}");

                hasItems = _hostClipboardData.TryDequeue(out result);
            }
        }

        #endregion IClipboardPlugin

        #region Send/Receive

        /// <summary>
        /// A null stream sends a zero-length message with a null pointer; otherwise the whole
        /// stream is copied and the array pinned for the native call.
        /// </summary>
        private void SendData(MemoryStream stream)
        {
            if (stream == null)
            {
                _outboundReliable(Plugin.thunk, Plugin.channel_id, 0, IntPtr.Zero);
                Log.Debug("Sent empty Data for Clipboard");
                return;
            }

            // Rewinding sends the whole content wherever the stream's position was left.
            stream.Seek(0, SeekOrigin.Begin);

            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);

            unsafe
            {
                fixed (byte* ptr = bytes)
                {
                    _outboundReliable(Plugin.thunk, Plugin.channel_id, (int)stream.Length, (nint)ptr);
                    Log.Debug($"Sent actual Data for Clipboard, size {(int)stream.Length}");
                }
            }
        }

        #endregion Send/Receive

        #region Format conversion

        private IClipboardMapWindowsToMac MapToMacFormat(ClipboardFormat format)
        {
            return _windowsToMacFormatMappings.FirstOrDefault(p => p.WindowsType.Equals(format));
        }

        /// <summary>
        /// Keeps input order and drops unmapped formats, so [Unicode, an unknown format, Html]
        /// gives the string and HTML mappers; a repeated input format gives a repeated entry.
        /// </summary>
        private IEnumerable<IClipboardMapWindowsToMac> MapToMacFormats(IEnumerable<ClipboardFormat> formats)
        {
            var result = new List<IClipboardMapWindowsToMac>();

            foreach(var format in formats)
            {
                var macFormat = MapToMacFormat(format);
                if (macFormat != null)
                {
                    result.Add(macFormat);
                }
            }

            return result;
        }

        private IClipboardMapMacToWindows MapToWindowsFormat(string macFormat)
        {
            return _macToWindowsFormatMappings.FirstOrDefault(p => p.MacType == macFormat);
        }

        private IEnumerable<IClipboardMapMacToWindows> MapToWindowsFormats(IEnumerable<string> macFormats)
        {
            var result = new List<IClipboardMapMacToWindows>();

            foreach (var format in macFormats)
            {
                var macFormat = MapToWindowsFormat(format);
                if (macFormat != null)
                {
                    result.Add(macFormat);
                }
            }

            return result;
        }

        #endregion Format Conversion

        #region IPluginDetail

        /// <summary>
        /// With AutoStart false and an empty IPluginDetails.Start, starting happens only through
        /// native init calling HandleCsCallback_PluginStart.
        /// </summary>
        public bool AutoStart => false;

        void IPluginDetails.Start()
        {
        }

        /// <summary>
        /// Clearing _started first keeps a tick already in progress from restarting the timer;
        /// Close then releases it.
        /// </summary>
        public void Stop()
        {
            _started = false;
            _clipboardCheckerTimer.Stop();
            _clipboardCheckerTimer.Close();
        }

        public void DeInitialize()
        {
            Log.Debug($"DeInitializing is a NOOP for Plugin - {PluginType}");
        }

        public void Cleanup()
        {
            Stop();
        }

        public Task<IEnumerable<PluginDevice>> GetDevices()
        {
            throw new NotSupportedException();
        }

        public bool UseDevice(string device)
        {
            throw new NotSupportedException();
        }

        public PluginType PluginType => PluginType.Clipboard;
        public string Name => Plugin.channel_name;
        public int ChannelId => Plugin.channel_id;
        #endregion IPluginDetail
    }
}
