using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.TerminateUseCase
{
    /// <summary>
    /// Terminates the current desktop; once the service accepts the request the dialog closes and
    /// the window manager ends the session.
    /// </summary>
    public class TerminateUseCase : PresenterBase<ITerminateUseCaseOutput>, ITerminateUseCaseInput
    {
        private readonly PerformResourceActionInteractor _performResourceActionInteractor;
        private readonly IWindowManager _windowManager;

        public TerminateUseCase(PerformResourceActionInteractor performResourceActionInteractor, IWindowManager windowManager)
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

        public async Task Terminate()
        {
            try
            {
                await _performResourceActionInteractor.Terminate();
                Ui?.Close();
                _windowManager.WorkspaceStartTerminating();
            }
            catch (WorkspacesClientException)
            {
                Ui?.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_TERMINATE_ERROR);
            }
        }
    }
}
