/*
 * A list row that inflates its own layout and acts as a checkable item. A click marks it checked,
 * runs the callback its owner set, and refreshes its drawable state so checked-state drawables
 * update. Toggle and the Checked setter change only the flag, with no callback or refresh.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    public class ComputeTypeItem : LinearLayout, ICheckable, View.IOnClickListener
    {
        private readonly int[] CheckedStateSet = { Android.Resource.Attribute.StateChecked };

        public ComputeTypeItem(Context context) : base(context)
        {
            InitView(context);
        }

        public Action OnCheckedCallback { get; set; }

        public TextView NameView { get; private set; }

        public TextView InUseView { get; private set; }

        public TextView DescriptionView { get; private set; }

        private void InitView(Context context)
        {
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.ComputeTypeItem, this, true);
            // With attachToRoot true, the inflated root is this row, so the whole row receives the
            // click.
            view.SetOnClickListener(this);
            NameView = (TextView)FindViewById(Resource.Id.TypeName);
            InUseView = (TextView)FindViewById(Resource.Id.TypeInUse);
            DescriptionView = (TextView)FindViewById(Resource.Id.TypeDescription);
        }

        protected override int[] OnCreateDrawableState(int extraSpace)
        {
            // Asks for one extra slot so the checked state can be merged in.
            var drawableState = base.OnCreateDrawableState(extraSpace + 1);
            if (Checked)
            {
                MergeDrawableStates(drawableState, CheckedStateSet);
            }

            return drawableState;
        }

        public void Toggle()
        {
            Checked = !Checked;
        }

        public bool Checked { get; set; }

        public void OnClick(View v)
        {
            Checked = true;
            // OnCheckedCallback must be set before the first click.
            OnCheckedCallback();
            RefreshDrawableState();
        }
    }
}
