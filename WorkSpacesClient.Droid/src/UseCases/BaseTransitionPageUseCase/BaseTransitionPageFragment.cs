/*
 * Shows a transition page with a title and a spinning status icon, and is the output side that the
 * presenter of type T drives through SetTitle. OnCreateView inflates the layout, keeps both views
 * and starts the endless rotation; OnActivityCreated hides the soft keyboard, and
 * OnConfigurationChanged swaps in a fresh rotation.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Droid.Util;
using Android.Content.Res;
using Android.Graphics;
using Android.Views.InputMethods;
using WorkSpacesClient.Droid.Infrastructure;

namespace WorkSpacesClient.Droid.UseCases.BaseTransitionPageUseCase
{
    public class BaseTransitionPageFragment<T> : BaseFragment<T>, IBaseTransitionPresenterOutput where T : class, IBaseTransitionPresenterInput
    {
        private TextView TitleView;
        private ImageView StatusIcon;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_base_transition,
                                                   container, false);

            TitleView = view.FindViewById<TextView>(Resource.Id.title_text);
            StatusIcon = view.FindViewById<ImageView>(Resource.Id.status_icon);

            StatusIcon.SetLayerType(LayerType.Software, null);

            Animation animation = StatusIcon.Animation;

            // The rotation starts only when the icon has no animation attached, so an existing one
            // is never replaced here.
            if (animation == null)
            {
                StatusIcon.StartAnimation(AnimationUtils.GetRotateAnimation());
            }

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // This runs here rather than in OnCreateView because the fragment's View, whose window
            // token is used, is only set after OnCreateView returns.
            InputMethodManager imm = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(View.WindowToken, 0);
        }

        /// <summary>
        /// TitleView is assigned in OnCreateView, so a call before the view exists fails with a
        /// null reference.
        /// </summary>
        public void SetTitle(string title)
        {
            TitleView.Text = title;
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            AnimationUtils.RestartAnimation(StatusIcon);
        }
    }
}
