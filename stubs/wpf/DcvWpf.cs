// Stand-in for DcvWpf, the DCV streaming renderer for WPF, which no package registry serves. It
// declares only the members the Windows client calls: a monitor record, the audio, webcam and USB
// components of a DCV session with their devices, and the monitor friendly-name lookup. No DCV
// session exists here: the client's code compiles against these and no stream is rendered.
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
