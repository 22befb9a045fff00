/*
 * Presents an error dialog. A caller stores a context with SetErrorContext, then BeginUseCase logs
 * the context's code and passes it to the view. The order matters because BeginUseCase throws when
 * no context has been set, and the view update is skipped when no view is attached.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.ErrorDialogUseCase
{
    public class ErrorDialogPresenter : PresenterBase<IErrorDialogPresenterOutput>, IErrorDialogPresenterInput
    {
        private ErrorDialogContext _errorDialogContext;

        public async Task BeginUseCase()
        {
            if (_errorDialogContext == null)
            {
                throw new System.NullReferenceException("Error context must be set before showing the error dialog.");
            }

            Log.Info($"Showing Error Dialog with code: {_errorDialogContext.ErrorCode}");
            Ui?.SetErrorContext(_errorDialogContext);
            await Task.CompletedTask.ConfigureAwait(true);
        }

        public void SetErrorContext(ErrorDialogContext errorDialogContext)
        {
            _errorDialogContext = errorDialogContext;
        }
    }
}
