/*
 * JSON model of an error-definition file: its version, localizer version and list of codes, filled
 * through the constructor because every property is get-only.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace WorkSpacesClient.Common.Services.RemoteErrors
{
 public class BrokerErrorModel
 {
  [JsonProperty("version")] public float Version { get; }
  [JsonProperty("localizer_version")] public float LocalizerVersion { get; }
  [JsonProperty("error_codes")] public IEnumerable<RemoteErrorCode> ErrorCodes { get; }

  public BrokerErrorModel(float version, float localizerVersion, List<RemoteErrorCode> errorCodes)
  {
   Version = version;
   LocalizerVersion = localizerVersion;
   ErrorCodes = errorCodes.AsReadOnly();
  }
 }
}
