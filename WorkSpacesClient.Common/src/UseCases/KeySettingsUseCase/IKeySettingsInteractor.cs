/*
 * Reads the current KeySettings synchronously and saves a new KeySettings object asynchronously.
 */
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.KeySettingsUseCase
{
    public interface IKeySettingsInteractor
    {
        KeySettings GetSettings();
        Task SaveSettings(KeySettings newSettings);
    }
}
