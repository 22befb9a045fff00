using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter
{
    /// <summary>
    /// Rebuilds the current desktop; once the service accepts the request the dialog closes and
    /// the window manager leaves the session for the rebuilding status page.
    /// </summary>
    public class RebuildPresenter : PresenterBase<IRebuildPresenterOutput>, IRebuildPresenterInput
    {
        private readonly PerformResourceActionInteractor _performResourceActionInteractor;
        private readonly IWindowManager _windowManager;

        public RebuildPresenter(PerformResourceActionInteractor performResourceActionInteractor, IWindowManager windowManager)
        {
            _performResourceActionInteractor = performResourceActionInteractor;
            _windowManager = windowManager;
            // The dialog outlives the session it was opened from, so the presenter disposes itself.
            EnableDisposing = true;
        }

        /// <summary>
        /// The dialog only asks for confirmation, so nothing is loaded.
        /// </summary>
        public Task BeginUseCase()
        {
            return Task.CompletedTask;
        }

        public async Task Rebuild()
        {
            try
            {
                await _performResourceActionInteractor.Rebuild();
                Ui?.CloseDialog();
                _windowManager.WorkspaceStartRebuilding();
            }
            catch (WorkspacesClientException)
            {
                Ui?.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_REBUILD_ERROR);
            }
        }
    }
}
