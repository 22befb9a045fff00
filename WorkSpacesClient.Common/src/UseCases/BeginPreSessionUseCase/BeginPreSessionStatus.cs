/*
 * Outcome of beginning a pre-session; Success is 0, so the enum's default is Success.
 */
namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase
{
    public enum BeginPreSessionStatus
    {
        Success,
        NoRegistrationFound,
        NoAuthMethodsFound,
        ReconnectDetailsNotExist,
        GetAuthInfoFailed
    }
}
