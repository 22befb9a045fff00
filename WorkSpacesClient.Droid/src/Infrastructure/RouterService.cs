using Android;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.Fragment.App;
using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid.Infrastructure
{
    /// <summary>
    /// Used to navigate from one fragment to another
    /// </summary>
    public class RouterService
    {
        private MainActivity _activity;

        /// <summary>
        /// The presenter and fragment on screen now; each is disposed when the next navigation
        /// replaces it.
        /// </summary>
        PresenterBase _currentPresenterBase;
        IDisposable _currentFragment;

        /// <summary>
        /// Constructor takes a reference to the main activity
        /// </summary>
        /// <param name="activity">Main activity instance</param>
        public RouterService(MainActivity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// Creates an instance of the supplied fragment and supplied presenter and then shows it
        /// </summary>
        /// <typeparam name="TFragment">Fragment instance created</typeparam>
        /// <typeparam name="TPresenter">Presenter instance created</typeparam>
        /// <typeparam name="TPresenterInput">The interface the fragment implements</typeparam>
        /// <typeparam name="TPresenterOutput">The ineterface the presenter implements</typeparam>
        /// <param name="action">Optional action that is passed a reference to the created fragment and presenter</param>
        public void NavigateTo<TFragment, TPresenter, TPresenterInput, TPresenterOutput>(Action<TFragment, TPresenter> action = null)
            where TFragment : BaseFragment<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            // Keep the outgoing presenter so it can be disposed only after the new screen is
            // committed.
            var oldPresenterBase = _currentPresenterBase;

            // Presenters are resolved from the activity's bootstrap container.
            var presenter = _activity.Bootstrap.Resolve<TPresenter>();
            var fragment = Activator.CreateInstance<TFragment>();
            fragment.SetPresenter(presenter);
            presenter.SetInput(fragment);

            // Use to pass reference
            Log.Info($"Navigating to Use Case {presenter.GetType()}");
            // The current presenter is set before the caller's action runs.
            _currentPresenterBase = presenter;

            action?.Invoke(fragment, presenter);
            var transaction = _activity.SupportFragmentManager.BeginTransaction();

            // The enter and exit animations.
            transaction.SetCustomAnimations(Resource.Animation.slide_in, Resource.Animation.slide_in_left);
            // Replace puts the new fragment in the page container, tagged by its Java class name.
            transaction.Replace(Resource.Id.fragment_session, fragment, fragment.Class.Name);
            // Allowing state loss lets navigation still go through after the activity has saved
            // its state; in that case the change can be lost on restore.
            transaction.CommitAllowingStateLoss();

            // The old fragment is disposed only after the replacing transaction has been
            // committed.
            _currentFragment?.Dispose();

            _currentFragment = fragment;

            // The old presenter goes last, after the new pair is wired and the transaction
            // committed.
            oldPresenterBase?.Dispose();
        }
    }
}
