/*
 * Shell use-case interactor with no state, dependencies or behaviour.
 */
namespace WorkSpacesClient.Common.UseCases.ShellUseCase;

public class ShellInteractor
{
    public ShellInteractor()
    {
    }
}
