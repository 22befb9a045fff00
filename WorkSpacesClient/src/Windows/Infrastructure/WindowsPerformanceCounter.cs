using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// The client reports no performance counters: every value is -1, as on Linux.
    /// </summary>
    public class WindowsPerformanceCounter : IPerformanceCounter
    {
        public float PrivateByte => -1;
        public float ProcessorTime => -1;
        public float IdleProcessorTime => -1;
    }
}
