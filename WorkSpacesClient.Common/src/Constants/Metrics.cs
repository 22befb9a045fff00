namespace WorkSpacesClient.Common.Constants
{
    /// <summary>
    /// Store the unchanging static values related to metrics used within the application.
    /// </summary>
    public static class Metrics
    {
        public const string ApiPath = "/put-metrics";
        /// <summary>
        /// Milliseconds, so 10000 is 10 seconds.
        /// </summary>
        public const int PutMetricInterval = 10000;
        public const int ApiVersion = 1;
        public const int ThrottlePeriod = 300000; // 5 mins
    }
}
