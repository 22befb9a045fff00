namespace WorkSpacesClient.Common.Services
{
    /// <summary>
    /// Shared constants for parsing download error messages into the
    /// <c>ErrorType</c> dimension of the CloudWatch EMF metrics emitted by
    /// the download and install path. EMF dimension cardinality must stay low,
    /// so every <c>Warning: ...</c> / <c>Error downloading file: ...</c> line
    /// the download pipeline emits for this metric must contain one of these
    /// prefixes.
    /// <para>
    /// Prefer the <see cref="DownloadFailureType"/> enum for runtime branching;
    /// these string constants exist for components that still read the raw
    /// error text (<c>DownloadExceptionManager</c> test seam,
    /// <c>AutoUpdater</c>, etc.).
    /// </para>
    /// </summary>
    public static class DownloadErrorCodes
    {
        /// <summary>
        /// Stable tokens used as metric dimension values; renaming one splits the series already
        /// emitted for it.
        /// </summary>
        public const string HTTP_400 = "HTTP_400";
        public const string HTTP_401 = "HTTP_401";
        public const string HTTP_403 = "HTTP_403";
        public const string HTTP_404 = "HTTP_404";
        public const string HTTP_408 = "HTTP_408";
        public const string HTTP_410 = "HTTP_410";
        public const string HTTP_429 = "HTTP_429";
        public const string HTTP_500 = "HTTP_500";
        public const string HTTP_502 = "HTTP_502";
        public const string HTTP_503 = "HTTP_503";
        public const string HTTP_504 = "HTTP_504";

        public const string SOCKET_ERROR = "SOCKET_ERROR";
        public const string CONNECTION_REFUSED = "CONNECTION_REFUSED";
        public const string DNS_RESOLUTION_FAILED = "DNS_RESOLUTION_FAILED";
        public const string TLS_HANDSHAKE_FAILED = "TLS_HANDSHAKE_FAILED";

        /// <summary>
        /// The suffixes are the two disk-full HRESULTs, so each keeps its own error type.
        /// </summary>
        public const string DISK_FULL_0x80070070 = "DISK_FULL_0x80070070";
        public const string DISK_FULL_0x80070027 = "DISK_FULL_0x80070027";

        public const string IO_CONNECTION_RESET = "IO_CONNECTION_RESET";
        public const string IO_STREAM_ERROR = "IO_STREAM_ERROR";
        public const string IO_FILE_SIZE_MISMATCH = "IO_FILE_SIZE_MISMATCH";
        public const string IO_DISK_ERROR = "IO_DISK_ERROR";
        /// <summary>
        /// Set by the pre-download space check, not by a failed write; DISK_FULL codes cover the
        /// write case.
        /// </summary>
        public const string INSUFFICIENT_DISK_SPACE = "INSUFFICIENT_DISK_SPACE";

        public const string REQUEST_TIMEOUT = "REQUEST_TIMEOUT";
        public const string CONNECTION_TIMEOUT = "CONNECTION_TIMEOUT";

        public const string UNAUTHORIZED_ACCESS = "UNAUTHORIZED_ACCESS";
        public const string CANCELLED = "CANCELLED";
        /// <summary>
        /// Used for HTTP statuses not listed above, keeping the set of values small.
        /// </summary>
        public const string HTTP_UNRECOGNIZED = "HTTP_UNRECOGNIZED";
        public const string UNEXPECTED = "UNEXPECTED";
    }

    /// <summary>
    /// Runtime category of a download failure; several HTTP codes all map to HttpError.
    /// </summary>
    public enum DownloadFailureType
    {
        SocketError,
        ConnectionRefused,
        DnsResolutionFailed,
        TlsHandshakeFailed,

        HttpError,
        RequestTimeout,
        ConnectionTimeout,

        /// <summary>
        /// InsufficientDiskSpace fails before download; DiskFullDuringWrite fails during it.
        /// </summary>
        InsufficientDiskSpace,
        DiskFullDuringWrite,
        DiskError,
        FileAccessError,

        Cancelled,

        UnexpectedError
    }
}
