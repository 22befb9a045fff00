/*
 * Add-in auto-launch trigger; None is 0, the enum's default.
 */
namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Data
{
    public enum AutoLaunch
    {
        None,
        OnPreLogin,
        OnConnect,
        OnDisconnect
    }
}
