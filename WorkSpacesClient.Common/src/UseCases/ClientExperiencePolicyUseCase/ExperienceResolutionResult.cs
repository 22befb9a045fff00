namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    /// <summary>
    /// Outcome of experience resolution for a single GetAuthInfo response.
    /// Plain immutable — no behaviour.
    /// </summary>
    public sealed class ExperienceResolutionResult
    {
        /// <summary>
        /// Source is one of "Centralized", "LocalAdmin", "UserChoice" or "ClientDefault". It is
        /// used for diagnostics, not for the decision.
        /// </summary>
        public ExperienceResolutionResult(string experience, bool showExperienceLink, string source)
        {
            this.Experience = experience;
            this.ShowExperienceLink = showExperienceLink;
            this.Source = source;
        }

        /// <summary>Final experience to launch. Matches Experiences.CLASSIC / UI_2026.</summary>
        public string Experience { get; }

        /// <summary>True only when both experiences are installed and no policy forces one of them.</summary>
        public bool ShowExperienceLink { get; }

        /// <summary>
        /// Which input drove the decision: "Centralized", "LocalAdmin", "UserChoice", or "ClientDefault".
        /// </summary>
        public string Source { get; }
    }
}
