using System;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.Services.LauncherHomeRegion
{
    /// <summary>
    /// BELLATIA partitions on which a launcher instance may run.
    /// BELLATIA partition for the launcher home region directory.
    /// If partition is missing or unrecognized, default to Commercial.
    /// </summary>
    public enum LauncherHomePartition
    {
        /// <summary>The commercial BELLATIA partition (us-east-1, eu-west-1, ap-*, etc.).
        /// Unknown or missing partitions map to Commercial.</summary>
        Commercial,

        /// <summary>The China (zhy) partition.</summary>
        Zhy,

        /// <summary>The ISO partition (dca / apa / lck).</summary>
        Iso,
    }

    /// <summary>
    /// Resolves which <see cref="LauncherHomePartition"/> a launcher WsApp is
    /// running under based on the active <see cref="Region"/> / endpoint
    /// region.
    /// </summary>
    public static class LauncherHomePartitionResolver
    {
        /// <summary>
        /// Maps a <see cref="Region"/> to its launcher home partition.
        /// </summary>
        /// <param name="region">
        /// The launcher's currently selected region. Passing null falls back to
        /// <see cref="LauncherHomePartition.Commercial"/>.
        /// </param>
        /// <returns>The matching <see cref="LauncherHomePartition"/>.</returns>
        public static LauncherHomePartition From(Region region)
        {
            // A missing region resolves the same way as an empty endpoint region, so callers never
            // need their own null check.
            if (region == null)
            {
                return LauncherHomePartition.Commercial;
            }

            return From(region.EndpointRegion);
        }

        /// <summary>
        /// Maps an endpoint region identifier to its launcher home partition.
        /// </summary>
        /// <param name="endpointRegion">
        /// WorkSpaces endpoint region (e.g. "dca", "zhy", "apa", "lck", or a
        /// commercial BELLATIA region name).
        /// </param>
        /// <returns>The matching <see cref="LauncherHomePartition"/>.</returns>
        public static LauncherHomePartition From(string endpointRegion)
        {
            // Null, empty and whitespace-only identifiers all fall through to the commercial
            // partition rather than throwing.
            if (string.IsNullOrWhiteSpace(endpointRegion))
            {
                return LauncherHomePartition.Commercial;
            }

            // Matching ignores case, so "ZHY" and "zhy" resolve alike; ToLowerInvariant keeps this
            // independent of the current culture.
            switch (endpointRegion.ToLowerInvariant())
            {
                case "zhy":
                    return LauncherHomePartition.Zhy;
                case "dca":
                case "apa":
                case "lck":
                    return LauncherHomePartition.Iso;
                // Any identifier not listed above, including unknown or misspelled ones, is
                // treated as commercial.
                default:
                    return LauncherHomePartition.Commercial;
            }
        }
    }
}
