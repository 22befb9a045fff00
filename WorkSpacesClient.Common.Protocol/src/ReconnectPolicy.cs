namespace WorkSpacesClient.Common.Protocol
{
    public static class ReconnectPolicy
    {
        /// <summary>
        /// Floor applied to any positive attempt budget.
        /// </summary>
        public const int MinAutoReconnectAttempts = 7;

        /// <summary>
        /// Enforces the minimum number of auto-reconnect attempts.
        /// If the provided value is positive, ensures it's at least MinAutoReconnectAttempts.
        /// If the provided value is negative (unlimited), keeps it as is.
        /// </summary>
        /// <param name="autoReconnectLimit">Requested attempt budget (negative = unlimited).</param>
        /// <returns>The effective attempt budget we will enforce.</returns>
        public static int EnforceMinimumAttempts(int autoReconnectLimit)
        {
            // If it's a negative number denoting an unlimited number of auto-reconnect attempts, just return the unlimited number
            if (autoReconnectLimit <= 0)
            {
                // Zero is also returned unchanged, not just negative values.
                return autoReconnectLimit;
            }
            // A request of 3 becomes 7, and 10 stays 10.
            return System.Math.Max(MinAutoReconnectAttempts, autoReconnectLimit);
        }
    }
}
