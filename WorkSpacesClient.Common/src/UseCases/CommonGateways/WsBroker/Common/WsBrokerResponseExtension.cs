/*
 * Turns a broker reply that carries an error into an exception, choosing an ErrorCode from both
 * the reply's runtime type and its Code string. ThrowOnError is the entry point: a null reply, a
 * non-null Code, or the validation-exception __type each end in an exception, and any other reply
 * returns normally. GetErrorCode serves only the Code path. It switches first on the concrete
 * response class and then on the Code text, falling back to a per-class unknown code, or to
 * PresessionGenericError for classes it does not list.
 */
using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Authenticate;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common
{
    public static class WsBrokerResponseExtension
    {
        public static void ThrowOnError(this WsBrokerResponse response)
        {
            if (response == null)
            {
                // A null reply throws NullReferenceException whose message is the text
                // "WsBrokerResponse".
                throw new NullReferenceException(nameof(WsBrokerResponse));
            }

            // Code is tested before __type, so a reply with both a Code and the validation type
            // takes this path and gets a type-specific code rather than InvalidInput.
            if (response.Code != null)
            {
                var errorCode = GetErrorCode(response);
                // BrokerError keeps the raw server Code, Message and __type so they travel in the
                // exception alongside the mapped ErrorCode.
                var brokerError = new BrokerError(response.Code, response.Message, response.__type);
                Log.Error($"{response.GetType()} Error. Code: {brokerError.Code};"
                    + $" Message: {brokerError.Message}; Type: {brokerError.Type}");
                throw new WorkspacesBrokerException(brokerError, errorCode);
            }

            // Replies with no Code can still signal failure through __type; only this exact
            // string, compared case-sensitively, is recognised, and any other __type returns
            // normally.
            if (response.__type == "com.amazon.coral.validate#ValidationException")
            {
                var errorCode = ErrorCode.InvalidInput;
                // The reply has no Code of its own here, so the code is set to INVALID_INPUT.
                var brokerError = new BrokerError("INVALID_INPUT", response.Message, response.__type);

                // A message mentioning authDetails.password in any letter case only changes the
                // log text; the same InvalidInput exception is thrown either way.
                if (response.Message != null && response.Message.Contains("authDetails.password", StringComparison.OrdinalIgnoreCase))
                {
                    Log.Error("This password is not supported on WorkSpaces, please change your password. For directions, refer to https://docs.vendor.example/workspaces/latest/userguide/manage_workspace_client.html#client-change-password");
                }
                else
                {
                    Log.Error("Validation failed at the WsBrokerService");
                }

                throw new WorkspacesBrokerException(brokerError, errorCode);
            }
        }

        private static ErrorCode GetErrorCode(WsBrokerResponse response)
        {
            // Type patterns are tried top to bottom, and the first class that matches decides
            // which inner Code mapping applies.
            switch (response)
            {
                case WsBrokerGetAuthInfoResponse getAuthInfoResponse:
                    switch (getAuthInfoResponse.Code)
                    {
                        case "ACCESS_DENIED":
                            return ErrorCode.AuthInfoPlatformDenied;
                        case "INVALID_INPUT":
                            return ErrorCode.AuthInfoRegCodeInvalid;
                        case "SERVICE_UNAVAILABLE":
                            return ErrorCode.AuthInfoServiceUnavailable;
                        default:
                            return ErrorCode.AuthInfoUnknown;
                    }

                case AuthenticateResponse authenticateResponse:
                    switch (authenticateResponse.Code)
                    {
                        case "USER_AUTH_FAILURE":
                            return ErrorCode.AuthUserAuthFailure;
                        case "DEVICE_AUTH_FAILURE":
                            return ErrorCode.AuthDeviceAuthFailure;
                        case "SERVICE_UNAVAILABLE":
                            return ErrorCode.AuthServiceUnavailable;
                        case "ACCESS_DENIED":
                            return ErrorCode.AuthAccessDenied;
                        case "UNAUTHORIZED_REQUEST":
                            return ErrorCode.AuthUnauthorizedRequest;
                        default:
                            return ErrorCode.AuthUnknown;
                    }

                // Get-resources and perform-resource-action replies map to a single code each,
                // whatever their Code says.
                case GetResourcesResponse getResourcesResponse:
                    return ErrorCode.GetResourceServerFailure;

                case AllocateResourceResponse allocateResourceResponse:
                    switch (allocateResourceResponse.Code)
                    {
                        case "INVALID_INPUT":
                            // For INVALID_INPUT the message decides: text containing the partial
                            // host-version-mismatch message gives
                            // AllocateResourceHostVersionMismatched, and any other message, for
                            // example one naming a bad argument, gives
                            // AllocateResourceInvalidArgument.
                            return allocateResourceResponse.Message.Contains(
                                WsBrokerExceptions.PARTIAL_HOST_VERSION_MISMATCHED_MSG)
                                ? ErrorCode.AllocateResourceHostVersionMismatched
                                : ErrorCode.AllocateResourceInvalidArgument;
                        case "WORKSPACE_INVALID_STATE":
                            return ErrorCode.AllocateResourceInvalidState;
                        case "RESOURCE_NOT_FOUND":
                            return ErrorCode.AllocateResourceNotFound;
                        case "OLD_CLIENT_VERSION":
                            return ErrorCode.AllocateResourceOldClientVersion;
                        case "OLD_HOST_VERSION":
                            return ErrorCode.AllocateResourceOldHostVersion;
                        case "FALLBACK_LOGIN_REQUIRED":
                            return ErrorCode.AllocateResourceFallbackLoginRequired;
                        // These two pool codes, together with InvalidState and NotFound above, are
                        // the ErrorCode values whose names ConnectAttemptTracker counts as Error
                        // rather than Fault for pool resources, so renaming them changes that
                        // metric.
                        case "POOL_INSUFFICIENT_CAPACITY_FAILURE":
                            return ErrorCode.AllocateResourcePoolInsufficientCapacityFailure;
                        case "SESSION_CLEANUP_INPROGRESS_FAILURE":
                            return ErrorCode.AllocateResourcePoolSessionCleanupInprogressFailure;
                        default:
                            return ErrorCode.AllocateResourceUnknown;
                    }

                case PerformResourceActionResponse performResourceActionResponse:
                    return ErrorCode.PerformResourceActionServerFailure;
            }

            // Reached only for reply classes not listed above, since each listed case returns from
            // within its own branch.
            return ErrorCode.PresessionGenericError;
        }
    }
}
