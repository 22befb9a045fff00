/*
 * Reads and writes typed external settings by namespace and key; a read returns a nullable value
 * of the requested type.
 */
namespace WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase
{
    public enum ExternalSettingsNamespace
    {
        /// <summary>
        /// Default and Defaults are distinct namespaces and must not be mixed up.
        /// </summary>
        Default,
        // Scopes the Android front-end keeps its own settings under.
        Common,
        Defaults,
        Drawer,
        General,
        Global,
        Logging,
        Settings,
        WorkSpacesClient
    }

    public interface IExternalSettingsGateway
    {
        T? ReadExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key);
        void WriteExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key, T data);
    }
}
