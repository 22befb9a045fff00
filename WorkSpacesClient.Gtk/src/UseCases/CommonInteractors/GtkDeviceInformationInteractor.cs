/*
 * Reads the machine's vendor name and model number from the Linux DMI sysfs files through the
 * injected IFile. Both public getters share GetFileContents, which trims trailing whitespace and
 * turns any read failure into a debug log entry and an empty string, so callers never see an
 * exception from this class.
 */
using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Storage;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Gtk.UseCases.CommonInteractors
{
    public class GtkDeviceInformationInteractor : IDeviceInformationInteractor
    {
        private readonly IFile _file;
        private const string DMI_BASE_PATH = "/sys/devices/virtual/dmi/id/";
        private const string SYS_VENDOR_FILE = DMI_BASE_PATH + "sys_vendor";
        private const string MODEL_NUMBER_FILE = DMI_BASE_PATH + "product_name";

        public GtkDeviceInformationInteractor(IFile file)
        {
            _file = file;
        }

        private string GetFileContents(string file)
        {
            try
            {
                // TrimEnd removes the newline that sysfs values end with, so a vendor file holding
                // "Vendor\n" yields "Vendor".
                return _file.ReadFile(file).TrimEnd();
            }
            catch (Exception ex)
            {
                Log.Debug($"Exception occurred while trying to read file: {ex.Message}");
                // A missing or unreadable file gives an empty string instead of an exception.
                return string.Empty;
            }
        }

        public string GetVendorName()
        {
            return GetFileContents(SYS_VENDOR_FILE);
        }

        public string GetModelNumber()
        {
            return GetFileContents(MODEL_NUMBER_FILE);
        }
    }
}
