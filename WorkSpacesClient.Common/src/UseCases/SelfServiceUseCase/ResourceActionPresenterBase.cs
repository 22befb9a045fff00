using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase
{
    /// <summary>
    /// Shared flow of the self-service dialogs that act on the current desktop: once the service
    /// accepts the action the dialog closes and the window manager leaves the session for the
    /// status page; a refusal keeps the dialog open with the error.
    /// </summary>
    public abstract class ResourceActionPresenterBase<TPresenterOutput> : PresenterBase<TPresenterOutput>
        where TPresenterOutput : class, IPresenterOutputBase, IUiPresenterOutputBase
    {
        protected readonly PerformResourceActionInteractor _performResourceActionInteractor;
        protected readonly IWindowManager _windowManager;

        protected ResourceActionPresenterBase(PerformResourceActionInteractor performResourceActionInteractor, IWindowManager windowManager)
        {
            _performResourceActionInteractor = performResourceActionInteractor;
            _windowManager = windowManager;
        }

        /// <summary>
        /// A confirmation dialog loads nothing.
        /// </summary>
        public virtual Task BeginUseCase()
        {
            return Task.CompletedTask;
        }

        protected async Task Run(Func<Task> action, Action closeDialog, Action actionStarted, string localizedError)
        {
            try
            {
                await action();
                closeDialog();
                actionStarted();
            }
            catch (WorkspacesClientException)
            {
                Ui?.ShowErrorWithoutRetry(localizedError);
            }
        }
    }
}
