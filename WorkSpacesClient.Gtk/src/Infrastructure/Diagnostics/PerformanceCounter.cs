using System.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Gtk.Infrastructure.Diagnostics;

/// <summary>
/// Unlike other supported OSes, Linux uses a kernel dependent /proc/meminfo file to generate private byte counter.
/// There are couple of ways to fetch the value with .NET, but its quite complex and has an overhead
/// <see href="https://docs.microsoft.com/en-us/archive/msdn-magazine/2009/may/clr-inside-out-working-with-high-performance-counters#statistical-var-and-windows-shared-memory"/>
/// <see href="https://mono.github.io/monodocer/System.Diagnostics/SharedPerformanceCounter.html"/>
/// </summary>
public class PerformanceCounter : IPerformanceCounter
{
    /// <summary>
    /// -1 marks the counter as unavailable, so callers must treat negative values as absent rather
    /// than as measurements.
    /// </summary>
    public float PrivateByte => -1;
    public float ProcessorTime => -1;
    public float IdleProcessorTime => -1;
}
