/*
 * Shared health-check settings: names of the checks, TCP and UDP ports for two streaming
 * protocols, the ping request and expected reply strings, round-trip limits, timer and timeout
 * intervals, and relative icon paths for each status. Every timing value is in milliseconds except
 * the one tick value derived from them.
 */
namespace WorkSpacesClient.Common.Constants
{
    public static class HealthCheck
    {
        public enum HealthCheckName
        {
            Network,
            Internet,
            WorkSpaces,
            Tcp,
            Udp,
            RoundTripTime,
            General
        };

        public const int PCoIPTcpPort = 4172;
        public const int PCoIPUdpPort = 4172;
        public const int WSPTcpPort = 4195;
        public const int WSPUdpPort = 4195;

        public const string HealthyPingResponse = "healthy";
        public const string Ping = "ping";

        public const int MaximumHealthRoundTripTimeMillis = 200;
        public const int MaximumWarningRoundTripTimeMillis = 375;

        public const string DefaultRegion = "WSpdx";
        public const int HealthCheckTimerInterval = 300000; // 5m in millisecond

        public const int DefaultSendReceiveTimeoutMillis = 100000;
        public const int SendReceiveTimeoutMillis = 5000; // 5 seconds
		/// <summary>
		/// One .NET tick is 100 nanoseconds, so a millisecond is 10,000 ticks and 5000 ms gives
		/// 50,000,000 ticks.
		/// </summary>
		public const long SendReceiveTimeoutTicks = SendReceiveTimeoutMillis*10000; // 5 seconds in ticks

        public const string PathToSuccessMenuIcon = @"icon\Network_Good.png";
        public const string PathToFailedMenuIcon = @"icon\Network_No.png";
        public const string PathToUnknownMenuIcon = @"icon\Network_Connecting.png";
        public const string PathToWarningMenuIcon = @"icon\Network_Warning.png";
    }
}
