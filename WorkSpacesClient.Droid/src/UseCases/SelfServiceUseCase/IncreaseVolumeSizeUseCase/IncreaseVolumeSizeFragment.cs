/*
 * Screen for enlarging a workspace's storage. The presenter fills in the current root and user
 * volume sizes, and then either the proposed new size or, at the limit, a maximum-size message
 * that hides the proposal and disables the button. The increase button only asks the presenter to
 * proceed. Errors without retry show a dialog, the retry variant only writes a log entry, and
 * CloseDialog dismisses the screen.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.Menu;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public class IncreaseVolumeSizeFragment : BaseMenuFragment<IIncreaseVolumeSizePresenterInput>, IIncreaseVolumeSizePresenterOutput
    {
        private Button _increaseButton;
        private TextView _messageLabel;
        private TextView _newVolumeLabel;
        private TextView _rootVolumeSizeLabel;
        private TextView _userVolumeSizeLabel;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.IncreaseVolumeSizePage);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            Title = GetString(Resource.String.IncreaseVolumeSize);
            _increaseButton = (Button)view.FindViewById(Resource.Id.increaseVolumeButton);
            // Only forwards the tap; the presenter decides what happens next.
            _increaseButton.Click += (sender, args) =>
            {
                Presenter.IncreaseVolumeSize();
            };
            _messageLabel = (TextView)view.FindViewById(Resource.Id.messageLabel);
            _newVolumeLabel = (TextView)view.FindViewById(Resource.Id.newVolumeSizeLabel);
            _rootVolumeSizeLabel = (TextView)view.FindViewById(Resource.Id.currentRootVolumeSizeLabel);
            _userVolumeSizeLabel = (TextView)view.FindViewById(Resource.Id.currentUserVolumeSizeLabel);
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
            // Only logs, so the user sees nothing for this case.
            Log.Error("Error with retry while increasing disk size");
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            DialogService.ShowDialog(Context,
                GetString(Resource.String.IncreaseVolumeSize),
                localizedMessage,
                GetString(Resource.String.OK_Button),
                Resource.Drawable.exclamation);
        }

        public void SetCurrentVolumeSizes(string currentRootVolumeSize, string currentUserVolumeSize)
        {
            // Each size string goes into its localized format string unchanged.
            _rootVolumeSizeLabel.Text = String.Format(GetString(Resource.String.CurrentRootVolumeSize), currentRootVolumeSize);
            _userVolumeSizeLabel.Text = String.Format(GetString(Resource.String.CurrentUserVolumeSize), currentUserVolumeSize);
        }

        public void SetNewVolumeSize(string driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib)
        {
            // Format arguments are drive, old size and new size, in that order; the message is set
            // at the same time so both change together.
            _newVolumeLabel.Text = String.Format(GetString(Resource.String.NewVolumeSize), driveToIncrease, oldVolumeSizeInGib, newVolumeSizeInGib);
            _messageLabel.Text = GetString(Resource.String.BelowIsANewVolumeSize);
        }

        public void CloseDialog()
        {
            Dismiss();
        }

        public void SetMaximumUserVolumeSizeUi()
        {
            // At the maximum, the proposal line is hidden and the button disabled, so there is
            // nothing left to submit.
            _newVolumeLabel.Visibility = ViewStates.Gone;
            _messageLabel.Text = GetString(Resource.String.MaximumUserVolumeSize);
            _increaseButton.Enabled = false;
        }
    }
}
