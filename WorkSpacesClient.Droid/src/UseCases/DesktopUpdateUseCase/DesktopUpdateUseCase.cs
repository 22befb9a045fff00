/*
 * Android implementations of the desktop update worker interfaces: the update-check and feed URL
 * methods have empty bodies, and the appcast file name is a fixed string whatever region is
 * passed.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;

namespace WorkSpacesClient.Droid.UseCases.DesktopUpdateUseCase
{
    public class DesktopUpdateWorker : IDesktopUpdateWorker
    {
        public DesktopUpdateWorker()
        {
        }

        public void CheckForUpdates()
        {

        }

        public void RefreshFeedURL(string feedUrl)
        {

        }

        public void SetFeedURL(string feedUrl)
        {

        }
    }
    public class DesktopUpdateInfoWorker : IDesktopUpdateInfoWorker
    {
        public DesktopUpdateInfoWorker() { }

        public string GetAppcastFileName(string endPointRegion)
        {
            return "foobar";
        }
    }
}
