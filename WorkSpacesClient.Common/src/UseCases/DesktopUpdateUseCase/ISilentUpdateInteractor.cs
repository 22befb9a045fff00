/*
 * Runs an update check asynchronously; it returns no result and takes no presenter.
 */
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    public interface ISilentUpdateInteractor
    {
        Task CheckForUpdates();
    }
}
