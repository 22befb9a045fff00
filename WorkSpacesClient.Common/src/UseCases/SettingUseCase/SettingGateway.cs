using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;


namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
  /// <summary>
  /// Decides from a downloaded properties file whether remember-me reconnect is allowed, falling
  /// back to allowed whenever the file cannot be located or fetched.
  /// </summary>
  public class SettingGateway : ISettingGateway
  {
    private readonly IFileDownloadWorker _fileDownloadWorker;

    private const String ReconnectDisabled = "ReconnectDisabled";
    private const String EnUsLocale = "en_US";

    public SettingGateway(IFileDownloadWorker fileDownloadWorker)
    {
      _fileDownloadWorker = fileDownloadWorker;
    }

    private Uri GetRememberMeUri(RegistrationPersistenceDto currentRegistration)
    {
      var region_code = currentRegistration.RegionCode;

      // Regions.All is indexed directly, so the null check below covers only a null entry, not a
      // missing key.
      var regionInfo = Regions.All[region_code];
      if (regionInfo == null)
      {
        return null;
      }

      var org_name = currentRegistration.OrgName;
      // Only dca endpoints in the prod or gamma realm add the en_US locale segment to the path;
      // every other region uses the path without it.
      if (String.Equals(regionInfo.EndpointRegion, "dca", StringComparison.InvariantCultureIgnoreCase))
      {
        if (String.Equals(regionInfo.Realm, "prod", StringComparison.InvariantCultureIgnoreCase) || 
            String.Equals(regionInfo.Realm, "gamma", StringComparison.InvariantCultureIgnoreCase))
        {
          return new Uri(regionInfo.WsPropertiesCloudFrontEndpoint + regionInfo.Realm + "/"
                         + regionInfo.EndpointRegion + "/" + org_name + "/" + EnUsLocale + "/wproperties.json");
        }
      }
      // No separator is inserted after the endpoint, so WsPropertiesCloudFrontEndpoint must
      // already end with "/".
      return new Uri(regionInfo.WsPropertiesCloudFrontEndpoint + regionInfo.Realm + "/"
                     + regionInfo.EndpointRegion + "/" + org_name + "/wproperties.json");
    }

    /// <summary>
    /// Read remote reconnect settings and return 'true' if the remember me setting is enabled.
    /// </summary>
    /// <param name="currentRegistration">Registration settings for removing and setting reconnectDisabled in registry.</param>
    /// <returns>
    /// Returns if remember me is enabled remotely.
    /// True for any error condition such as unable to connect to network, unable to read file or any other error. This ensures existing functionality is not broken
    /// </returns>
    public async Task<Boolean> IsRememberMeEnabledRemotelyAsync(RegistrationPersistenceDto currentRegistration)
    {
      var rememberMeUri = GetRememberMeUri(currentRegistration);

      if (rememberMeUri == null)
      {
        Log.Warning("No url to check remember me setting");

        return true;
      }

      var fileDownloadResult = await _fileDownloadWorker.DownloadFileAsync(rememberMeUri);

      if (fileDownloadResult == null)
      {
        Log.Warning($"Unable to connect to the endpoint {rememberMeUri}");

        return true;
      }

      if (fileDownloadResult.ReturnCode != HttpStatusCode.OK)
      {
        Log.Warning($"Received {fileDownloadResult.ReturnCode} code trying to reach reconnect endpoint {rememberMeUri}.");

        return true;
      }

      // Only an HTTP 200 response gets this far; the body is read as UTF-8 JSON with a top-level
      // object.
      try
      {
        var responseText = Encoding.UTF8.GetString(fileDownloadResult.ResponseContentByteArray);
        var json = JsonConvert.DeserializeObject<Dictionary<String, Object>>(responseText);

        // Reconnect is blocked only when the key is present and true; an absent key allows it, and a
        // value that is not a boolean is treated as an error below.
        return !json.ContainsKey(ReconnectDisabled) || !(Boolean)json[ReconnectDisabled];
      }
      catch (Exception ex)
      {
        Log.Warning($"Unable to read reconnect setting from {rememberMeUri}: {ex.Message}");

        return true;
      }
    }
  }
}
