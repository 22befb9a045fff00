namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    /// <summary>
    /// Owns experience resolution for the client.
    /// Resolves which streaming backend (DCV, Highlander/QUIC, or HLWS) should be used
    /// for a given session by evaluating all policy sources in priority order:
    /// centralized CCS → local admin → user choice → client default.
    /// </summary>
    public interface IClientExperienceCoordinator
    {
        /// <summary>
        /// Resolves the user experience for this session.
        /// Evaluates the sources and returns the winning <see cref="ExperienceResolutionResult"/>.
        /// The returned <c>Source</c> property identifies which layer produced the result.
        /// </summary>
        /// <param name="regCode">Registration code provided by the GetAuthInfo response.</param>
        /// <param name="regCode">
        /// The user's registration code. Required to look up the per-reg-code entry in the
        /// centralized CCS branding payload. Pass <c>null</c> when no session context is
        /// available; centralized CCS will be skipped and lower layers will be evaluated.
        /// </param>
        ExperienceResolutionResult Resolve(string regCode);
    }
}
