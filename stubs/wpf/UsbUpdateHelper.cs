// Stand-in for the USB redirection driver installer of the Windows client: the driver and its
// installer are native pieces that are not part of this build. It reports no driver and no
// update, and installing does nothing and answers false.
using System;
using System.IO;
using System.Threading.Tasks;

namespace WorkSpacesClient.Windows.Utils
{
    public static class UsbUpdateHelper
    {
        /// <summary>
        /// An install for all users carries the background service beside the client.
        /// </summary>
        public static bool IsAdminInstalled()
        {
            return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Services", "WorkSpacesService.exe"));
        }

        public static bool USBDriverInstalled()
        {
            return false;
        }

        public static bool IsUpdateAvailable()
        {
            return false;
        }

        public static Task<bool> InstallUsbDriver()
        {
            return Task.FromResult(false);
        }
    }
}
