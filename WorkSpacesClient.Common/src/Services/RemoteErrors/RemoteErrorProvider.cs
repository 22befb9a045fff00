/*
 * Answers error-code lookups from either the bundled ErrorCodes.json or a downloaded copy. The
 * constructor reads the bundled file from the assets directory, tries to load the extended copy,
 * and subscribes to ErrorDefinitionsChanged so the extended copy is reloaded whenever that event
 * fires. Lookups use the extended list whenever it loaded and the bundled list otherwise; the two
 * lists are never merged. GetMetric classifies a code as Error only when its error_for list names
 * the operation, and as Fault in every other case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Services.RemoteConfiguration;

namespace WorkSpacesClient.Common.Services.RemoteErrors
{
 /// <summary>
 /// Provider to handle bundled and remotely updated error codes,
 /// translate to localizable strings and get corresponding metric results.
 /// </summary>
 public class RemoteErrorProvider : IErrorProvider
 {
  private readonly BrokerErrorModel _baseErrorModel;
  /// <summary>
  /// Null when the extended copy is absent, is not newer than the bundled one, or fails to load; it
  /// is replaced on each change event.
  /// </summary>
  private BrokerErrorModel _extendedErrorModel;
  private readonly IRemoteConfigurationManager _remoteConfiguration;
  private readonly IDevice _device;

  private const RemoteConfigurationType ErrorType = RemoteConfigurationType.ErrorCodes;
  private const string ResourceName = "ErrorCodes.json";

  public RemoteErrorProvider(IDevice device, IRemoteConfigurationManager remoteConfiguration, RemoteConfigurationEvent configurationEvent)
  {
   // Initialize bundled values
   _device = device;
   _remoteConfiguration = remoteConfiguration;
   // The bundled file must exist and parse, because errors here are not caught and construction
   // fails.
   var resource = File.ReadAllText($"{_device.AssetsDirectory}{Path.AltDirectorySeparatorChar}{ResourceName}");
   _baseErrorModel = JsonConvert.DeserializeObject<BrokerErrorModel>(resource);
   _extendedErrorModel = GetExtendedErrorModel();
   configurationEvent.ErrorDefinitionsChanged += ConfigEvent_ErrorDefinitionsChanged;
  }

  #region IErrorProvider implementation

  /// <summary>
  /// Get localization key for provided code.
  /// </summary>
  public string GetLocalizationId(string errorCode)
  {
   var errorCodeDefinitions = GetErrorCodeSource();
   // Returns the matching code's Message field, or null for an unknown code.
   var response = errorCodeDefinitions.FirstOrDefault(e => e.Code == errorCode);
   return response?.Message;
  }

  public MetricResult GetMetric(string operation, string error_code)
  {
   var errorCodeDefinitions = GetErrorCodeSource();
   var response = errorCodeDefinitions.FirstOrDefault(e => e.Code == error_code);
   if (response == null)
   {
    Log.Error($"No definition found for error_code: {error_code} in version: {_baseErrorModel.Version}");
    return MetricResult.Fault;
   }

   // The match ignores case: error_for ["Login"] with operation "login" gives Error, while
   // "Connect" gives Fault.
   return response.ErrorFor.Contains(operation, StringComparer.OrdinalIgnoreCase) ? MetricResult.Error : MetricResult.Fault;
  }

  #endregion

  #region Private methods

  /// <summary>
  /// Priority to extended error codes if they are present
  /// </summary>
  private IEnumerable<RemoteErrorCode> GetErrorCodeSource()
  {
   // The whole list is replaced, so while an extended list is in use, a code found only in the
   // bundled list is not found.
   return _extendedErrorModel == null ? _baseErrorModel.ErrorCodes : _extendedErrorModel.ErrorCodes;
  }

  private BrokerErrorModel GetExtendedErrorModel()
  {
   try
   {
    var extendedVersion = _remoteConfiguration.GetExtendedResourceVersion(ErrorType);
    var baseResourceVersion = _remoteConfiguration.GetBaseResourceVersion(ErrorType);
    var extendedPath = _remoteConfiguration.GetExtendedResourcePath(ErrorType);
    var filePath = extendedPath + Path.DirectorySeparatorChar + ResourceName;
    // -1 is the unparsable-version marker, so a file with no usable stored version is ignored.
    if (!File.Exists(filePath) || extendedVersion == -1)
    {
     Log.Info($"Extended error definitions not present at {filePath}. Using only bundled version.");
     return null;
    }

    // Equal versions keep the bundled list; for example, extended 2 against base 2 returns null.
    if (extendedVersion <= baseResourceVersion)
    {
     Log.Info($"Extended errors version: {extendedVersion} is not newer than " +
              $"bundled errors version: {baseResourceVersion}. Using only bundled version");
     return null;
    }

    var extendedResource = File.ReadAllText(filePath);
    var extendedModel = JsonConvert.DeserializeObject<BrokerErrorModel>(extendedResource);
    Log.Info($"Created new extened error model. Version: {extendedModel.Version}");
    return extendedModel;
   }
   catch (System.Exception e)
   {
    // Any failure to read or parse falls back to the bundled list instead of failing the caller.
    Log.Warning($"Error while parsing extended error information: {e.Message}");
    return null;
   }
  }

  private void ConfigEvent_ErrorDefinitionsChanged(object sender, EventArgs args)
  {
   Log.Info($"Error Definitions changed. Updating extended error model");
   _extendedErrorModel = GetExtendedErrorModel();
  }

  #endregion
 }
}
