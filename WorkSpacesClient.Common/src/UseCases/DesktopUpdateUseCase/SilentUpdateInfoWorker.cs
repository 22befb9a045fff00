/*
 * Returns "Updates.xml" as the appcast file name for every region; the region argument is not
 * used.
 */
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    public class SilentUpdateInfoWorker : IDesktopUpdateInfoWorker
    {
        private const string UpdateFileName = "Updates.xml";
        public string GetAppcastFileName(string endPointRegion)
        {
            return UpdateFileName;
        }

    }
}
