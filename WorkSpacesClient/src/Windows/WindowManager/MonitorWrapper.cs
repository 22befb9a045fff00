using Screen = System.Windows.Forms.Screen;

namespace WorkSpacesClient.Windows.WindowManager
{
    /// <summary>
    /// One monitor of the local desktop as the monitor picker places it: position and size in
    /// the picker's units, with the screen it stands for.
    /// </summary>
    public class MonitorWrapper
    {
        public MonitorWrapper(string deviceName, string friendlyName, uint width, uint height, uint x, uint y, bool isPrimary, uint dpi)
        {
            DeviceName = deviceName;
            FriendlyName = friendlyName;
            Width = width;
            Height = height;
            X = x;
            Y = y;
            IsPrimary = isPrimary;
            Dpi = dpi;
        }

        public string DeviceName { get; }
        public string FriendlyName { get; }
        public uint Width { get; }
        public uint Height { get; }
        public uint X { get; }
        public uint Y { get; }
        public bool IsPrimary { get; }
        public uint Dpi { get; }
        public Screen LocalScreen { get; set; }
    }
}
