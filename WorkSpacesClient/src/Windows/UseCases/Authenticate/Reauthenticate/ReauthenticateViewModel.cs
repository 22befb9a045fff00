/*
 * View model for the reauthentication page; it adds nothing to BaseTransitionPageViewModel beyond
 * binding it to the reauthenticate presenter input and output interfaces.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate
{
    public class ReauthenticateViewModel : BaseTransitionPageViewModel<IReauthenticatePresenterInput>, IReauthenticatePresenterOutput
    {
        public ReauthenticateViewModel() : base() { }
    }
}
