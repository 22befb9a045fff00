/*
 * Confirmation popup for a volume increase. The router hands the drive and the old and new sizes
 * to SetData, and OnViewCreated formats them into the heading and builds a bulleted explanation.
 * SetData therefore has to run before the view is created.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Droid.Menu;
using static WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase.IncreaseVolumeSizePresenter;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public class ConfirmationPageFragment : BaseMenuFragment<IConfirmationPagePresenterInput>, IConfirmationPagePresenterOutput
    {
        private DriveToIncrease _driveToIncrease;
        /// <summary>
        /// Sizes arrive as display strings and are shown as given.
        /// </summary>
        private string _oldVolumeSizeInGib;
        private string _newVolumeSizeInGib;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.CommonFragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            Title = GetString(Resource.String.IncreaseVolumeSize);
            var numberLabel = (TextView)view.FindViewById(Resource.Id.NumberLabel);
            // The format string takes three arguments in order: drive, old size, new size.
            numberLabel.Text = String.Format(GetString(Resource.String.ContinueWithIncreaseStask),
                _driveToIncrease.ToString(), _oldVolumeSizeInGib, _newVolumeSizeInGib);

            var visitWsLabel = (TextView)view.FindViewById(Resource.Id.VisitWsLabel);
            visitWsLabel.Text = GetString(Resource.String.VisitWebsite);

            var descriptionLabel = (TextView)view.FindViewById(Resource.Id.DescriptionLabel);
            // Joins the description and five notes into one text, each note on its own line after
            // a bullet.
            descriptionLabel.Text = GetString(Resource.String.Description)
                + "\n • " + GetString(Resource.String.AfterContinuing)
                + "\n • " + GetString(Resource.String.WhenStartingStation)
                + "\n • " + GetString(Resource.String.WhenIncreaseSizingUserVolume)
                + "\n • " + GetString(Resource.String.Always)
                + "\n • " + GetString(Resource.String.WithHighThroughputNetwork);
        }

        /// <summary>
        /// Only stores the values and redraws nothing, so calling it after the view exists has no
        /// visible effect.
        /// </summary>
        public void SetData(DriveToIncrease driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib)
        {
            _driveToIncrease = driveToIncrease;
            _oldVolumeSizeInGib = oldVolumeSizeInGib;
            _newVolumeSizeInGib = newVolumeSizeInGib;
        }
    }
}
