using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.IdleDisconnectTimeout
{
    /// <summary>
    /// Presenter input for the idle-disconnect notice.
    /// </summary>
    public interface IIdleDisconnectTimeoutPresenterInput : IPresenterInputBase
    {
    }
}
