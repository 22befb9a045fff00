/*
 * Carries a pre-session status together with the auth-info result for the pre-session step.
 */
namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase
{
    using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;

    public class BeginPreSessionDto
    {
        public BeginPreSessionStatus Status { get; set; }

        public GetAuthInfoResultDto GetAuthInfoResult { get; set; }
    }
}
