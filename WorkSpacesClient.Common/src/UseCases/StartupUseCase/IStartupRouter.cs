/*
 * Navigation targets reachable from startup. Most of them carry the startup configuration, the
 * Homerun connection takes a HomerunConfig instead, and triple streaming takes no argument.
 */
namespace WorkSpacesClient.Common.UseCases.StartupUseCase
{
    public interface IStartupRouter
    {
        void NavigateToRegisterUseCase(StartUpConfigDto dto);
        void NavigateToBeginPreSessionUseCase(StartUpConfigDto dto);
        void NavigateToBeginAuthenticatorUseCase(StartUpConfigDto dto);
        void NavigateToHighlanderHomerunConnection(HomerunConfig dto);
        void PerformStartupActions(StartUpConfigDto dto);
        void NavigateToHighlanderTripleStreaming();
    }
}
