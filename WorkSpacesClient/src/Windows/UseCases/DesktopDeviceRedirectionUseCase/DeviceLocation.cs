namespace WorkSpacesClient.Windows.UseCases.DesktopDeviceRedirectionUseCase
{
    /// <summary>
    /// Where a device is used: on this computer, or redirected into the workspace.
    /// </summary>
    public enum DeviceLocation
    {
        Local,
        Remote,
    }
}
