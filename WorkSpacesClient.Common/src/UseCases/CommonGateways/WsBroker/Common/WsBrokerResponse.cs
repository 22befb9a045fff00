/*
 * Base shape of every broker response, plus the error code strings a caller compares against Code.
 * A response that carries an error fills __type, Message and Code; the derived response types add
 * their own payload fields next to these.
 */
using Newtonsoft.Json;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common
{
    public class WsBrokerResponse
    {
        public string __type { get; set; }

        public string Message { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Compared against Code as exact strings; InvalidInput holds the same text as
        /// WsBrokerExceptions.INVALID_INPUT_CODE.
        /// </summary>
        public static class ErrorCodes
        {
            public const string InvalidInput = "INVALID_INPUT";
            public const string AccessDenied = "ACCESS_DENIED";
            public const string ServiceUnavailable = "SERVICE_UNAVAILABLE";
            public const string UserAuthFailure = "USER_AUTH_FAILURE";
            public const string DeviceAuthFailure = "DEVICE_AUTH_FAILURE";
            public const string WorkspaceInvalidState = "WORKSPACE_INVALID_STATE";
            public const string UnauthorizedRequest = "UNAUTHORIZED_REQUEST";
            public const string ResourceNotFound = "RESOURCE_NOT_FOUND";
            public const string OldClientVersion = "OLD_CLIENT_VERSION";
            public const string OldHostVersion = "OLD_HOST_VERSION";
            public const string FallbackLoginRequired = "FALLBACK_LOGIN_REQUIRED";

            public const string PoolInsufficientCapacityFailure= "POOL_INSUFFICIENT_CAPACITY_FAILURE";
            public const string PoolSessionCleanupInprogressFailure= "SESSION_CLEANUP_INPROGRESS_FAILURE";
        }
    }
}
