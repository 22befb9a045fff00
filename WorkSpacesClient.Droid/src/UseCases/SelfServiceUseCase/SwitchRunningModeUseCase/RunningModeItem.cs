/*
 * A custom radio row for the running-mode list. It inflates its own layout and keeps its Checked
 * property in step with the inner radio button. It adds the checked state to its drawable state so
 * the background can reflect it, and it reports each check to its owner through OnCheckedCallback.
 * A tap anywhere on the row checks the radio button, which then drives the rest.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class RunningModeItem : LinearLayout, ICheckable, View.IOnClickListener
    {
        /// <summary>
        /// Holds one extra state entry, so OnCreateDrawableState reserves exactly one more slot for
        /// it.
        /// </summary>
        readonly int[] CheckedStateSet = { Android.Resource.Attribute.StateChecked };

        public RunningModeItem(Context context) :base(context)
        {
            InitView(context);
        }
        public RunningModeItem(Context context, IAttributeSet attrs) :base(context, attrs)
        {
            InitView(context);
        }
        public RunningModeItem(Context context, IAttributeSet attrs, int defStyleAttr) :base(context, attrs, defStyleAttr)
        {
            InitView(context);
        }
        public RunningModeItem(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitView(context);
        }

        public Action<RunningModeItem> OnCheckedCallback { get; set; }
        public RadioButton RadioButtonView { get; private set; }
        public TextView NameView { get; private set; }
        public TextView InUseView { get; private set; }
        public TextView DescriptionView { get; private set; }


        private void InitView(Context context)
        {
            // With attachToRoot true the content is added to this row and the call returns the row
            // itself, so the click listener covers the whole item.
            var view = LayoutInflater.From(context)?.Inflate(Resource.Layout.running_mode_item, this, true);
            view.SetOnClickListener(this);

            RadioButtonView = (RadioButton) this.FindViewById(Resource.Id.radio_button);
            NameView = (TextView) FindViewById(Resource.Id.running_mode_name);
            InUseView = (TextView) FindViewById(Resource.Id.in_use);
            DescriptionView = (TextView) FindViewById(Resource.Id.description);


            // Unchecking also passes through here: it clears Checked without a callback.
            // OnCheckedCallback must be assigned before the radio button is first checked, since
            // it is invoked without a null check.
            RadioButtonView.CheckedChange += (sender, args) =>
            {
                Checked = RadioButtonView.Checked;
                if (Checked)
                    OnCheckedCallback(this);
                RefreshDrawableState();
            };
        }

        protected override int[] OnCreateDrawableState(int extraSpace)
        {
            int[] drawableState = base.OnCreateDrawableState(extraSpace + 1);
            if (Checked)
                MergeDrawableStates(drawableState, CheckedStateSet);
            return drawableState;
        }


        public void Toggle()
        {
            Checked = !Checked;
        }

        public bool Checked { get; set; }

        /// <summary>
        /// A tap on an already checked row does nothing; otherwise checking the radio button fires
        /// the handler set up in InitView.
        /// </summary>
        public void OnClick(View v)
        {
            if (Checked) return;
            RadioButtonView.Checked = true;
        }
    }
}
