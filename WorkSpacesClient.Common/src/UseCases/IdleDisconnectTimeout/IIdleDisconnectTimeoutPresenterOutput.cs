using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.IdleDisconnectTimeout
{
    /// <summary>
    /// Presenter output for the idle-disconnect notice.
    /// </summary>
    public interface IIdleDisconnectTimeoutPresenterOutput : IPresenterOutputBase
    {
    }
}
