namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    /// <summary>
    /// Owns experience resolution for the client.
    /// </summary>
    public interface IClientExperienceCoordinator
    {
        /// <summary>
        /// Resolves the user experience for this session.
        /// </summary>
        /// <param name="regCode">Registration code provided by the GetAuthInfo response.</param>
        ExperienceResolutionResult Resolve(string regCode);
    }
}
