/*
 * Supplies the device vendor and model by reading two properties of the
 * Win32_ComputerSystemProduct WMI class through the injected IWmiInteractor. With the
 * WmiInteractor shown here, either value is null when no instance exists or the query fails.
 */
using Microsoft.Win32;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.WindowsCommon.CommonInteractors
{
    public class WindowsDeviceInformationInteractor : IDeviceInformationInteractor
    {
        private readonly IWmiInteractor _wmiInteractor;

        public WindowsDeviceInformationInteractor(IWmiInteractor wmiInteractor)
        {
            _wmiInteractor = wmiInteractor;
        }

        public string GetVendorName()
        {
            return _wmiInteractor.GetPropertyFromWmiClass(WmiConstants.ComputerSystemProduct, WmiConstants.VendorProperty);
        }

        public string GetModelNumber()
        {
            // The model is taken from the class's Name property, not from a property called model.
            return _wmiInteractor.GetPropertyFromWmiClass(WmiConstants.ComputerSystemProduct, WmiConstants.ModelNumberProperty);
        }
    }
}
