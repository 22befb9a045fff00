using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter
{
    /// <summary>
    /// Rebuilds the current desktop, then shows the rebuilding status page.
    /// </summary>
    public class RebuildPresenter : ResourceActionPresenterBase<IRebuildPresenterOutput>, IRebuildPresenterInput
    {
        public RebuildPresenter(PerformResourceActionInteractor performResourceActionInteractor, IWindowManager windowManager)
            : base(performResourceActionInteractor, windowManager)
        {
            // PresenterBase names this presenter as the workflow presenter that disposes itself.
            EnableDisposing = true;
        }

        public Task Rebuild()
        {
            return Run(_performResourceActionInteractor.Rebuild, () => Ui?.CloseDialog(), _windowManager.WorkspaceStartRebuilding, LocalizedStrings.SELF_SERVICE_REBUILD_ERROR);
        }
    }
}
