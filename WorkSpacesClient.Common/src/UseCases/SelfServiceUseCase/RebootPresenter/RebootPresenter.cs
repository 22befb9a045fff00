/*
 * Plugs the reboot action into the shared resource-action flow. It supplies the interactor call,
 * the close step, the window-manager notification and the error text.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter
{
    /// <summary>
    /// Restarts the current desktop, then shows the restarting status page.
    /// </summary>
    public class RebootPresenter : ResourceActionPresenterBase<IRebootPresenterOutput>, IRebootPresenterInput
    {
        public RebootPresenter(PerformResourceActionInteractor performResourceActionInteractor, IWindowManager windowManager)
            : base(performResourceActionInteractor, windowManager)
        {
        }

        public Task Reboot()
        {
            // Run awaits the reboot request first. Ui.Close and WorkspaceStartRebooting follow
            // only if it completes, while a WorkspacesClientException leaves the window open with
            // the reboot error.
            return Run(_performResourceActionInteractor.Reboot, () => Ui?.Close(), _windowManager.WorkspaceStartRebooting, LocalizedStrings.SELF_SERVICE_REBOOT_ERROR);
        }
    }
}
