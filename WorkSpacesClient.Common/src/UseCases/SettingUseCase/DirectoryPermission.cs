/*
 * Directory permission kinds, at present reconnect and log upload.
 */
namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
    public enum DirectoryPermission
    {
        RECONNECT,
        LOG_UPLOAD,
    }
}
