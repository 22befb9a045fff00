using WorkSpacesClient.Common.Services.Metrics;
namespace WorkSpacesClient.Common.Services.RemoteErrors
{
 /// <summary>
 /// Static entry point that forwards to the provider set through _errorProvider.
 /// </summary>
 public static class ErrorDefinition
 {
  /// <summary>
  /// Note: it's only supposed to be set by a DI framework!
  /// </summary>
  internal static IErrorProvider _errorProvider { get; set; }

  /// <summary>
  /// Throws until _errorProvider has been assigned.
  /// </summary>
  public static string GetLocalizationId(string error_code)
  {
   return _errorProvider.GetLocalizationId(error_code);
  }

  /// <summary>
  /// Throws until _errorProvider has been assigned.
  /// </summary>
  public static MetricResult GetMetric(string operation, string error_code)
  {
   return _errorProvider.GetMetric(operation, error_code);
  }
 }
}
