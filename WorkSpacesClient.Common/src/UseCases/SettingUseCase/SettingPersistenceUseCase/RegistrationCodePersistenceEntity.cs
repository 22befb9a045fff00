/*
 * Holds one saved registration: its code, description, region key, organisation name, encrypted
 * username and policy. It also holds three per-registration settings (remember-me, log level and
 * automatic log upload), each with a local value and an admin value. GetRegistationPersistenceDto
 * flattens the entity into a RegistrationPersistenceDto, which is used for display and for change
 * events. In doing so it resolves a region display name, and when the stored region key is blank
 * it derives one from the registration code and writes it back onto the entity.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    public class RegistrationCodePersistenceEntity
    {
        public string RegistrationCode { get; set; }

        public string CustomDescription { get; set; }

        public string RegionKey { get; set; }

        public string OrgName { get; set; }

        public string EncryptedUsername { get; set; }

        public string ClientExperiencePolicy { get; set; }

        /// <summary>
        /// Defaults to a local value of false; the setter ignores null, so this property always
        /// holds an entity.
        /// </summary>
        private DirectorySettingPersistenceEntity<bool> _rememberMeSetting = new DirectorySettingPersistenceEntity<bool>() { LocalSetting = false };
        public DirectorySettingPersistenceEntity<bool> RememberMeSetting
        {
            get { return _rememberMeSetting; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _rememberMeSetting = value;
            }
        }

        /// <summary>
        /// The local log level starts at Debug; null assignments are ignored, as with
        /// RememberMeSetting.
        /// </summary>
        private DirectorySettingPersistenceEntity<int> _logLevelSetting = new DirectorySettingPersistenceEntity<int>() { LocalSetting = (int)LogLevel.Debug };
        public DirectorySettingPersistenceEntity<int> LogLevelSetting
        {
            get { return _logLevelSetting; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _logLevelSetting = value;
            }
        }

        /// <summary>
        /// Automatic log upload starts enabled locally. Unlike the two settings above, this setter
        /// stores whatever value it is given, including null.
        /// </summary>
        private AutoLogUploadPersistenceEntity _diagnosticUploadSetting =
            new AutoLogUploadPersistenceEntity()
            {
                AutoLogUploadSetting = new DirectorySettingPersistenceEntity<bool>
                {
                    LocalSetting = true,
                }
            };
        public AutoLogUploadPersistenceEntity DiagnosticUploadSetting
        {
            get { return _diagnosticUploadSetting; }
            set
            {
                _diagnosticUploadSetting = value;
            }
        }

        /// <summary>
        /// A region name passed in by the caller is used as is, and RegionKey is then neither
        /// checked nor filled in. Otherwise a blank RegionKey is first replaced from the
        /// registration code, so calling this method can change the entity.
        /// </summary>
        public RegistrationPersistenceDto GetRegistationPersistenceDto(string friendlyRegionName = null)
        {
            if(friendlyRegionName == null)
            {
                if(string.IsNullOrWhiteSpace(this.RegionKey))
                {
                    this.RegionKey = this.GetFallbackRegionKey();
                }

                // A known key yields the localized name from Regions.All. A null key, such as the
                // fallback returns for a code without exactly one '+', yields REGION_NAME_UNKNOWN.
                friendlyRegionName = this.RegionKey != null ? Regions.All[this.RegionKey]?.LocalizedRegionName : LocalizedStrings.REGION_NAME_UNKNOWN;
            }

            RegistrationPersistenceDto registrationPersistenceDto = new RegistrationPersistenceDto()
            {
                CustomDescription = CustomDescription,
                RegistrationCode = RegistrationCode,
                OrgName = OrgName,
                RememberMeSetting = RememberMeSetting.LocalSetting,
                FriendlyRegionName = friendlyRegionName,
                RegionCode = RegionKey
            };

            return registrationPersistenceDto;
        }

        /// <summary>
        /// Takes the text before the '+' in the registration code; for example, "R1+ABC123" gives
        /// "R1". A code with no '+', or with more than one, does not split into exactly two parts
        /// and gives null.
        /// </summary>
        private string GetFallbackRegionKey()
        {
            var splits = this.RegistrationCode.Split('+');
            if (splits.Length != 2)
            {
                // not a valid reg code
                return null;
            }

            // fallback to the known region
            var regionKeyFromServer = splits[0];
            return regionKeyFromServer;
        }
    }
}
