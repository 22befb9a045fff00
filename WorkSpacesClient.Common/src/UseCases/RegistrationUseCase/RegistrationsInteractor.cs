using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Registration access for the registration screens: codes are resolved by the registration
    /// builder, checked with the service and kept in the registration cache.
    /// </summary>
    public class RegistrationsInteractor : IRegistrationsInteractor
    {
        private readonly IRegistrationCacheInteractor _registrationCacheInteractor;
        private readonly IRegistrationBuilderInteractor _registrationBuilderInteractor;
        private readonly IGetAuthInfoInteractor _getAuthInfoInteractor;
        private readonly ISettingsInteractor _settingsInteractor;

        public RegistrationsInteractor(IRegistrationCacheInteractor registrationCacheInteractor, IRegistrationBuilderInteractor registrationBuilderInteractor,
            IGetAuthInfoInteractor getAuthInfoInteractor, ISettingsInteractor settingsInteractor)
        {
            _registrationCacheInteractor = registrationCacheInteractor;
            _registrationBuilderInteractor = registrationBuilderInteractor;
            _getAuthInfoInteractor = getAuthInfoInteractor;
            _settingsInteractor = settingsInteractor;
        }

        /// <summary>
        /// Read from the settings, not from the registration cache.
        /// </summary>
        public RegistrationPersistenceDto GetCurrentRegistrationCode()
        {
            return _settingsInteractor.GetCurrentRegistration();
        }

        public async Task<bool> IsRememberMeAdminSettingEnabledRemotely(string registrationCode)
        {
            // Codes match without regard to case. An unknown code is still checked, using a record
            // that holds only the code.
            var registration = (await GetRegistrationList().ConfigureAwait(false))
                .FirstOrDefault(r => string.Equals(r.RegistrationCode, registrationCode, System.StringComparison.InvariantCultureIgnoreCase))
                ?? new RegistrationPersistenceDto { RegistrationCode = registrationCode };
            return await _settingsInteractor.GetRememberMeAdminSettingAsync(registration, true).ConfigureAwait(false);
        }

        public Task UpdateRegistrationCodeAttributes(RegistrationPersistenceDto dto)
        {
            return _registrationCacheInteractor.UpdateRegistrationCodes(dto);
        }

        public async Task<IEnumerable<RegistrationPersistenceDto>> GetRegistrationList()
        {
            var registrations = await _registrationCacheInteractor.GetRegistrationList().ConfigureAwait(false);
            // A null list from the cache becomes an empty list, so callers never get null. The
            // result is materialized once.
            return registrations?.Select(r => r.GetRegistationPersistenceDto()).ToList() ?? new List<RegistrationPersistenceDto>();
        }

        public Task DeleteRegistrationCode(string RegCode)
        {
            return _registrationCacheInteractor.DeleteRegistrationCode(RegCode);
        }

        public Task<RegistrationData> GetRegistrationData(string registrationCode)
        {
            // Only turns the code into registration data; nothing is checked with the service or
            // saved here.
            return _registrationBuilderInteractor.BuildRegistrationData(registrationCode);
        }

        /// <summary>
        /// The service must know the code and offer a sign-in method; only then is the code saved
        /// and made current, under the organization the service names.
        /// </summary>
        public async Task ValidateRegistrationData(RegistrationData registrationData)
        {
            var authInfo = await _getAuthInfoInteractor.GetAuthInfo(registrationData).ConfigureAwait(false);
            // Null and empty both count as no sign-in method. The throw comes before saving, so a
            // rejected code is never stored.
            if (authInfo.NextAuthenticationMethods == null || !authInfo.NextAuthenticationMethods.Any())
            {
                throw new WorkspacesClientException(ErrorCode.NoAuthMethodsFound);
            }

            // The organization name comes from the service reply, not from the registration data.
            await UpdateRegistrationPersistence(registrationData, authInfo.OrgName).ConfigureAwait(false);
        }

        public Task UpdateRegistrationPersistence(RegistrationData registrationData, string orgName)
        {
            return _registrationCacheInteractor.SaveRegistrationCode(registrationData.FullRegistrationCode, orgName, registrationData.Region);
        }
    }
}
