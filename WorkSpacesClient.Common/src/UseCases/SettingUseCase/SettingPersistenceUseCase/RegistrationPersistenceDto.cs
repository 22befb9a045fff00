/*
 * Flat copy of a registration's display data, built by RegistrationCodePersistenceEntity and
 * carried in registration change events.
 */
using System;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    public class RegistrationPersistenceDto
    {
        public string RegistrationCode { get; set; } // This is a combination of region key and the assigned company reg code

        public string CustomDescription { get; set; }

        public string OrgName { get; set; }

        public string FriendlyRegionName { get; set; }

        public string RegionCode { get; set; }

        public bool RememberMeSetting { get; set; }
        
        /// <summary>
        /// Prefers the custom description. An empty one falls back to the code, and a null code
        /// then yields an empty string: description "" with code "R1+X" gives "R1+X".
        /// </summary>
        public string CustomRegistrationData()
        {
            var regCodeOrCustomDesc = String.IsNullOrEmpty(CustomDescription) ? RegistrationCode : CustomDescription;
            return regCodeOrCustomDesc ?? String.Empty;
        }
    }
}
