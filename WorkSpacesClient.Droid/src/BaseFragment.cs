/*
 * Base for fragments that hold a typed presenter. It starts the presenter's use case on the first
 * resume only and drops the presenter reference in Dispose.
 */
using System;
using AndroidX.Fragment.App;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Droid
{
    /// <summary>
    /// Base fragment with typed Presenter registry
    /// </summary>
    public class BaseFragment<TPresenterInput> : Fragment, IDisposable where TPresenterInput : IPresenterInputBase
    {
        /// <summary>
        /// OnResume dereferences this, so SetPresenter must run before the fragment first resumes.
        /// </summary>
        protected TPresenterInput Presenter;
        /// <summary>
        /// The use case needs to be executed only once.
        /// </summary>
        private bool _beginUseCaseExecuted;

        public void SetPresenter(TPresenterInput input)
        {
            Presenter = input;
        }
        
        public override async void OnResume()
        {
            base.OnResume();

            try
            {
                if (!_beginUseCaseExecuted)
                {
                    // The flag is set before awaiting, so later resumes never start the use case
                    // again, even when this run fails.
                    _beginUseCaseExecuted = true;
                    await Presenter.BeginUseCase().ConfigureAwait(true);
                }
            }
            catch (Exception e)
            {
                WorkSpacesClient.Common.Infrastructure.Diagnostics.Log.Error($"Fatal Error caught in {GetType()} - BeginUseCase of Presenter {GetType()} . {e}");
                // In an async void method the rethrown exception reaches no caller and is raised
                // on the captured UI context.
                throw;
            }
        }
        
        public new virtual void Dispose()
        {
            Presenter = default(TPresenterInput);
        }
    }
}
