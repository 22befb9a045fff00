/*
 * Implements the performance counter interface with every metric fixed at -1, so no real
 * measurements are reported.
 */
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid.Infrastructure.Diagnostics
{

    public class PerformanceCounter : IPerformanceCounter
    {
        public float PrivateByte => -1;

        public float ProcessorTime => -1;

        public float IdleProcessorTime => -1;
    }
}
