/*
 * A shell router whose register navigation throws NotImplementedException when it is called.
 */
using WorkSpacesClient.Common.UseCases.ShellUseCase;

namespace WorkSpacesClient.Gtk.UseCases.Shell
{
    public class ShellRouter : IShellRouter
    {
        public void NavigateToRegisterUseCase()
        {
            throw new System.NotImplementedException();
        }
    }
}
