/*
 * Add-in auto-close trigger; None is 0, the enum's default.
 */
namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Data
{
    public enum AutoClose
    {
        None,
        OnConnect,
        OnDisconnect,
        OnAppClose
    }
}
