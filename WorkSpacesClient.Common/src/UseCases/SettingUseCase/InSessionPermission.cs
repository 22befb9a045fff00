/*
 * The kinds of in-session permission; file transfer is the only one.
 */
namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
    public enum InSessionPermission
    {
        FILE_TRANSFER,
    }
}
