/*
 * Holds one saved-registration record deserialized from the legacy settings JSON.
 */
namespace WorkSpacesClient.Droid.Util
{
    internal class LegacySavedRegistration
    {
        public string mOrgName;
        public string mRegistrationCode;
        public string mDomainName;
    }
}
