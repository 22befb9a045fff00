/*
 * Routes an add-in failure to an error display with code, title and message.
 */
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public interface IAddInRouter
    {
        void ShowError(ErrorCode errorCode, string errorTitle, string errorMessage);
    }
}
