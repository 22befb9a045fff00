/*
 * Binds one storage name to an IPersistenceProvider, so callers can read, save and remove a single
 * settings object of type T by that name alone. Every method forwards to the provider with the
 * name fixed at construction and returns the provider's result unchanged. Reads and saves come in
 * both async and sync forms, while removal is async only.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Services.Storage;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    public class SettingPersistenceGateway<T> : ISettingPersistenceGateway<T> where T : class
    {
        private readonly IPersistenceProvider<T> _persistenceProvider;

        private readonly string _fileName;

        public SettingPersistenceGateway(string FileName, IPersistenceProvider<T> PersistenceProvider)
        {
            _fileName = FileName;
            _persistenceProvider = PersistenceProvider;
        }

        public async Task<T> GetSettingsAsync()
        {
            var settings = await _persistenceProvider.RetrieveAsync(_fileName);
            return settings;
        }

        public async Task<bool> SaveSettingsAsync(T settings)
        {
            var wasSaved = await _persistenceProvider.SaveAsync(_fileName, settings);
            return wasSaved;
        }

        public async Task<bool> RemoveSettingsAsync()
        {
            bool wasRemoved = await _persistenceProvider.RemoveAsync(_fileName);
            return wasRemoved;
        }

        public T GetSettings()
        {
            // A null result is passed straight through; SettingPersistenceInteractor treats null
            // as nothing stored.
            T settings = _persistenceProvider.Retrieve(_fileName);
            return settings;
        }

        public bool SaveSettings(T settings)
        {
            bool wasSaved = _persistenceProvider.Save(_fileName, settings);
            return wasSaved;
        }
    }
}
