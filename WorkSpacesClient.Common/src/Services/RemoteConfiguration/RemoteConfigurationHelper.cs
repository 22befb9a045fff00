/*
 * Static helpers shared by the remote-configuration updaters for picking the effective local
 * version and recognising error responses.
 */
using System;
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
 public static class RemoteConfigurationHelper
 {
  public static float GetMaxVersion(string baseVersion, string extendedVersion)
  {
   if (!float.TryParse(baseVersion, out float baseResult))
   {
    // An unparsable base counts as 1, so ("x", null) gives 1 and ("1", "2.5") gives 2.5.
    baseResult = 1;
   }

   if (!float.TryParse(extendedVersion, out float extResult))
   {
    return baseResult;
   }

   return Math.Max(baseResult, extResult);
  }

  public static bool TryDeleteExtendedVersion(string extendedResourcePath)
  {
   return false;
  }

  public static bool IsErrorResponse(RemoteConfigurationResponse response)
  {
   return (response.ErrorCode != null) || (response.Message != null);
  }
 }
}
