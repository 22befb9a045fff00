/*
 * Carries what an error screen needs: a localized message, an error code, which navigation buttons
 * to show, an action button type with an optional callback, and an optional connection step. The
 * defaults give the generic error text, a custom error code, and only the back-to-login button.
 * The connection step stays unset until SetConnectionStep is called. Callers should check
 * HasConnectionStep first, because GetConnectionStep throws while the step is unset.
 */
using System;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.ErrorUseCase
{
    public class ErrorContextDto
    {
        public string LocalizedErrorDescription { get; set; } = LocalizedStrings.GENERIC_ERROR;
        public ErrorCode ErrorCode = ErrorCode.CustomCode;
        public bool ShouldShowBackToLogin { get; set; } = true;
        public bool ShouldShowReconnect { get; set; }
        public ButtonType ActionButtonType;
        public bool ShouldShowBackToPinPage { get; set; } = false;
        public Action ButtonAction;
        private ConnectionStep? connectionStep = null;

        public void SetConnectionStep(ConnectionStep step)
        {
            connectionStep = step;
        }

        public bool HasConnectionStep()
        {
            if (connectionStep != null)
            {
                return true;
            }

            return false;
        }

        public ConnectionStep GetConnectionStep()
        {
            if (connectionStep == null)
            {
                throw new System.NullReferenceException("ConnectionStep not set");
            }

            return connectionStep.Value;
        }
    }
}
