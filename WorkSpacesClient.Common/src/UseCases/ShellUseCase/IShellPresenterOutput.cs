using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.ShellUseCase
{
    /// <summary>
    /// Presenter output for the shell.
    /// </summary>
    public interface IShellPresenterOutput : IPresenterOutputBase
    {
    }
}
