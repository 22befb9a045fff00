/*
 * Reads client settings from the machine-wide registry under HKEY_LOCAL_MACHINE\SOFTWARE, mapping
 * a settings namespace to a subkey and converting the stored value to the caller's type. Unknown
 * namespaces, missing values and failed conversions all surface as exceptions, and writes are
 * refused.
 */
using Microsoft.Win32;
using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.WindowsCommon.ExternalSettingsUseCase
{
    /// <summary>
    /// Windows implementation of the IExternalSettingsGateway interface using the Registry API
    /// </summary>
    public class WindowsExternalSettingsGateway : IExternalSettingsGateway
    {
        const string BaseRegistryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\";

        public T ReadExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string regValue)
        {
            string registryLocation = GetRegistryBasePath(settingsNamespace);
            // Only the Default namespace has a subkey, so any other namespace fails here before
            // the registry is touched.
            if (registryLocation == null)
            {
                throw new ArgumentException($"No Registry path to read for namespace: {settingsNamespace}");
            }
            
            string registryPath = BaseRegistryPath + registryLocation;
            object registryPathValue = Registry.GetValue(registryPath, regValue, null);
            // Registry.GetValue yields the null default both when the value is absent and when the
            // key itself does not exist, so both cases throw.
            if (registryPathValue == null)
            {
                throw new Exception("No value for key: " + registryPath + "\\" + regValue);
            }
            // Convert.ChangeType does the conversion, so a DWORD 1 read as bool gives true, while
            // an unconvertible value throws.
            return (T)Convert.ChangeType(registryPathValue, typeof(T));
        }

        public void WriteExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key, T data)
        {
            throw new NotImplementedException("HKLM write access not allowed");
        }

        private string GetRegistryBasePath(ExternalSettingsNamespace settingsNamespace)
        {
            switch (settingsNamespace)
            {
                case ExternalSettingsNamespace.Default:
                    return @"Amazon\Amazon WorkSpaces Client";
            }
            return null;
        }
    }
}
