/*
 * Declares the shell's single route, which goes to registration.
 */
namespace WorkSpacesClient.Common.UseCases.ShellUseCase
{
    public interface IShellRouter
    {
        void NavigateToRegisterUseCase();
    }
}
