/*
 * Describes why a download failed and turns that into retry decisions and an error-code string.
 * IsRetriableNextCycle accepts the listed network and timeout failures and HTTP errors with a
 * status in a small transient set; RequiresExtendedCooldown is true for every other failure except
 * cancellation. A null reason is neither retriable nor in need of a cooldown, and its error code
 * is empty.
 */
namespace WorkSpacesClient.Common.Services
{
    using System.Collections.Generic;

    /// <summary>
    /// Why a download failed, with the HTTP status code where one was received
    /// </summary>
    public class DownloadFailureReason
    {
        public DownloadFailureType FailureType { get; }
        /// <summary>
        /// Null when no response status was received; only the HttpError branches read it.
        /// </summary>
        public int? HttpStatusCode { get; }

        public DownloadFailureReason(DownloadFailureType failureType, int? httpStatusCode = null)
        {
            FailureType = failureType;
            HttpStatusCode = httpStatusCode;
        }
    }

    public static class DownloadFailureReasonExtensions
    {
        /// <summary>
        /// 408 and 429 plus the server errors 500, 502, 503 and 504; other statuses, such as 404 or
        /// 501, are not retried next cycle.
        /// </summary>
        private static readonly HashSet<int> TransientHttpStatusCodes = new HashSet<int> { 408, 429, 500, 502, 503, 504 };

        /// <summary>
        /// Whether the failure is transient, so the download may be tried again in the next cycle
        /// </summary>
        public static bool IsRetriableNextCycle(this DownloadFailureReason reason)
        {
            if (reason == null)
            {
                return false;
            }

            switch (reason.FailureType)
            {
                case DownloadFailureType.SocketError:
                case DownloadFailureType.ConnectionRefused:
                case DownloadFailureType.DnsResolutionFailed:
                case DownloadFailureType.TlsHandshakeFailed:
                case DownloadFailureType.RequestTimeout:
                case DownloadFailureType.ConnectionTimeout:
                    return true;

                case DownloadFailureType.HttpError:
                    // An HttpError without a status is not retriable: 503 returns true, while 404
                    // or a missing status returns false.
                    return reason.HttpStatusCode.HasValue
                        && TransientHttpStatusCodes.Contains(reason.HttpStatusCode.Value);

                // Every other type, including Cancelled and the disk and file-access failures, is
                // not retriable.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Whether the failure calls for a longer wait before the next attempt
        /// </summary>
        public static bool RequiresExtendedCooldown(this DownloadFailureReason reason)
        {
            if (reason == null)
            {
                return false;
            }

            // Cancelled is excluded so a cancel causes no longer wait; e.g. HttpError 404 gives
            // true, 503 gives false because it is retriable, and Cancelled gives false.
            return reason.FailureType != DownloadFailureType.Cancelled && !reason.IsRetriableNextCycle();
        }

        public static string GetErrorCode(this DownloadFailureReason reason)
        {
            if (reason == null)
            {
                return string.Empty;
            }

            switch (reason.FailureType)
            {
                case DownloadFailureType.HttpError:
                    // A status of 404 becomes "HTTP_404"; an HttpError with no status becomes
                    // "HTTP_UNRECOGNIZED".
                    return reason.HttpStatusCode.HasValue
                        ? $"HTTP_{reason.HttpStatusCode.Value}"
                        : "HTTP_UNRECOGNIZED";
                case DownloadFailureType.SocketError:
                    return "SOCKET_ERROR";
                case DownloadFailureType.ConnectionRefused:
                    return "CONNECTION_REFUSED";
                case DownloadFailureType.DnsResolutionFailed:
                    return "DNS_RESOLUTION_FAILED";
                case DownloadFailureType.TlsHandshakeFailed:
                    return "TLS_HANDSHAKE_FAILED";
                case DownloadFailureType.RequestTimeout:
                    return "REQUEST_TIMEOUT";
                case DownloadFailureType.ConnectionTimeout:
                    return "CONNECTION_TIMEOUT";
                case DownloadFailureType.InsufficientDiskSpace:
                    return "INSUFFICIENT_DISK_SPACE";
                case DownloadFailureType.DiskFullDuringWrite:
                    return "DISK_FULL_0x80070070";
                case DownloadFailureType.DiskError:
                    return "IO_DISK_ERROR";
                case DownloadFailureType.FileAccessError:
                    return "UNAUTHORIZED_ACCESS";
                case DownloadFailureType.Cancelled:
                    return "CANCELLED";
                // Any type not listed above falls back to "UNEXPECTED".
                default:
                    return "UNEXPECTED";
            }
        }
    }
}
