/*
 * Presenter input whose only call saves a KeySettings object asynchronously.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.KeySettingsUseCase
{
    public interface IKeySettingsPresenterInput : IPresenterInputBase
    {
        public Task SaveSettings(KeySettings settings);
    }
}
