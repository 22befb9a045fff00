/*
 * Binds a menu fragment to a presenter given through SetPresenter, and starts that presenter's use
 * case each time the fragment resumes.
 */
using System;
using Android.OS;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid.Menu
{
	public class BaseMenuFragment<TPresenterInput> : MenuFragmentWithoutPresenter where TPresenterInput : IPresenterInputBase
	{
		protected TPresenterInput Presenter;

		public void SetPresenter(TPresenterInput input)
		{
			Presenter = input;
		}

		public override async void OnResume()
		{
			base.OnResume();
			try
			{
				// SetPresenter must have run before the first resume, because Presenter is
				// dereferenced here without a null check.
				await Presenter.BeginUseCase().ConfigureAwait(true);
			}
			catch (Exception ex)
			{
				Log.Error($"Fatal Error caught in {GetType()} - BeginUseCase of Presenter {GetType()} . {ex}");
				throw;
			}
		}
	}
}
