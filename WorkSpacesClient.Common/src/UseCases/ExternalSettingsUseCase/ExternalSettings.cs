/*
 * String keys for external settings. The constant names differ from the key text they hold, so
 * callers must use the constants.
 */
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase
{
    public static class ExternalSettings
    {
        public const string AutoUpdate = "clientUpgradeDisabled";
        public const string UseDualStackIPv6 = "WSUseDualStackIPv6";
    }
}
