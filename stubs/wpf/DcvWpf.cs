// Stand-in for DcvWpf, the DCV streaming renderer for WPF, which no package registry serves. It
// declares only the members the Windows client calls: a monitor record, the audio, webcam and USB
// components of a DCV session with their devices, the monitor friendly-name lookup, and a session
// (DcvSession): it connects with the monitors it is given when it has a server and a token, shows
// each monitor as a control naming server, session and size, logs the keys it is sent and the
// pointer over its displays, and ends on Disconnect. No network and no decoder: nothing is streamed.
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace DcvWpf
{
    /// <summary>
    /// One monitor of the local desktop, in device-independent units.
    /// </summary>
    public class Monitor
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public enum StreamingStatus
    {
        Unavailable,
        Available,
        Attached,
        Transmitting,
    }

    public enum UsbShareStatus
    {
        NotShared,
        Shared,
        CantChange,
    }

    /// <summary>
    /// The USB descriptor fields of a device.
    /// </summary>
    public class UsbDeviceInfo
    {
        public byte BaseClass { get; set; }
        public byte SubClass { get; set; }
        public byte Protocol { get; set; }
        public ushort VendorId { get; set; }
        public ushort ProductId { get; set; }
    }

    public interface IUsbDevice
    {
        string Name { get; }
        UsbDeviceInfo Info { get; }
        UsbShareStatus Status { get; }
        bool SupportsAutoShare { get; }
        Task ShareAsync(CancellationToken cancellationToken);
        Task UnshareAsync();
    }

    public interface IUsbComponent
    {
        IEnumerable<IUsbDevice> AllDevices { get; }
        bool IsUsbSharingAllowed { get; }
        bool IsUsbSharingAvailable { get; }
    }

    public interface IAudioComponent : INotifyPropertyChanged
    {
        bool IsRecordingAvailable { get; }
        bool IsRecordingMuted { get; set; }
        StreamingStatus RecordingStatus { get; }
    }

    public interface IStreamingDevice
    {
        uint DeviceID { get; }
        string DeviceName { get; }
    }

    public interface IStreamingComponent : INotifyPropertyChanged
    {
        StreamingStatus CurrentStatus { get; }
        IEnumerable<IStreamingDevice> Devices { get; }
        Task AttachAsync(IStreamingDevice device);
        void Detach();
    }
}

namespace ViewerWPF
{
    /// <summary>
    /// Names a monitor for the monitor picker: without the DCV viewer's display database, the
    /// screen's device name is its name.
    /// </summary>
    public static class MonitorFriendlyNamer
    {
        public static string DeviceFriendlyName(System.Windows.Forms.Screen screen)
        {
            return screen.DeviceName;
        }
    }
}

namespace DcvWpf
{
    /// <summary>
    /// Thrown by a DCV component asked for a feature the session does not offer.
    /// </summary>
    public class FeatureUnavailableException : System.Exception
    {
    }
}

namespace DcvWpf
{
    /// <summary>
    /// One DCV session. Connected and Disconnected (with the reason) are raised on the caller's thread.
    /// </summary>
    public class DcvSession
    {
        private readonly string _server;
        private readonly string _sessionId;
        private readonly string _authToken;
        private readonly List<Monitor> _monitors = new List<Monitor>();

        public DcvSession(string server, string sessionId, string authToken)
        {
            _server = server;
            _sessionId = sessionId;
            _authToken = authToken;
        }

        public IReadOnlyList<Monitor> Monitors => _monitors;
        public IAudioComponent Audio { get; } = new NoAudio();
        public IStreamingComponent Webcam { get; } = new NoWebcam();
        public IUsbComponent Usb { get; } = new NoUsb();

        public event System.EventHandler Connected;
        public event System.EventHandler<string> Disconnected;

        public Task ConnectAsync(IEnumerable<Monitor> monitors)
        {
            if (string.IsNullOrEmpty(_server) || string.IsNullOrEmpty(_authToken))
            {
                Disconnected?.Invoke(this, "no server or token");
                return Task.CompletedTask;
            }
            _monitors.AddRange(monitors);
            System.Diagnostics.Trace.WriteLine($"DCV connected to {_server} session {_sessionId} with {_monitors.Count} monitor(s)");
            Connected?.Invoke(this, System.EventArgs.Empty);
            return Task.CompletedTask;
        }

        public System.Windows.FrameworkElement CreateDisplay(int index)
        {
            var monitor = _monitors[index];
            var display = new System.Windows.Controls.TextBlock
            {
                Text = $"{_server} session {_sessionId} display {index}: {monitor.Width}x{monitor.Height}",
                Background = System.Windows.Media.Brushes.SteelBlue,
            };
            display.MouseMove += (sender, e) => System.Diagnostics.Trace.WriteLine($"DCV pointer {index} {e.GetPosition(display)}");
            return display;
        }

        public void SendKey(uint scanCode, bool isExtended, bool isDown)
        {
            System.Diagnostics.Trace.WriteLine($"DCV key {scanCode:X}{(isExtended ? " extended" : "")} {(isDown ? "down" : "up")}");
        }

        public void Disconnect()
        {
            Disconnected?.Invoke(this, "user");
        }

        private class NoAudio : IAudioComponent
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public bool IsRecordingAvailable => false;
            public bool IsRecordingMuted { get; set; } = true;
            public StreamingStatus RecordingStatus => StreamingStatus.Unavailable;
        }

        private class NoWebcam : IStreamingComponent
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public StreamingStatus CurrentStatus => StreamingStatus.Unavailable;
            public IEnumerable<IStreamingDevice> Devices => new IStreamingDevice[0];
            public Task AttachAsync(IStreamingDevice device) => throw new FeatureUnavailableException();
            public void Detach() { }
        }

        private class NoUsb : IUsbComponent
        {
            public IEnumerable<IUsbDevice> AllDevices { get; } = new System.Collections.ObjectModel.ObservableCollection<IUsbDevice>();
            public bool IsUsbSharingAllowed => false;
            public bool IsUsbSharingAvailable => false;
        }
    }
}
