/*
 * Adds each event's timestamp converted to UTC as a UtcTimestamp property, unless it is already
 * present, for the {UtcTimestamp} field in the output template.
 */
using Serilog.Core;
using Serilog.Events;

namespace WorkSpacesClient.Common.Infrastructure.Diagnostics
{
    public class UtcTimestampEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory pf)
            => logEvent.AddPropertyIfAbsent(
                pf.CreateProperty("UtcTimestamp", logEvent.Timestamp.UtcDateTime));
    }
}
