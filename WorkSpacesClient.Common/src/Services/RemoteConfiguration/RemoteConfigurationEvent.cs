using System;

namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
 /// <summary>
 /// Handlers receive null for both the sender and the arguments.
 /// </summary>
 public class RemoteConfigurationEvent
 {
  /// <summary>
  /// Raised after localization assets upgrade
  /// </summary>
  public EventHandler LocalizationChanged;

  /// <summary>
  /// Raised after error definitions upgrade
  /// </summary>
  public EventHandler ErrorDefinitionsChanged;

  public void PublishLocalizationChange()
  {
   // Invokes synchronously, so handlers run on the publisher's thread.
   LocalizationChanged?.Invoke(null, null);
  }

  public void PublishErrorDefinitionsChange()
  {
   ErrorDefinitionsChanged?.Invoke(null, null);
  }
 }
}
