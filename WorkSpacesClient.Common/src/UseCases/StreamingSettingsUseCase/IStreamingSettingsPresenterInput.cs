/*
 * Lets the streaming settings view save settings, returning a Task to await.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase
{
    public interface IStreamingSettingsPresenterInput : IPresenterInputBase
    {
        Task SaveSettings(StreamingSettings settings);
    }
}
