/*
 * Keys the IRemoteConfigurationManager getters: locale or error-code configuration.
 */
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public enum RemoteConfigurationType
    {
        Locales,
        ErrorCodes
    }
}
