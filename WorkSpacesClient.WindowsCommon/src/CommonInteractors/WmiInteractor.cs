using System;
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
        /// <summary>
        /// Returns the property of the first instance of the WMI class, or null when there is none
        /// or the query fails.
        /// </summary>
        public string GetPropertyFromWmiClass(string wmiClass, string property)
        {
            try
            {
                return FirstPropertyValue(wmiClass, property, null);
            }
            catch (Exception e)
            {
                Log.Error($"WMI query for {wmiClass}.{property} failed: {e.Message}");
            }
            return null;
        }

        /// <summary>
        /// The property of the first instance that matches (any instance when match is null), or
        /// null. Throws where the query fails (no WMI off Windows). The instances also carry the
        /// class's key properties, which match may read.
        /// </summary>
        public static string FirstPropertyValue(string wmiClass, string property, Func<ManagementBaseObject, bool> match)
        {
            using var searcher = new ManagementObjectSearcher($"SELECT {property} FROM {wmiClass}");
            foreach (ManagementBaseObject instance in searcher.Get())
            {
                if (match == null || match(instance))
                {
                    return instance[property]?.ToString();
                }
            }
            return null;
        }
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
