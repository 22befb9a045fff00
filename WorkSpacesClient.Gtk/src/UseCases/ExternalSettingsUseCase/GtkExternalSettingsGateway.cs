using System;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Gtk.UseCases.ExternalSettingsUseCase
{
    /// <summary>
    /// The settings an administrator sets for the client on the machine (the Windows client reads
    /// them from the registry). Linux has no such store, so no value is ever set: reading throws
    /// as the registry gateway does for a missing value, and the callers fall back to their
    /// defaults. Like the registry gateway it is read-only.
    /// </summary>
    public class GtkExternalSettingsGateway : IExternalSettingsGateway
    {
        public T ReadExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key)
        {
            throw new Exception($"No value for key: {key}");
        }

        public void WriteExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key, T data)
        {
            throw new NotImplementedException("External settings are read-only");
        }
    }
}
