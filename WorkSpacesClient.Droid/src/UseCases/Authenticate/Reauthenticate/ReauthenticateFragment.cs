/*
 * Android screen for reauthentication; all of its page behaviour comes from
 * BaseTransitionPageFragment, and it adds only the presenter output interface.
 */
using Android.OS;
using Android.Views;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Droid.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Droid.UseCases.Authenticate.Reauthenticate
{
	public class ReauthenticateFragment : BaseTransitionPageFragment<IReauthenticatePresenterInput>, IReauthenticatePresenterOutput
	{
	}
}
