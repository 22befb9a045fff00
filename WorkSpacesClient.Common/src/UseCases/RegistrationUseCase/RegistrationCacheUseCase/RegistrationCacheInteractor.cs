/*
 * Keeps a most-recent-first list of saved registrations in memory, capped at ten entries. The list
 * is written through ISettingPersistenceInteractor only when the user's SaveRegistrationList
 * setting is on. Saving or selecting a code moves it to index 0 and also stores it as the current
 * registration, which keeps the list order and the stored current registration in step.
 * Per-registration admin and local settings are edited in place on the cached entities. Usernames
 * are encrypted through ISecureDataProtector under a per-code key, and if persisting fails the
 * entity and the secure-storage entry are rolled back together.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.Services.LauncherHomeRegion;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase
{
    public class RegistrationCacheInteractor : IRegistrationCacheInteractor
    {
        /// <summary>
        /// Loaded in the constructor and mutated in place. Only GetRegistrationList and
        /// RefreshRegistrationList replace it, so every entity handed out is a live cached object.
        /// </summary>
        private List<RegistrationCodePersistenceEntity> _registrationList;
        private readonly ISettingPersistenceInteractor _settingPersistenceInteractor;
        /// <summary>
        /// SaveRegistrationCode enforces this cap by dropping the last, least recent entry before
        /// inserting at the top.
        /// </summary>
        private const int MAX_REG_COUNT = 10;
        private readonly ISecureDataProtector _secureDataProtector;
        private readonly ILauncherHomeRegionWriter _launcherHomeRegionWriter;

        // Prefix for secure storage keys used to store usernames for each registration code
        private const string UserNameKeyPrefix = "username";

        public RegistrationCacheInteractor(ISettingPersistenceInteractor settingPersistenceInteractor, ISecureDataProtector secureDataProtector, ILauncherHomeRegionWriter launcherHomeRegionWriter)
        {
            _settingPersistenceInteractor = settingPersistenceInteractor;
            // Read synchronously so the list is ready once construction finishes; later methods
            // use it without a null check.
            _registrationList = _settingPersistenceInteractor.GetRegistrationListSync();
            _secureDataProtector = secureDataProtector;
            _launcherHomeRegionWriter = launcherHomeRegionWriter;
        }

        public async Task SaveRegistrationCode(string RegCode, string OrgName, Region region)
        {
            //Check if registration code is already on the top.
            if ((_registrationList.Count > 0) && (_registrationList[0].RegistrationCode.Equals(RegCode)))
            {
                return;
            }

            // This match is case-sensitive, unlike the update methods. Because an existing match
            // is removed before insertion, this method never adds an exact duplicate, which keeps
            // SingleOrDefault lookups from throwing.
            var existingItem = _registrationList.SingleOrDefault(r => r.RegistrationCode.Equals(RegCode));
            if (existingItem != null)
                _registrationList.Remove(existingItem);
            // Example: a new code with ten entries cached drops the tenth and ends at ten after
            // the insert. Re-saving a cached code removes it first, leaving nine, so nothing else
            // is dropped.
            if (_registrationList.Count >= MAX_REG_COUNT)
            {
                _registrationList.RemoveAt(_registrationList.Count - 1);
            }
            var rCodeEntity = new RegistrationCodePersistenceEntity
            {
                RegistrationCode = RegCode,
                OrgName = OrgName,
                RegionKey = region.Name,
                RememberMeSetting = GetDefaultRememberMeSettings(),
                LogLevelSetting = GetDefaultLogLevelSettings()
            };
            _registrationList.Insert(0, rCodeEntity);
            // The list is persisted before the entity is marked current and its region is
            // recorded, so when persistence is on the stored list already holds the new current
            // entry.
            await PersistRegistrationList();
            await _settingPersistenceInteractor.SetCurrentRegistration(rCodeEntity);
            _launcherHomeRegionWriter.RecordResourceRegion(region);
        }

        public async Task UpdateRememberMeAdminSetting(bool setting, string registrationCode)
        {
            // The lookup ignores case, and an unknown code is silently ignored.
            var index = _registrationList.FindIndex(r => r.RegistrationCode.Equals(registrationCode, System.StringComparison.InvariantCultureIgnoreCase));
            if (index != -1)
            {
                _registrationList[index].RememberMeSetting.AdminSetting = setting;
                await PersistRegistrationList();
            }
        }

        /// <summary>
        /// A new settings object is built for each entity, so in-place edits to one registration's
        /// settings never reach another.
        /// </summary>
        private DirectorySettingPersistenceEntity<bool> GetDefaultRememberMeSettings()
        {
            return new DirectorySettingPersistenceEntity<bool>()
            {
                AdminSetting = true,
                LocalSetting = false
            };
        }
        private DirectorySettingPersistenceEntity<int> GetDefaultLogLevelSettings()
        {
            return new DirectorySettingPersistenceEntity<int>()
            {
                AdminSetting = true,
                LocalSetting = 2
            };
        }

        public async Task DeleteRegistrationCode(string RegCode)
        {
            var regCodeEntity = _registrationList.SingleOrDefault(r => r.RegistrationCode.Equals(RegCode));
            if (regCodeEntity != null)
            {
                _registrationList.Remove(regCodeEntity);
                await PersistRegistrationList();
                // Checked after removal: if the deleted code was current and others remain, the
                // new top entry becomes current. Deleting the only entry leaves the stored current
                // registration unchanged.
                if (regCodeEntity.RegistrationCode.Equals(_settingPersistenceInteractor.GetCurrentRegistration()?.RegistrationCode))
                {
                    if(_registrationList.Any())
                        await _settingPersistenceInteractor.SetCurrentRegistration(_registrationList[0]);
                }
            }
        }

        public async Task<List<RegistrationCodePersistenceEntity>> GetRegistrationList()
        {
            // Replaces the cache with a fresh load and returns that same list object, so callers
            // that modify it change the cache directly.
            _registrationList = await _settingPersistenceInteractor.GetRegistrationList();
            return _registrationList;
        }

        public RegistrationCodePersistenceEntity GetCurrentRegistrationCode()
        {

            // Returns the top of the cached list, which after a save or selection is the current
            // registration; returns null when the list is empty.
            if (_registrationList.Count > 0)
            {
                return _registrationList[0];
            }
            return null;
        }

        /// <summary>
        /// Update Registration Code when customer manage it from Settings view
        /// </summary>
        public async Task UpdateRegistrationCodes(RegistrationPersistenceDto dto)
        {
            // Uses an exact, case-sensitive match, and every entry with that code receives the new
            // description and local remember-me value.
            _registrationList.FindAll(r => r.RegistrationCode == dto.RegistrationCode)
            .ForEach(r =>
            {
                r.CustomDescription = dto.CustomDescription;
                r.RememberMeSetting.LocalSetting = dto.RememberMeSetting;
            });
            await PersistRegistrationList();

            // The stored current registration is a separate copy, so it is re-set from the edited
            // cache entry to carry the changes. If no current registration exists, or its code is
            // not cached, nothing is re-set.
            var currentReg = _settingPersistenceInteractor.GetCurrentRegistration();

            var current_reg = _registrationList.SingleOrDefault(r => r.RegistrationCode == currentReg?.RegistrationCode);
            if (current_reg != null)
            {
                await _settingPersistenceInteractor.SetCurrentRegistration(current_reg);
            }
        }


        public async Task SetCurrentRegistrationCode(RegistrationPersistenceDto registrationCode)
        {
            // An unknown code does nothing: no persistence call and no reordering.
            var entity = _registrationList.SingleOrDefault(r => r.RegistrationCode.Equals(registrationCode.RegistrationCode));
            if (entity != null)
            {
                entity.OrgName = registrationCode.OrgName; // Update these values so they don't get stale
                entity.RegionKey = registrationCode.RegionCode;

                // Moving the entity to index 0 after storing it as current keeps
                // GetCurrentRegistrationCode in agreement with the stored current registration.
                await _settingPersistenceInteractor.SetCurrentRegistration(entity);
                _registrationList.Remove(entity);
                _registrationList.Insert(0, entity);
                await PersistRegistrationList();
            }
        }

        public RegistrationCodePersistenceEntity GetRegistrationCodeEntity(string regCode)
        {
            return _registrationList.SingleOrDefault(r => r.RegistrationCode.Equals(regCode));
        }

        private async Task PersistRegistrationList()
        {
            // With SaveRegistrationList off, edits stay in memory only, and a later reload from
            // persistence discards them.
            if (_settingPersistenceInteractor.GetUserSettings().SaveRegistrationList)
            {
                await _settingPersistenceInteractor.SaveRegistrationList(_registrationList);
            }

        }

        public async Task RefreshRegistrationList()
        {
            // Builds a new list instead of keeping the loaded one, and a null or empty load leaves
            // the cache empty rather than null.
            _registrationList = new List<RegistrationCodePersistenceEntity>();
            var registrationList = await _settingPersistenceInteractor.GetRegistrationList();
            if (registrationList != null && registrationList.Count > 0)
            {
                _registrationList.AddRange(registrationList);
            }
        }

        public async Task UpdateAutoLogUploadSetting(bool setting, string registrationCode)
        {
            var index = _registrationList.FindIndex(r => r.RegistrationCode.Equals(registrationCode, System.StringComparison.InvariantCultureIgnoreCase));
            if (index != -1)
            {
                // Expects DiagnosticUploadSetting and its AutoLogUploadSetting to be already
                // populated on the entity; only the admin flag changes.
                _registrationList[index].DiagnosticUploadSetting.AutoLogUploadSetting.AdminSetting = setting;
                await PersistRegistrationList();
            }
        }

        public async Task UpdateClientExperiencePolicy(string clientExperiencePolicy, string registrationCode)
        {
            var index = _registrationList.FindIndex(r => r.RegistrationCode.Equals(registrationCode, System.StringComparison.InvariantCultureIgnoreCase));
            if (index == -1)
                return;

            // Blank input is stored as null, so clearing with an empty or all-space string is one
            // state. Example: stored null and input "  " compare equal ordinally, and the method
            // returns without persisting.
            var normalizedValue = string.IsNullOrWhiteSpace(clientExperiencePolicy) ? null : clientExperiencePolicy;
            if (string.Equals(_registrationList[index].ClientExperiencePolicy, normalizedValue, System.StringComparison.Ordinal))
                return;

            _registrationList[index].ClientExperiencePolicy = normalizedValue;
            await PersistRegistrationList();
        }

        public async Task SaveUserName(string registrationCode, string username)
        {
            ThrowIf.Argument.IsNullOrWhitespace(registrationCode, nameof(registrationCode));
            // Both arguments must be non-blank, and a blank username is reported under the
            // parameter name username.
            ThrowIf.Argument.IsNullOrWhitespace(username, UserNameKeyPrefix);

            var entity = GetRegistrationCodeEntity(registrationCode)
                ?? throw new System.InvalidOperationException($"Registration code entity not found for '{registrationCode}'");

            var storageKey = GetSecureStorageKey(entity.RegistrationCode);

            // Cache previous values for rollback on persist failure
            var previousEncrypted = entity.EncryptedUsername;
            // The old plaintext is needed because rollback must restore the secure-storage entry,
            // not just the entity field. If it cannot be read, rollback deletes the key instead.
            string? previousPlaintext = null;
            if (!string.IsNullOrWhiteSpace(previousEncrypted))
            {
                try
                {
                    previousPlaintext = _secureDataProtector.Retrieve(storageKey, previousEncrypted);
                }
                catch (System.Exception ex)
                {
                    Log.Warning("Failed to read previous username before update: {ErrorMessage}", ex.Message);
                }
            }

            // Store new plaintext from protector and encrypted value on the entity
            entity.EncryptedUsername = _secureDataProtector.Store(storageKey, username);

            // Store has already written secure storage and the entity at this point. If Store
            // itself throws, nothing has changed yet and the exception propagates without
            // rollback.
            try
            {
                await PersistRegistrationList();
            }
            catch
            {
                // Roll back entity state and secure storage
                entity.EncryptedUsername = previousEncrypted;
                try
                {
                    if (previousPlaintext is not null)
                    {
                        _secureDataProtector.Store(storageKey, previousPlaintext);
                    }
                    else
                    {
                        _secureDataProtector.Delete(storageKey);
                    }
                }
                catch (System.Exception ex)
                {
                    Log.Warning("Failed to rollback secure storage: {ErrorMessage}", ex.Message);
                }
                // Rollback errors are only logged, so the original persistence exception is the
                // one rethrown.
                throw;
            }
        }

        public async Task ClearUsername(string registrationCode)
        {
            ThrowIf.Argument.IsNullOrWhitespace(registrationCode, nameof(registrationCode));

            var entity = GetRegistrationCodeEntity(registrationCode)
                ?? throw new System.InvalidOperationException($"Registration code entity not found for '{registrationCode}'");

            var storageKey = GetSecureStorageKey(entity.RegistrationCode);

            // Cache previous values for rollback on persist failure
            var previousEncryptedUsername = entity.EncryptedUsername;
            string? previousPlaintext = null;
            if (!string.IsNullOrWhiteSpace(previousEncryptedUsername))
            {
                try
                {
                    previousPlaintext = _secureDataProtector.Retrieve(storageKey, previousEncryptedUsername);
                }
                catch (System.Exception ex)
                {
                    Log.Warning("Failed to read previous username before clear: {ErrorMessage}", ex.Message);
                }
                // The key is deleted only when a username was recorded, and only after the read,
                // so the old plaintext is captured first.
                _secureDataProtector.Delete(storageKey);
            }

            entity.EncryptedUsername = null;

            try
            {
                await PersistRegistrationList();
            }
            catch
            {
                // Roll back entity state and secure storage so disk and secure storage stay consistent
                entity.EncryptedUsername = previousEncryptedUsername;
                try
                {
                    // Without a readable old plaintext there is nothing to write back, so only the
                    // entity field is restored.
                    if (previousPlaintext is not null)
                    {
                        _secureDataProtector.Store(storageKey, previousPlaintext);
                    }
                }
                catch (System.Exception ex)
                {
                    Log.Warning("Failed to rollback secure storage: {ErrorMessage}", ex.Message);
                }
                throw;
            }
        }

        public string? GetUsername(string registrationCode)
        {
            ThrowIf.Argument.IsNullOrWhitespace(registrationCode, nameof(registrationCode));

            var entity = GetRegistrationCodeEntity(registrationCode);
            if (entity == null)
            {
                throw new System.InvalidOperationException($"Registration code entity not found for '{registrationCode}'");
            }
            // Returns null when no username was saved; otherwise the protector decrypts using the
            // same per-code key that Store used.
            if (!string.IsNullOrWhiteSpace(entity.EncryptedUsername))
            {
                var storageKey = GetSecureStorageKey(entity.RegistrationCode);
                return _secureDataProtector.Retrieve(storageKey, entity.EncryptedUsername);
            }
            return null;
        }

        /// <summary>
        /// Example: code ABC+DEF123 gives username.ABC+DEF123. Save, Clear and Get all derive the
        /// key from the cached entity's code, so they address the same entry.
        /// </summary>
        private static string GetSecureStorageKey(string registrationCode)
        {
            return $"{UserNameKeyPrefix}.{registrationCode}";
        }
    }
}
