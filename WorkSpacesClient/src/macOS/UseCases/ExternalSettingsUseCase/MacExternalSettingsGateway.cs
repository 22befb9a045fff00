using System;
using Foundation;
using Newtonsoft.Json;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.macOS.UseCases.ExternalSettingsUseCase
{
    /// <summary>
    /// The settings an administrator sets for the app in its preferences domain (for example with
    /// a configuration profile); each value is stored as JSON text under its key.
    /// </summary>
    public class MacExternalSettingsGateway : IExternalSettingsGateway
    {
        public T ReadExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key)
        {
            var value = NSUserDefaults.StandardUserDefaults.StringForKey(key);
            if (value == null)
            {
                throw new Exception($"No value for key: {key}");
            }
            return JsonConvert.DeserializeObject<T>(value);
        }

        public void WriteExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key, T data)
        {
            NSUserDefaults.StandardUserDefaults.SetString(JsonConvert.SerializeObject(data), key);
        }
    }
}
