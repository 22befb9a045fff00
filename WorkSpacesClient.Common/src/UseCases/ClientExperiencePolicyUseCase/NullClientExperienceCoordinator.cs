namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    /// <summary>
    /// No-op coordinator. Returned result is the historical default (CLASSIC, no link, ClientDefault source).
    /// </summary>
    public sealed class NullClientExperienceCoordinator : IClientExperienceCoordinator
    {
        public ExperienceResolutionResult Resolve(string regCode)
        {
            // Always CLASSIC. Callers that expect CLASSIC to be supported get no check here.
            return new ExperienceResolutionResult(Experiences.CLASSIC, false, "ClientDefault");
        }
    }
}
