namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    /// <summary>
    /// Remote configuration of the error definitions (see <see cref="ErrorConfiguration"/>).
    /// </summary>
    internal interface IErrorConfiguration : IRemoteConfiguration
    {
    }
}
