using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter
{
    /// <summary>
    /// Restarts the current desktop; once the service accepts the request the dialog closes and
    /// the window manager leaves the session for the restarting status page.
    /// </summary>
    public class RebootPresenter : PresenterBase<IRebootPresenterOutput>, IRebootPresenterInput
    {
        private readonly PerformResourceActionInteractor _performResourceActionInteractor;
        private readonly IWindowManager _windowManager;

        public RebootPresenter(PerformResourceActionInteractor performResourceActionInteractor, IWindowManager windowManager)
        {
            _performResourceActionInteractor = performResourceActionInteractor;
            _windowManager = windowManager;
        }

        /// <summary>
        /// The dialog only asks for confirmation, so nothing is loaded.
        /// </summary>
        public Task BeginUseCase()
        {
            return Task.CompletedTask;
        }

        public async Task Reboot()
        {
            try
            {
                await _performResourceActionInteractor.Reboot();
                Ui?.Close();
                _windowManager.WorkspaceStartRebooting();
            }
            catch (WorkspacesClientException)
            {
                Ui?.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_REBOOT_ERROR);
            }
        }
    }
}
