using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.macOS.Infrastructure.Diagnostics
{
    /// <summary>
    /// No process counters are read on macOS; -1 marks each value as not measured.
    /// </summary>
    public class PerformanceCounter : IPerformanceCounter
    {
        public float PrivateByte => -1;
        public float ProcessorTime => -1;
        public float IdleProcessorTime => -1;
    }
}
