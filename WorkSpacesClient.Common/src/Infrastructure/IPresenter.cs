using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Entry point for a use case; the presenter starts work by awaiting BeginUseCase.
    /// </summary>
    public interface IPresenterInputBase
    {
        Task BeginUseCase();
    }

    /// <summary>
    /// Marks a presenter output (the view side); the presenter disposes it when it is itself disposed.
    /// </summary>
    public interface IPresenterOutputBase : System.IDisposable
    {
    }

    /// <summary>
    /// The two methods differ only in whether the user is offered a retry.
    /// </summary>
    public interface IUiPresenterOutputBase
    {
        void ShowErrorWithRetry(string localizedMessage);
        void ShowErrorWithoutRetry(string localizedMessage);
    }
}
