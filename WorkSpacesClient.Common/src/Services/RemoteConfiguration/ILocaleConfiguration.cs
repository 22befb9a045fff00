namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    /// <summary>
    /// Remote configuration of the localization resources (see <see cref="LocaleConfiguration"/>).
    /// </summary>
    internal interface ILocaleConfiguration : IRemoteConfiguration
    {
    }
}
