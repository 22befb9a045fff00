/*
 * JSON model of one error code: the code, its message, and the operations (error_for) for which
 * GetMetric reports it as an error.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace WorkSpacesClient.Common.Services.RemoteErrors
{
 public class RemoteErrorCode
 {
  [JsonProperty("code")] public string Code { get; }
  [JsonProperty("message")] public string Message { get; }
  [JsonProperty("error_for")] public IEnumerable<string> ErrorFor { get; }

  public RemoteErrorCode(string code, string message, List<string> errorFor)
  {
   Code = code;
   Message = message;
   ErrorFor = errorFor.AsReadOnly();
  }
 }
}
