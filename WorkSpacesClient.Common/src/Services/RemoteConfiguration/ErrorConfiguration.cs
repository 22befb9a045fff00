/*
 * Keeps the client's downloadable error-code definitions current. Update reads the local versions
 * from settings and posts them, with device details, through the endpoint fallback helper. Only
 * when the service reports a higher error-definition version does it download ErrorCodes.json into
 * ExtendedResourcePath and then save that version to settings. The version is saved last, so a
 * failed download leaves the old version in place and the next Update asks again.
 * BaseResourceVersion and ExtendedResourceVersion expose the stored setting strings as floats,
 * with -1 for anything that cannot be parsed.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Helpers;
using System.Collections.Generic;
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
 public class ErrorConfiguration : IErrorConfiguration
 {
  /// <summary>
  /// Folder that newer definitions are downloaded into: the device app-data folder string with
  /// ErrorCodes appended in the constructor.
  /// </summary>
  public string ExtendedResourcePath { get; }

  public float BaseResourceVersion
  {
   get
   {
    // -1 flags a missing or unparsable setting string such as null or "abc", so callers can tell
    // it apart from any real version.
    return float.TryParse(_settings.BaseErrorDefinitionVersion, out float result)
     ? result
     : -1;
   }
  }

  public float ExtendedResourceVersion
  {
   get
   {
    // Parsed the same way as BaseResourceVersion, but from the extended setting; -1 when absent or
    // unparsable.
    return float.TryParse(_settings.ExtendedErrorDefinitionVersion, out float result)
     ? result
     : -1;
   }
  }

  private readonly ISettingsInteractor _settings;
  private readonly IDevice _device;
  private readonly IHttpClientWorker _httpWorker;
  private readonly IFileDownloadWorker _fileWorker;
  private readonly IEndpointFallbackHelper _endpointFallbackHelper;

  public ErrorConfiguration(ISettingsInteractor settingsInteractor, IDevice device,
   IHttpClientWorker httpWorker, IFileDownloadWorker fileWorker, IEndpointFallbackHelper endpointFallbackHelper)
  {
   _settings = settingsInteractor;
   _device = device;
   _httpWorker = httpWorker;
   _fileWorker = fileWorker;
   _endpointFallbackHelper = endpointFallbackHelper;
   ExtendedResourcePath = _device.AppDataFolder + "ErrorCodes";
  }

  /// <summary>
  /// Attempt an update for the error definitions by:
  /// 1) Retrieving the current client versions
  /// 2) Making a request against the endpoints
  /// 3) If a newer version is found, download it to the expected destination folder.
  /// 4) Store the new version in client settings
  /// </summary>
  /// <param name="endpoints">a list of string urls representing endpoints which should be contacted to resolve a localized response.</param>
  /// <returns>A bool representing success or failure of the update</returns>
  public async Task<bool> Update(List<(string url, GenericEndpointType endpointType)> endpoints)
  {
   // Each value is the higher of its base and extended settings, so base "1" with extended "3"
   // gives 3, and with nothing stored both give 1.
   float locVersion = GetClientLocalizerVersion();
   float localErrorVersion = GetErrorDefinitionVersion();
   Log.Info($"Local languages version: {locVersion} | " +
                $"Local error definitions version: {localErrorVersion}");
   Log.Info($"Requesting error definition updates from: {endpoints}");
   ErrorDefinitionRequest request = GetRequest(locVersion, localErrorVersion);
   try
   {
    // Only WorkspacesClientException is caught below; any other exception type thrown inside this
    // try leaves the method.
    var (response, postEndpointUrl) = await _endpointFallbackHelper.PostAsyncWithFallback<ErrorDefinitionRequest, ErrorDefinitionResponse>(Operation.ErrorUpdate,
     EndpointService.CLIENT_SERVICE, request, endpoints: endpoints)
     .ConfigureAwait(false);
    Log.Debug("Received Http ErrorDefinitionResponse(Url: " + postEndpointUrl + ") with " +
      "(ErrorCode: " + response?.ErrorCode + ")");

    // A response counts as failed when either ErrorCode or Message is non-null, so a successful
    // response must leave both null.
    if (RemoteConfigurationHelper.IsErrorResponse(response))
    {
     Log.Warning($"Error while getting error definitions:" + response.ErrorCode + " | " + response.Message);
     return false;
    }

    Log.Info($"Error definitions version available for download: {response.Version}");
    // Equal counts as not newer: remote 2 against local 2 returns false without downloading, so
    // false can also mean there is nothing to do.
    if (response.Version <= localErrorVersion)
    {
     Log.Info($"Remote error code version {response.Version} is not newer " +
              $"than local version {localErrorVersion}");
     return false;
    }

    if (!await DownloadErrorDefinitions(response.Path))
    {
     Log.Error("Error Definition download failed");
     return false;
    }

    // The version is stored through float.ToString, so it must parse back with float.TryParse for
    // the version properties and GetMaxVersion to pick it up.
    _settings.UpdateErrorDefinitionVersion(response.Version.ToString());
    Log.Info($"Updated error definitions to version: {response.Version}");
    return true;
   }
   catch (WorkspacesClientException e)
   {
    Log.Warning($"Exception occurred during error-definition remote configuration: {e.ErrorMessage}");
    return false;
   }
  }

  private float GetClientLocalizerVersion()
  {
   return RemoteConfigurationHelper.GetMaxVersion(_settings.BaseLocalizerVersion, _settings.ExtendedLocalizerVersion);
  }

  private float GetErrorDefinitionVersion()
  {
   return RemoteConfigurationHelper.GetMaxVersion(_settings.BaseErrorDefinitionVersion, _settings.ExtendedErrorDefinitionVersion);
  }

  /// <summary>
  /// Builds the POST body from a fixed Version "1", the device platform, serial number and product
  /// version, and both local versions as strings.
  /// </summary>
  private ErrorDefinitionRequest GetRequest(float locVersion, float errorVersion)
  {
   return new ErrorDefinitionRequest
   {
    Version = "1",
    ClientInfo = new ClientInfo
    {
     Platform = _device.Platform,
     DeviceId = _device.GetSerialNumber(),
     Version = _device.ProductVersion
    },
    LocalizerVersion = locVersion.ToString(),
    ErrorVersion = errorVersion.ToString()
   };
  }

  private async Task<bool> DownloadErrorDefinitions(string remotePath)
  {
   // The same file name that RemoteErrorProvider looks for when loading extended definitions.
   string fileName = "ErrorCodes.json";
   string outputPath = ExtendedResourcePath;
   System.Uri url = new System.Uri(remotePath);
   bool success = false;

   try
   {
    // A false result and any exception both end in false; exceptions are logged here and not
    // rethrown.
    success = await _fileWorker.DownloadAndSaveFileAsync(url, fileName, outputPath);
    if (!success)
    {
     Log.Warning($"Unable to download error codes from location: " + remotePath);
     return success;
    }

    Log.Info($"Downloaded ErrorCodes from " + remotePath + " to " + outputPath);
   }
   catch (System.Exception e)
   {
    Log.Error($"Exception: " + e.Message + " while downloading error codes from location: " + remotePath);
   }
   return success;
  }
 }
}
