/*
 * Keeps downloadable language resources current. Update takes the higher of the base and extended
 * localizer versions from settings and posts it, with device details and the supported locales,
 * through the endpoint fallback helper. When the service offers a higher version, Update downloads
 * every listed asset into ExtendedResourcePath. The new version is saved only if every asset
 * downloaded, so a partial failure keeps the old version and the next Update requests them all
 * again. BaseResourceVersion is fixed at 1, and ExtendedResourceVersion parses the extended
 * setting, giving -1 when it cannot.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
 /// <summary>
 /// Remote configuration for updating localization resources.
 /// </summary>
 public class LocaleConfiguration : ILocaleConfiguration
 {
  /// <summary>
  /// Download folder for language assets: the device app-data folder string with Localization
  /// appended in the constructor.
  /// </summary>
  public string ExtendedResourcePath { get; }

  /// <summary>
  /// Always regarded as one (we bundle the 1st version of our resource)
  /// </summary>
  public float BaseResourceVersion
  {
   get { return 1; }
  }

  /// <summary>
  /// Version of extended resource, based on client settings
  /// </summary>
  public float ExtendedResourceVersion
  {
   get
   {
    // -1 flags a missing or unparsable setting string, such as null or "abc".
    return float.TryParse(_settings.ExtendedLocalizerVersion, out float result)
        ? result
        : -1;
   }
  }

  private readonly ISettingsInteractor _settings;
  private readonly IDevice _device;
  private readonly IHttpClientWorker _httpWorker;
  private readonly IFileDownloadWorker _fileWorker;
  private readonly IEndpointFallbackHelper _endpointFallbackHelper;

  public LocaleConfiguration(ISettingsInteractor settingsInteractor, IHttpClientWorker httpWorker,
   IFileDownloadWorker fileWorker, IDevice device, IEndpointFallbackHelper endpointFallbackHelper)
  {
   _settings = settingsInteractor;
   _device = device;
   _httpWorker = httpWorker;
   _fileWorker = fileWorker;
   _endpointFallbackHelper = endpointFallbackHelper;
   ExtendedResourcePath = _device.AppDataFolder + "Localization";
  }

  /// <summary>
  /// Attempt an update for the localization resources by:
  /// 1) Retrieving the current client version
  /// 2) Making a request against the endpoints
  /// 3) If a newer version is found, download each language asset to the expected destination folder.
  /// 4) Store the new version in client settings
  /// </summary>
  /// <param name="endpoints">a list of string urls representing generic endpoints which should be contacted to resolve a localized response.</param>
  /// <returns>A bool representing success or failure of the update</returns>
  public async Task<bool> Update(System.Collections.Generic.List<(string url, GenericEndpointType endpointType)> endpoints)
  {
   // An unparsable or missing base setting counts as 1, so with no settings stored the request
   // reports version 1.
   float localVersion = GetLocalVersion();
   LocalizationRequest request = GetRequest(localVersion.ToString());
   Log.Info($"Local language assets version: {localVersion}");
   Log.Info($"Requesting language updates from: {endpoints}");
   try
   {
    // Only WorkspacesClientException is caught below; any other exception type thrown inside this
    // try leaves the method.
    var (response, url) = await _endpointFallbackHelper.PostAsyncWithFallback<LocalizationRequest, LocalizationResponse>(Operation.LocaleUpdate,
     EndpointService.CLIENT_SERVICE, request, endpoints: endpoints)
     .ConfigureAwait(false);

    Log.Debug("Received Http LocalizationResponse(Url: " + url + ") with " +
      "(ErrorCode: " + response?.ErrorCode + ")");

    // A non-null ErrorCode or Message marks the response as failed, so a success must leave both
    // null.
    if (RemoteConfigurationHelper.IsErrorResponse(response))
    {
     Log.Warning($"Error while fetching locale assets:" + response.ErrorCode + " | " + response.Message);
     return false;
    }

    Log.Info($"Language assets version available for download: {response.Version}");
    // Equal counts as not newer: remote 3 against local 3 returns false with no download, so false
    // does not always mean an error.
    if (response.Version <= localVersion)
    {
     Log.Info($"Remote locale-assets version {response.Version} is not newer " +
              $"than local version {localVersion}");
     return false;
    }
    bool success = true;
    // The non-short-circuit &= means every asset is still attempted after one fails; results true,
    // false, true leave success false. With no assets, success stays true and the version is still
    // saved.
    foreach (LanguageAsset asset in response.Assets)
    {
     success &= await DownloadLanguageAsset(asset.Locale, asset.Path);
    }
    if (!success)
    {
     Log.Error("Language Asset download failed for one or more languages");
     return false;
    }
    // Reached only when every asset succeeded, so the stored version never covers assets that
    // failed to download.
    _settings.UpdateLocalizerVersion(response.Version.ToString());
    Log.Info($"Updated localizer version to: {response.Version}");
    return true;
   }
   catch (WorkspacesClientException e)
   {
    Log.Warning($"Exception occurred during locale remote configuration: {e.ErrorMessage}");
    return false;
   }
  }

  private float GetLocalVersion()
  {
   return RemoteConfigurationHelper.GetMaxVersion(_settings.BaseLocalizerVersion, _settings.ExtendedLocalizerVersion);
  }

  /// <summary>
  /// Locales is a deferred Select over LocalizationManager.SupportedLanguages, so the language list
  /// is read when something enumerates it, not when the request is built.
  /// </summary>
  private LocalizationRequest GetRequest(string localVersion)
  {
   return new LocalizationRequest
   {
    Version = "1",
    ClientInfo = new ClientInfo
    {
     Platform = _device.Platform,
     DeviceId = _device.GetSerialNumber(),
     Version = _device.ProductVersion
    },
    LocalizerVersion = localVersion,
    Locales = LocalizationManager.SupportedLanguages.Select(l => l.Locale)
   };
  }

  private async Task<bool> DownloadLanguageAsset(string locale, string remotePath)
  {
   // en-US gets an empty locale segment in the file name, while fr-FR, for example, gives
   // LocalizedResources.fr-FR.resources.
   string localeString = locale == "en-US" ? "" : locale;
   string fileName = "LocalizedResources." + localeString + ".resources";
   string outputPath = ExtendedResourcePath;
   Uri url = new Uri(remotePath);
   bool success = false;
   try
   {
    // Exceptions are logged and become false, so one bad asset never stops the loop in Update.
    success = await _fileWorker.DownloadAndSaveFileAsync(url, fileName, outputPath);
    if (!success)
    {
     Log.Warning($"Unable to download asset for locale: " + locale + " from location: " + remotePath);
     return success;
    }

    Log.Info($"Downloaded asset for " + locale + " from " + remotePath + " to " + outputPath);
   }
   catch (System.Exception e)
   {
    Log.Error($"Exception: " + e.Message + " while downloading asset for locale: " + locale + " from location: " + remotePath);
   }
   return success;
  }
 }
}
