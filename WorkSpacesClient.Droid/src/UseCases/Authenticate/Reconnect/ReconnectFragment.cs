/*
 * Android screen for reconnecting; all of its page behaviour comes from
 * BaseTransitionPageFragment, and it adds only the presenter output interface.
 */
using Android.OS;
using Android.Views;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Droid.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Droid.UseCases.Authenticate.Reconnect
{
    public class ReconnectFragment : BaseTransitionPageFragment<IReconnectPresenterInput>, IReconnectPresenterOutput
    {
    }
}
