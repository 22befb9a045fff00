/*
 * Lists the compute types a workspace can switch to as checkable rows and sends the chosen one to
 * the presenter. SetComputeTypeList rebuilds the rows and marks the type in use. Clicking a row
 * records its index, unchecks the others, and enables Update only for a type other than the
 * current one. Update then passes that entry's full type string to the presenter.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.Menu;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    public class ChangeComputeTypeFragment : BaseMenuFragment<IChangeComputeTypePresenterInput>,
        IChangeComputeTypePresenterOutput
    {
        private Button UpdateButton;
        private TextView CurrentComputeType;
        private LinearLayout TypeContainer;
        private List<ComputeTypeOption> ComputeTypeList;
        /// <summary>
        /// Stays -1 until a row is clicked; pre-checking the in-use row doesn't change it.
        /// </summary>
        private int SelectedIndex = -1;

        public void CloseDialog()
        {
            Dismiss();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.ChangeComputeTypeFragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            Title = Resources.GetString(Resource.String.Change_Compute_Type);

            TypeContainer = (LinearLayout)view.FindViewById(Resource.Id.TypeContainer);

            UpdateButton = (Button)view.FindViewById(Resource.Id.UpdateButton);
            UpdateButton.Enabled = false;
            UpdateButton.Click += (sender, arg) => OnUpdateClicked();
            CurrentComputeType = (TextView)View.FindViewById(Resource.Id.CurrentComputeType);
        }

        private void OnUpdateClicked() {
            // Reachable only through the button, which only a row's click callback enables, after
            // that callback has set SelectedIndex.
            var selectedFullType = ComputeTypeList[SelectedIndex].ComputeTypeFullString;

            Presenter.ChangeComputeType(selectedFullType);
        }

        public void SetComputeTypeList(List<string> computeTypeList, string currentComputeType)
        {
            // Clearing first keeps child positions equal to list indices, which the click callback
            // relies on.
            TypeContainer.RemoveAllViews();
            CurrentComputeType.Text = currentComputeType;
            // An option counts as in use when its short form equals currentComputeType, so the
            // current type is compared in short form.
            ComputeTypeList = computeTypeList.ConvertAll(item => new ComputeTypeOption(
                item,
                Presenter.GetShortComputeType(item),
                Presenter.GetComputeTypeDescription(item),
                Presenter.GetShortComputeType(item) == currentComputeType)
            );

            for (int i = 0; i < ComputeTypeList.Count; i += 1)
            {
                // A copy per iteration, because lambdas capture the for variable itself; without
                // it, every callback would see the final count.
                var index = i;

                var option = ComputeTypeList[i];


                var computeTypeItem = new ComputeTypeItem(Context) {
                    NameView = { Text = option.Display}
                };
                computeTypeItem.InUseView.Visibility = option.IsInUse ? ViewStates.Visible : ViewStates.Gone;
                    computeTypeItem.DescriptionView.Text = option.Description;
                computeTypeItem.OnCheckedCallback = () =>
                {
                    // Picking the type already in use leaves Update disabled, since there is
                    // nothing to change.
                    UpdateButton.Enabled = !ComputeTypeList[index].IsInUse;

                    SelectedIndex = index;

                    // Unchecks every other row so at most one stays checked, like a radio group.
                    for (var j = 0; j < TypeContainer.ChildCount; j++)
                    {
                        if (index != j)
                        {
                            var item = (ComputeTypeItem)TypeContainer.GetChildAt(j);
                            if (item.Checked)
                            {
                                item.Checked = false;
                                item.RefreshDrawableState();
                            }

                        }
                    }
                };
                TypeContainer.AddView(computeTypeItem);
                // Pre-checks the in-use row by setting the property, which doesn't run the
                // callback, so Update stays disabled.
                computeTypeItem.Checked = option.IsInUse;
            }

        }
        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            DialogService.ShowDialog(Context,
                LocalizedStrings.CONFIRMATION_DIALOG_TITLE,
                localizedMessage,
                LocalizedStrings.OK_BUTTON,
                Resource.Drawable.exclamation);
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
        }
    }
}
