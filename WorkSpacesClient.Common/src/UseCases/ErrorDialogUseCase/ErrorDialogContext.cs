/*
 * Immutable description of an error for a dialog: an error code plus a title and message that are
 * already localized, all set once through a constructor. The two-argument constructor tags the
 * error with CustomCode, for messages that have no specific code.
 */
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.UseCases.ErrorDialogUseCase
{
    public class ErrorDialogContext
    {
        public ErrorDialogContext(ErrorCode errorCode, string localizedErrorTitle, string localizedErrorMessage)
        {
            ErrorCode = errorCode;
            LocalizedErrorTitle = localizedErrorTitle;
            LocalizedErrorMessage = localizedErrorMessage;
        }

        public ErrorDialogContext(string localizedErrorTitle, string localizedErrorMessage)
            : this(ErrorCode.CustomCode, localizedErrorTitle, localizedErrorMessage)
        {}

        public ErrorCode ErrorCode { get; }
        public string LocalizedErrorTitle { get; }
        public string LocalizedErrorMessage { get; }
    }
}
