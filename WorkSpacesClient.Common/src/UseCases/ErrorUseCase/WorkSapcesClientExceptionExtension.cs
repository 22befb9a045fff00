/*
 * Turns a WorkspacesClientException into an ErrorContextDto for the error page by copying its code
 * and localized message. One overload adds an action button type and callback. Another adds a
 * connection step, which is the case in which ErrorPresenter records a failed connect attempt.
 */
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.ErrorUseCase
{
    public static class WorkSapcesClientExceptionExtension
    {
        public static ErrorContextDto GetErrorContext(this WorkspacesClientException ex) =>
            new ErrorContextDto
            {
                ErrorCode = ex.ErrorCode,
                LocalizedErrorDescription = ex.LocalizedMessage
            };

        public static ErrorContextDto GetErrorContext(this WorkspacesClientException ex, WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase.ButtonType buttonType, System.Action buttonAction) =>
            new ErrorContextDto
            {
                ErrorCode = ex.ErrorCode,
                LocalizedErrorDescription = ex.LocalizedMessage,
                ActionButtonType = buttonType,
                ButtonAction = buttonAction
            };

        public static ErrorContextDto GetErrorContext(this WorkspacesClientException ex, ConnectionStep step)
        {
            var ret = new ErrorContextDto
            {
                ErrorCode = ex.ErrorCode,
                LocalizedErrorDescription = ex.LocalizedMessage
            };
            // The step is stored through a setter after construction; ErrorPresenter checks it
            // with HasConnectionStep and reads it with GetConnectionStep.
            ret.SetConnectionStep(step);
            return ret;
        }

    }
}
