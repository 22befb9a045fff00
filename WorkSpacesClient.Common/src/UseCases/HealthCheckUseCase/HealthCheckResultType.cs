/*
 * Outcomes of a health check; Success is first, so it is the default value.
 */
namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    public enum HealthCheckResultType
    {
        Success,
        Failure,
        Unknown,
        Warning,
        Unavailable,
        PCoIPPortOnly,
        WSPPortOnly
    }
}
