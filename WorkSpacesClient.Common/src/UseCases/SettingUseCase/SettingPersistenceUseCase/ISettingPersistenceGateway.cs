using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    /// <summary>
    /// Gateway for accessing Data Objects that need to be stored for later use
    /// </summary>
    public interface ISettingPersistenceGateway<T>
    {
        /// <summary>
        /// Each operation has a sync and an async form; both read and write the same stored object.
        /// </summary>
        Task<T> GetSettingsAsync();
        Task<bool> SaveSettingsAsync(T settings);
        Task<bool> RemoveSettingsAsync();

        T GetSettings();
        bool SaveSettings(T settings);
    }
}
