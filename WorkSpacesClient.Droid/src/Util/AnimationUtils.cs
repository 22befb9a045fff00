/*
 * Builds the endless rotation used for loading icons; RestartAnimation acts only on a view that
 * already has an animation, replacing it with a fresh rotation.
 */
using Android.Views.Animations;

namespace WorkSpacesClient.Droid.Util
{
    public class AnimationUtils
    {
        public const int ANIMATION_DURATION = 100;
        public const int ALPHA_TRANSPARENT = 0;

        public static RotateAnimation GetRotateAnimation()
        {
            // Pivots on the view's own centre (0.5, 0.5) and turns from 160 to 520 degrees, one
            // full 360-degree turn per 1000 ms, repeating forever.
            RotateAnimation rotateAnim = new RotateAnimation(160f, 520f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            rotateAnim.Interpolator = new AccelerateDecelerateInterpolator();
            rotateAnim.Duration = 1000;
            rotateAnim.RepeatCount = Animation.Infinite;

            return rotateAnim;
        }

        public static void RestartAnimation(Android.Widget.ImageView imageView)
        {
            Animation loadingAnim = imageView.Animation;

            if (loadingAnim != null)
            {
                imageView.ClearAnimation();
                imageView.StartAnimation(GetRotateAnimation());
            }
        }
    }
}
