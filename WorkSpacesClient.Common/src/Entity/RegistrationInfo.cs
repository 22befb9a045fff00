/*
 * Pairs a region with an organisation name, which only code in the same assembly can set or read,
 * since the constructor taking them and both fields are internal.
 */
using WorkSpacesClient.Common.Domain;

namespace WorkSpacesClient.Common.Entity
{
    public class RegistrationInfo
    {
        /// <summary>
        /// Leaves both fields at their defaults, null for the name.
        /// </summary>
        public RegistrationInfo()
        {
        }

        internal RegistrationInfo(Region region, string orgName)
        {
            Region = region;
            OrgName = orgName;
        }

        internal readonly Region Region;

        internal readonly string OrgName;
    }
}
