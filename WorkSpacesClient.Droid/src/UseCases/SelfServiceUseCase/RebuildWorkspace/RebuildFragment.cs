/*
 * Shows the rebuild warning screen. Five paragraph views and the rebuild button get their text
 * from LocalizedStrings, and the button forwards taps to Presenter.Rebuild. The presenter reports
 * back through IRebuildPresenterOutput, either with an error alert or by calling CloseDialog. It
 * follows the same pattern as the reboot screen, with CloseDialog in place of Close.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter;
using WorkSpacesClient.Droid.Menu;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.RebuildWorkspace
{
    public class RebuildFragment : BaseMenuFragment<IRebuildPresenterInput>, IRebuildPresenterOutput
    {
        public void ShowErrorWithRetry(String localizedMessage)
        {
        }

        public void ShowErrorWithoutRetry(String localizedMessage)
        {
            // Pressing OK calls this fragment's Dismiss, so the rebuild screen ends along with the
            // alert. Cancelling the cancelable alert instead leaves the screen in place.
            var alertDialog = new AlertDialog.Builder(Activity);
            alertDialog
                .SetMessage(localizedMessage)
                .SetCancelable(true)
                .SetPositiveButton(Common.Services.Localization.LocalizedStrings.OK_BUTTON,
                    (sender, args) => { Dismiss(); })
                .Create()
                .Show();
        }

        public void CloseDialog()
        {
            Dismiss();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.rebuild_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            ((TextView) view.FindViewById(Resource.Id.paragraph1)).Text =
                Common.Services.Localization.LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_1;
            ((TextView) view.FindViewById(Resource.Id.paragraph2)).Text =
                Common.Services.Localization.LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_2;
            ((TextView) view.FindViewById(Resource.Id.paragraph3)).Text =
                Common.Services.Localization.LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_3;
            ((TextView) view.FindViewById(Resource.Id.paragraph4)).Text =
                Common.Services.Localization.LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_4;
            ((TextView) view.FindViewById(Resource.Id.paragraph5)).Text =
                Common.Services.Localization.LocalizedStrings.REBUILD_DIALOG_PARAGRAPH_5;

            // The views paragraph1 to paragraph5 and rebuild must all exist in rebuild_fragment,
            // because each lookup is cast and used without a null check.
            var rebuildButton = (Button) view.FindViewById(Resource.Id.rebuild);
            rebuildButton.Text = Common.Services.Localization.LocalizedStrings.REBUILD_BUTTON;
            // The button only forwards to the presenter. Whether the rebuild ends in an error
            // alert or in CloseDialog is decided there.
            rebuildButton.Click += delegate { Presenter.Rebuild(); };

            Title = Resources.GetString(Resource.String.rebuild_menu);
        }
    }
}
