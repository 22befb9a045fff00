using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.Services.RemoteErrors
{
    /// <summary>
    /// Both lookups are keyed by the raw error code string taken from the service's custom error
    /// header.
    /// </summary>
    public interface IErrorProvider
    {
        /// <summary>
        /// Returns localization identifier for a specific error code received in the custom error header
        /// </summary>
        /// <param name="error_code">Error code received in "custom error header" within response from service</param>
        string GetLocalizationId(string error_code);
        /// <summary>
        /// Returns Metric details for a specific error code received in the custom error header
        /// </summary>
        /// <param name="operation">Name of the service api that was invoked</param>
        /// <param name="error_code">Error code received in "custom error header" within response from service</param>
        MetricResult GetMetric(string operation, string error_code);
    }
}
