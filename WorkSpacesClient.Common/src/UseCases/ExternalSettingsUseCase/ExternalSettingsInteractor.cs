/*
 * Reads two integer settings from the external settings gateway in the default namespace and turns
 * them into flags, treating only the value 1 as on. Read failures are logged as warnings and
 * swallowed, but the two methods report them differently. IsUpdateDisabled falls back to false, so
 * updates stay allowed. IsUseDualStackIPv6Enabled returns null, so callers can tell an unreadable
 * setting from one set to off.
 */
using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase
{
    public class ExternalSettingsInteractor : IExternalSettingsInteractor
    {
        private readonly IExternalSettingsGateway _gateway;

        public ExternalSettingsInteractor(IExternalSettingsGateway settingsGateway)
        {
            this._gateway = settingsGateway;
        }

        /// <inheritdoc />
        public bool IsUpdateDisabled()
        {
            try
            {
                var result = this._gateway.ReadExternalSetting<int>(ExternalSettingsNamespace.Default, "clientUpgradeDisabled");
                // Any value other than 1, such as 0 or 2, counts as not disabled.
                return result == 1;
            }
            catch (Exception e)
            {
                Log.Warning($"Exception occurred while reading setting: {e.Message}");
                return false;
            }
        }

        /// <inheritdoc />
        public bool? IsUseDualStackIPv6Enabled()
        {
            try
            {
                var result = this._gateway.ReadExternalSetting<int>(ExternalSettingsNamespace.Default, "WSUseDualStackIPv6");
                return result == 1;
            }
            catch (Exception e)
            {
                Log.Warning($"Exception occurred while reading setting: {e.Message}");
                return null;
            }
        }
    }
}
