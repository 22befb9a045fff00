using System.Management;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.WindowsCommon.CommonInteractors
{
    public interface IWmiInteractor
    {
        string GetPropertyFromWmiClass(string wmiClass, string property);
    }

    public partial class WmiInteractor : IWmiInteractor
    {
    }

    public static class WmiConstants {
        public const string ComputerSystemProduct = "Win32_ComputerSystemProduct";
        public const string VendorProperty = "Vendor";
        /// <summary>
        /// The model number is taken from the WMI "Name" property, not a property called model.
        /// </summary>
        public const string ModelNumberProperty = "Name";
    }
}
