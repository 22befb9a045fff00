/*
 * Reports process memory and processor-time readings; Initialize has an empty default body, so
 * implementers need not provide one.
 */
namespace WorkSpacesClient.Common.Infrastructure.Diagnostics;

public interface IPerformanceCounter
{
    float PrivateByte { get; }

    float ProcessorTime { get; }

    float IdleProcessorTime { get; }

    void Initialize() { }
}
