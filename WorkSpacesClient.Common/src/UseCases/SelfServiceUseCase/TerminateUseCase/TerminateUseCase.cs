/*
 * Plugs the terminate action into the shared resource-action flow. It supplies the interactor
 * call, the close step, the window-manager notification and the error text.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.TerminateUseCase
{
    /// <summary>
    /// Terminates the current desktop, then ends the session.
    /// </summary>
    public class TerminateUseCase : ResourceActionPresenterBase<ITerminateUseCaseOutput>, ITerminateUseCaseInput
    {
        public TerminateUseCase(PerformResourceActionInteractor performResourceActionInteractor, IWindowManager windowManager)
            : base(performResourceActionInteractor, windowManager)
        {
        }

        public Task Terminate()
        {
            // Run awaits the terminate request first. Ui.Close and WorkspaceStartTerminating
            // follow only if it completes, while a WorkspacesClientException leaves the window
            // open with the terminate error.
            return Run(_performResourceActionInteractor.Terminate, () => Ui?.Close(), _windowManager.WorkspaceStartTerminating, LocalizedStrings.SELF_SERVICE_TERMINATE_ERROR);
        }
    }
}
