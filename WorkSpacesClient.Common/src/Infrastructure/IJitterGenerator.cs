namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Produces randomized jitter offsets used to spread download-retry timing across fleet instances.
    /// Extracted behind an interface so tests can supply a deterministic generator and verify schedule dates exactly.
    /// </summary>
    public interface IJitterGenerator
    {
        /// <summary>
        /// Returns a random jitter value in the range [0, <paramref name="maxJitterMilliseconds"/>] (inclusive).
        /// </summary>
        int GetRandomJitterMs(int maxJitterMilliseconds);
    }
}
