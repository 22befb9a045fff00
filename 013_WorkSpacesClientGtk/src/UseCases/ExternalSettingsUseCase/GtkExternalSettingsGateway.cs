using System;
using System.IO;
using Newtonsoft.Json.Linq;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Gtk.UseCases.ExternalSettingsUseCase
{
    /// <summary>
    /// Reads the settings an administrator sets for the client on this machine (the Windows client
    /// reads them from the registry): a JSON object in externalsettings.json beside the program.
    /// Like the registry gateway it is read-only and throws when a value is not set.
    /// </summary>
    public class GtkExternalSettingsGateway : IExternalSettingsGateway
    {
        private const string SettingsFile = "externalsettings.json";

        public T ReadExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key)
        {
            var path = Path.Combine(Infrastructure.GtkDevice.BaseDirectory, SettingsFile);
            var value = File.Exists(path) ? JObject.Parse(File.ReadAllText(path))[key] : null;
            if (value == null)
            {
                throw new Exception($"No value for key: {key}");
            }
            return value.ToObject<T>();
        }

        public void WriteExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key, T data)
        {
            throw new NotImplementedException("External settings are read-only");
        }
    }
}
