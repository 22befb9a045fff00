/*
 * A single async entry point that starts a pre-session from an AuthProcessConfig.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.BeginAuthenticatorUseCase
{
    public interface IBeginAuthenticatorInteractor
    {
        Task StartPreSessionWithoutAuthInfo(AuthProcessConfig authProcessConfig);
    }
}
