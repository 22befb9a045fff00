using Android.Content;
using Android.OS;
using Android.Runtime;
using Autofac;
using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Droid.Menu;

namespace WorkSpacesClient.Droid.Infrastructure
{
    /// <summary>
    /// Shows popups
    /// </summary>
    public class PopupService
    {
        private readonly MainActivity _activity;
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// One instance serves one activity; every popup is attached to that activity's fragment
        /// manager.
        /// </summary>
        public PopupService(MainActivity activity, ILifetimeScope lifetimeScope)
        {
            _activity = activity;
            _lifetimeScope = lifetimeScope;
        }

        /// <summary>
        /// Shows the popup bu created an instance of the supplied TViewFragment and the supplied presenter TPresenter 
        /// </summary>
        /// <typeparam name="TViewFragment">Fragment instance created</typeparam>
        /// <typeparam name="TPresenter">Presenter instance created</typeparam>
        /// <typeparam name="TPresenterInput">The interface the TViewFragment implements</typeparam>
        /// <typeparam name="TPresenterOutput">The ineterface the TPresenter implements</typeparam>
        /// <param name="action">Optional action that is passed a reference to the created fragment and presenter</param>
        public void ShowPopup<TViewFragment, TPresenter, TPresenterInput, TPresenterOutput>(Action<TViewFragment, TPresenter> action = null)
            where TViewFragment : BaseMenuFragment<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            // The presenter comes from the injected lifetime scope, so its dependencies are wired
            // by Autofac.
            var presenter = _lifetimeScope.Resolve<TPresenter>();
            var viewFragment = Activator.CreateInstance<TViewFragment>();
            // The view and presenter are linked both ways before the caller's action runs, so that
            // action sees a fully wired pair.
            viewFragment.SetPresenter(presenter);
            presenter.SetInput(viewFragment);

            // Use to pass reference
            action?.Invoke(viewFragment, presenter);

            // show the dialog
            viewFragment.Show(_activity.SupportFragmentManager, viewFragment.GetType().Name);
        }
    }
}
