namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Platform-neutral time zone helpers.
    /// <para>
    /// Keeping all TimeZoneInfo.Local / FindSystemTimeZoneById usage behind this interface avoids
    /// Windows-only BCL calls scattered across the common code. Implementations live under
    /// Source/{Windows,macOS,Linux}/Services/.
    /// </para>
    /// </summary>
    public interface ITimeZoneService
    {
        /// <summary>
        /// Returns the local time zone expressed in Windows-registry style (e.g. "Eastern Standard Time").
        /// The current host OSes all return Windows-style IDs: Windows natively, macOS and Linux via
        /// a vendored IANA -> Windows ID mapping.
        /// </summary>
        /// <returns>
        /// Windows time zone ID (e.g. "Eastern Standard Time"), or empty string if one cannot be
        /// determined. An empty result will cause the Warp Drive server to fall back to UTC, which
        /// matches the Windows behavior when
        /// <c>TimeZoneInfo.Local.ConvertTimeToUtc</c> produces an unusable value.
        /// </returns>
        string GetWindowsEquivalentTimeZoneId();
    }
}
