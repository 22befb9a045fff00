/*
 * View model for the reconnect page; it adds nothing to BaseTransitionPageViewModel but the
 * reconnect presenter input type and the output interface.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.Reconnect
{
    public class ReconnectViewModel : BaseTransitionPageViewModel<IReconnectPresenterInput>, IReconnectPresenterOutput
    {
        public ReconnectViewModel() : base() { }
    }
}
