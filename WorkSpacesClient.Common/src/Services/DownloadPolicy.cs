namespace WorkSpacesClient.Common.Services
{
    /// <summary>
    /// Global download-policy constants the client consumes when calling the stream API.
    /// <para>
    /// Per-sequence-tier winsize + retry/delay values now arrive via the stream response
    /// (<c>Downloadwinsizebytes</c>, <c>Downloadsequencemaxretrydelayintervalminutes</c>,
    /// <c>Downloadsequencemaxtotaldelayintervalminutes</c>).
    /// </para>
    /// </summary>
    public static class DownloadPolicy
    {
        /// <summary>
        /// Default download window in minutes (0–360). Used when the backend response
        /// doesn't carry a valid <c>DownloadMaxDelayIntervalInMinutes</c> field.
        /// </summary>
        public const int DefaultDownloadMaxDelayMinutes = 360;

        /// <summary>
        /// Standard interval between update checks when no retry schedule is active,
        /// in minutes. Non-win/mac browse clients use this after every check.
        /// </summary>
        public const int StandardUpdateCheckIntervalMinutes = 60;

        /// <summary>
        /// Extended recheck interval used when the Warp Drive pool backing the user is at
        /// its update capacity limit, in hours. The long SessionProvision call returns
        /// LimitExceededError; the client delays this long before the next update check.
        /// 24 hours matches the backend default (poolUpdateCapacityLimitExceededDelayIntervalInHours).
        /// </summary>
        public const int ExtendedUpdateCheckIntervalHours = 24;

        /// <summary>
        /// Maximum sustained download throughput per session, in bytes per second.
        /// 3 MB/s = 24 Mbps; spreads bandwidth across the download window so the service-account
        /// aggregate rate stays within the tenant NAT budget and a 2-3 GB installer does not spike
        /// the user's last-hop link. One user's download is at most 3 MB/s.
        /// </summary>
        public const long MaxDownloadBytesPerSecond = 3_000_000; // 3 MB/s = 24 Mbps
    }
}
