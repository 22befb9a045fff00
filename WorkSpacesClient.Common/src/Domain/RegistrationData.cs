using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.Domain
{
    /// <summary>
    /// Represents a server registration code. The bare code string itself, and the region
    /// it was registered in
    /// </summary>
    public class RegistrationData
    {
        public Region Region { get; }
        public string FullRegistrationCode { get; }
        public RegistrationType Type { get; }

        public RegistrationData(string registrationCode, Region region, RegistrationType type)
        {
            FullRegistrationCode = registrationCode;
            Region = region;

            // Building this object also sets the region used process-wide for metrics and for the
            // current region.
            Metric.Region = Region;
            Regions.CurrentRegion = Region;
            Type = type;
        }
    }
}
