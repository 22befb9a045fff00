
namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    /// <summary>
    /// Well-known values for <see cref="ExperienceResolutionResult.Source"/>.
    /// Use these constants when setting the Source property on ExperienceResolutionResult
    /// to avoid typos and ensure consistent logging and telemetry dimensions.
    /// </summary>
    public static class ExperienceResolutionSources
    {
        /// <summary>
        /// Value came from the centralized service (Client Customization Service).
        /// </summary>
        public const string Centralized = "Centralized";
        /// <summary>
        /// Value came from a local administrator setting (policy.json / registry).
        /// </summary>
        public const string LocalAdmin = "LocalAdmin";
        /// <summary>
        /// Value came from an explicit user choice (e.g. user toggled DCV vs HL).
        /// </summary>
        public const string UserChoice = "UserChoice";
        /// <summary>
        /// No policy or user preference found; defaulting to the client's built-in behavior.
        /// </summary>
        public const string ClientDefault = "ClientDefault";
    }
}
