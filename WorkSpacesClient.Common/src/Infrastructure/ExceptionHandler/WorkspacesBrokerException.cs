/*
 * Carries a broker error (code, message, type) inside a client exception. The base exception
 * message is built from the broker code, sometimes joined with extra text. ErrorMessage returns
 * the raw code. LocalizedMessage looks up a localization id for that code and falls back to a
 * generic string when there is none.
 */
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.RemoteErrors;
using System;

namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler
{
    public class BrokerError
    {
        public string Type { get; }
        public string Code { get; }
        public string Message { get; }

        public BrokerError(string errorCode, string message, string type)
        {
            Code = errorCode;
            Message = message;
            Type = type;
        }
    }

    public class WorkspacesBrokerException : WorkspacesClientException
    {
        public BrokerError Error { get; private set; }
        public override ErrorCode ErrorCode { get; }
        /// <summary>
        /// Computed from Error on each read rather than stored, so the lookup runs every time the
        /// property is accessed.
        /// </summary>
        public override string LocalizedMessage => GetLocalizedMessage(Error);
        public override string ErrorMessage => Error.Code;

        public WorkspacesBrokerException(BrokerError error, ErrorCode errorCode, Exception innerException) : base(
            error.Code, innerException)
        {
            Error = error;
            this.ErrorCode = errorCode;
        }

        public WorkspacesBrokerException(BrokerError error, ErrorCode errorCode) : base(error.Code)
        {
            Error = error;
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// The base message joins code and text with " : ". For example, a code of "X" and a
        /// message "late" give "X : late", while ErrorMessage still returns only "X".
        /// </summary>
        public WorkspacesBrokerException(BrokerError error, ErrorCode errorCode, String message) : base(
			$"{error.Code} : {message}")
        {
            Error = error;
            this.ErrorCode = errorCode;
        }

        private static string GetLocalizedMessage(BrokerError error)
        {
            // When GetLocalizationId returns null, the generic error string is used. Otherwise the
            // id is resolved through LocalizedStrings.GetString.
            string localizationId = ErrorDefinition.GetLocalizationId(error.Code);
            return localizationId == null
                ? LocalizedStrings.GENERIC_ERROR
                : LocalizedStrings.GetString(localizationId);
        }
    }
}
