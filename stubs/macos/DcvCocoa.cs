// Stand-in for the DCV client framework for macOS (bound by DCVcocoabindings, which holds only the
// configuration's generated binding and the connection's API definition; the framework itself is not
// available). It declares only the members MacDcvProtocolAdapter uses: a configuration (gateway host,
// web and QUIC ports, URL path, transport, with 007's names), and a connection that connects with the
// monitors it is given when it has a host, a port, a session id and an auth token, shows each monitor
// in a display view of its own (a frame painted into the view's layer), takes the keys and mouse
// buttons the host delivers to those views or the client sends it (logged, and drawn into the frame: a
// block per key press, a square where a button goes down) and ends on Disconnect. No network and no
// decoder: nothing is streamed. 007's DcvCocoaConfiguration is not compiled here: it needs the
// Objective-C binding machinery (message sending, native strings, NSObject's binding constructors).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using AppKit;
using CoreGraphics;
using Foundation;

namespace DCVcocoabindings
{
    public enum DcvCocoaTransportSelection : uint
    {
        Auto,
        Websocket,
        Quic
    }

    public enum DcvCocoaClientStatus
    {
        Disconnected,
        Connecting,
        Connected
    }

    public class DcvCocoaConfiguration : NSObject
    {
        public string Host { get; set; }
        public ushort WebPort { get; set; }
        public ushort QuicPort { get; set; }
        public string WebUrlPath { get; set; }
        public DcvCocoaTransportSelection TransportSelection { get; set; }
    }

    /// <summary>What the connection tells its owner, on a thread of its own.</summary>
    public interface IDcvCocoaConnectionDelegate
    {
        void ConnectionDidConnect(DcvCocoaConnection connection);
        void ConnectionDidDisconnect(DcvCocoaConnection connection, string reason);
        void DisplayDidUpdate(DcvCocoaConnection connection, int monitor);
    }

    public class DcvCocoaConnection : NSObject
    {
        private readonly DcvCocoaConfiguration _configuration;
        private readonly IDcvCocoaConnectionDelegate _delegate;
        private readonly object _lock = new();

        public DcvCocoaConnection(DcvCocoaConfiguration configuration, IDcvCocoaConnectionDelegate connectionDelegate)
        {
            _configuration = configuration;
            _delegate = connectionDelegate;
            Display = new DcvCocoaDisplay();
            Keyboard = new DcvCocoaKeyboard(this);
            Pointer = new DcvCocoaPointer(this);
        }

        public DcvCocoaClientStatus Status { get; private set; }
        public DcvCocoaDisplay Display { get; }
        public DcvCocoaKeyboard Keyboard { get; }
        public DcvCocoaPointer Pointer { get; }

        /// <summary>
        /// Connects to the session with its credentials, one display view a monitor (sizes in pixels).
        /// </summary>
        public void Connect(string sessionId, string authToken, IList<CGSize> monitors)
        {
            lock (_lock) Status = DcvCocoaClientStatus.Connecting;
            var port = _configuration.TransportSelection == DcvCocoaTransportSelection.Quic ? _configuration.QuicPort : _configuration.WebPort;
            Log($"connecting to {_configuration.Host}:{port}{_configuration.WebUrlPath} ({_configuration.TransportSelection}), session {sessionId}, {monitors.Count} monitor(s)");
            new Thread(() =>
            {
                Thread.Sleep(100);
                var refusal = string.IsNullOrEmpty(_configuration.Host) || port == 0 ? "no server to connect to"
                    : string.IsNullOrEmpty(sessionId) || string.IsNullOrEmpty(authToken) ? "authentication failed"
                    : monitors.Count == 0 ? "no monitor" : null;
                lock (_lock)
                {
                    if (Status != DcvCocoaClientStatus.Connecting) return;
                    if (refusal == null)
                    {
                        Display.Lay(monitors.Select((size, index) => new DcvCocoaDisplayView(this, index, (int)size.Width, (int)size.Height)));
                        Status = DcvCocoaClientStatus.Connected;
                    }
                    else
                    {
                        Status = DcvCocoaClientStatus.Disconnected;
                    }
                }
                Log(refusal ?? "connected");
                if (refusal == null) _delegate.ConnectionDidConnect(this);
                else _delegate.ConnectionDidDisconnect(this, refusal);
            }) { IsBackground = true }.Start();
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                if (Status == DcvCocoaClientStatus.Disconnected) return;
                Status = DcvCocoaClientStatus.Disconnected;
                Display.Lay(Array.Empty<DcvCocoaDisplayView>());
            }
            Log("disconnected");
            new Thread(() => _delegate.ConnectionDidDisconnect(this, null)) { IsBackground = true }.Start();
        }

        internal bool IsConnected { get { lock (_lock) return Status == DcvCocoaClientStatus.Connected; } }

        internal void Updated(int monitor) => _delegate.DisplayDidUpdate(this, monitor);

        internal static void Log(string line) => Console.Error.WriteLine("dcv stand-in: " + line);
    }

    public class DcvCocoaDisplay : NSObject
    {
        private DcvCocoaDisplayView[] _views = Array.Empty<DcvCocoaDisplayView>();

        /// <summary>One view a monitor, in the order the monitors were given.</summary>
        public DcvCocoaDisplayView[] Views => _views;

        internal void Lay(IEnumerable<DcvCocoaDisplayView> views)
        {
            foreach (var view in _views) view.Release();
            _views = views.ToArray();
        }
    }

    /// <summary>
    /// A monitor of the session: the framework's view, which the host hands the keys and mouse
    /// buttons that reach it; its frame is its layer's image (32-bit pixels, blue byte first).
    /// </summary>
    public class DcvCocoaDisplayView : NSView
    {
        private readonly DcvCocoaConnection _connection;
        private readonly int _monitor;
        private readonly int _width, _height;
        private IntPtr _pixels;
        private int _keys;

        internal DcvCocoaDisplayView(DcvCocoaConnection connection, int monitor, int width, int height) : base(new CGRect(0, 0, width, height))
        {
            _connection = connection;
            _monitor = monitor;
            _width = width;
            _height = height;
            _pixels = Marshal.AllocHGlobal(width * height * 4);
            WantsLayer = true;
            for (var y = 0; y < height; y++)
            {
                for (var x = 0; x < width; x++)
                {
                    var edge = x < 4 || y < 4 || x >= width - 4 || y >= height - 4;
                    var checker = (x / 64 + y / 64) % 2 == 0 ? 0x40 : 0xb0;
                    Marshal.WriteInt32(_pixels, (y * width + x) * 4, edge ? 0xffffff : (checker << 16) | ((y * 255 / height) << 8) | (x * 255 / width));
                }
            }
            Show(false);
        }

        public void KeyDown(ushort keyCode) => _connection.Keyboard.Key(keyCode, true, this);

        public void KeyUp(ushort keyCode) => _connection.Keyboard.Key(keyCode, false, this);

        /// <summary>A button went down at a point of the view (from its top left).</summary>
        public void MouseDown(int x, int y, int button) => _connection.Pointer.Button(x, y, button, true, this);

        public void MouseUp(int x, int y, int button) => _connection.Pointer.Button(x, y, button, false, this);

        internal void DrawKey()
        {
            var x = 8 + (_keys++ % 40) * 24;
            Fill(x, 8, 16, 16, 0xffd700);
        }

        internal void Fill(int left, int top, int width, int height, int colour)
        {
            lock (this)
            {
                if (_pixels == IntPtr.Zero) return;
                for (var y = Math.Max(top, 0); y < Math.Min(top + height, _height); y++)
                {
                    for (var x = Math.Max(left, 0); x < Math.Min(left + width, _width); x++)
                    {
                        Marshal.WriteInt32(_pixels, (y * _width + x) * 4, colour);
                    }
                }
            }
            Show(true);
        }

        private void Show(bool updated)
        {
            lock (this)
            {
                if (_pixels == IntPtr.Zero) return;
                using var colorSpace = CGColorSpace.CreateDeviceRGB();
                using var context = new CGBitmapContext(_pixels, _width, _height, 8, _width * 4, colorSpace,
                    CGImageAlphaInfo.NoneSkipFirst | (CGImageAlphaInfo)CGBitmapFlags.ByteOrder32Little);
                Layer.Contents = context.ToImage();
            }
            if (updated) _connection.Updated(_monitor);
        }

        internal void Release()
        {
            lock (this)
            {
                Marshal.FreeHGlobal(_pixels);
                _pixels = IntPtr.Zero;
            }
        }
    }

    public class DcvCocoaKeyboard : NSObject
    {
        private readonly DcvCocoaConnection _connection;

        internal DcvCocoaKeyboard(DcvCocoaConnection connection) { _connection = connection; }

        /// <summary>A key the client sends by its scan code (the extended ones with 0xE0 before it).</summary>
        public void SendScanCode(uint scanCode, bool isExtended, bool isDown) =>
            Key((isExtended ? 0xE000u : 0u) | scanCode, isDown, _connection.Display.Views.FirstOrDefault());

        internal void Key(uint code, bool isDown, DcvCocoaDisplayView view)
        {
            if (!_connection.IsConnected) return;
            DcvCocoaConnection.Log($"key 0x{code:x} {(isDown ? "down" : "up")}");
            if (isDown) view?.DrawKey();
        }
    }

    public class DcvCocoaPointer : NSObject
    {
        private readonly DcvCocoaConnection _connection;

        internal DcvCocoaPointer(DcvCocoaConnection connection) { _connection = connection; }

        /// <summary>A button the client sends, at a point of a monitor (from its top left).</summary>
        public void SendButton(int monitor, int x, int y, int button, bool isDown) =>
            Button(x, y, button, isDown, _connection.Display.Views.ElementAtOrDefault(monitor));

        internal void Button(int x, int y, int button, bool isDown, DcvCocoaDisplayView view)
        {
            if (!_connection.IsConnected) return;
            DcvCocoaConnection.Log($"mouse button {button} {(isDown ? "down" : "up")} at {x},{y}");
            if (isDown) view?.Fill(x - 6, y - 6, 12, 12, 0xffffff);
        }
    }
}
