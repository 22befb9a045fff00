/*
 * Shows the reboot confirmation screen. OnViewCreated fills in the localized text and wires the
 * restart button to Presenter.Reboot. The presenter answers through the IRebootPresenterOutput
 * methods, either with an error alert or with Close.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter;
using WorkSpacesClient.Droid.Menu;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.RebootWorkspace
{
    public class RebootFragment : BaseMenuFragment<IRebootPresenterInput>, IRebootPresenterOutput
    {
        public void ShowErrorWithRetry(String localizedMessage)
        {
        }

        public void ShowErrorWithoutRetry(String localizedMessage)
        {
            // The OK handler calls this fragment's Dismiss, not only the alert's, so confirming
            // the error also ends the reboot screen. Because the alert is cancelable, backing out
            // of it leaves the screen open.
            var alertDialog = new AlertDialog.Builder(Activity);
            alertDialog
                .SetMessage(localizedMessage)
                .SetCancelable(true)
                .SetPositiveButton(Common.Services.Localization.LocalizedStrings.OK_BUTTON,
                    (sender, args) => { Dismiss(); })
                .Create()
                .Show();
        }

        public void Close()
        {
            Dismiss();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.reboot_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The message and button labels come from LocalizedStrings, while the title below
            // comes from an Android string resource.
            var rebootButton = (Button) view.FindViewById(Resource.Id.reboot);
            ((TextView) view.FindViewById(Resource.Id.reboot_text)).Text =
                Common.Services.Localization.LocalizedStrings.REBOOT_DIALOG_MESSAGE;
            rebootButton.Text = Common.Services.Localization.LocalizedStrings.RESTART_BUTTON;
            // Each tap only forwards to Presenter.Reboot; the fragment keeps no state of its own
            // about the reboot.
            rebootButton.Click += delegate { Presenter.Reboot(); };

            Title = Resources.GetString(Resource.String.reboot_menu);
        }
    }
}
