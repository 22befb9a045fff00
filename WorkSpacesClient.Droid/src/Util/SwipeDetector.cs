/*
 * Turns touches on a view into four swipe callbacks. Registered as the view's touch listener, it
 * feeds every event to a gesture detector whose private listener classifies each fling by its
 * dominant axis and calls back into the owning SwipeDetector. Subclasses override only the
 * directions they need; the rest do nothing.
 */
using Android.Views;
using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid.Util
{
    public abstract class SwipeDetector : Java.Lang.Object, View.IOnTouchListener
    {
        private readonly AndroidX.Core.View.GestureDetectorCompat _gestureDetector;

        protected SwipeDetector(Android.Content.Context context) : base()
        {
            _gestureDetector = new AndroidX.Core.View.GestureDetectorCompat(context, new SwipeGestureListener(this));
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // The detector's return value tells the view whether the touch was consumed.
            return _gestureDetector.OnTouchEvent(e);
        }

        public virtual void OnSwipeRight() { }
        public virtual void OnSwipeLeft() { }
        public virtual void OnSwipeTop() { }
        public virtual void OnSwipeBottom() { }

        private class SwipeGestureListener : Android.Views.GestureDetector.SimpleOnGestureListener
        {
            /// <summary>
            /// Distances are in pixels and velocities in pixels per second, and both must be
            /// strictly above 100.
            /// </summary>
            private const int SwipeThreshold = 100;
            private const int SwipeVelocityThreshold = 100;
            private SwipeDetector _swipeDetector = null;

            public SwipeGestureListener(SwipeDetector swipeDetector)
            {
                _swipeDetector = swipeDetector;
            }

            /// <summary>
            /// Claiming every down event makes OnTouch return true for it, so the view keeps
            /// delivering the rest of the gesture; without that no fling would ever be seen.
            /// </summary>
            public override bool OnDown(MotionEvent e)
            {
                return true;
            }

            public override bool OnFling(MotionEvent startEvent, MotionEvent endEvent, float velocityX, float velocityY)
            {
                bool result = false;
                try
                {
                    var distanceY = endEvent.GetY() - startEvent.GetY();
                    var distanceX = endEvent.GetX() - startEvent.GetX();
                    // Example: a move from (0,0) to (150,40) with velocityX 800 is horizontal,
                    // passes both thresholds and, with positive distanceX, calls OnSwipeRight.
                    // Equal distances fall to the vertical branch.
                    if (Math.Abs(distanceX) > Math.Abs(distanceY))
                    {
                        if (Math.Abs(distanceX) > SwipeThreshold && Math.Abs(velocityX) > SwipeVelocityThreshold)
                        {
                            if (distanceX > 0)
                                _swipeDetector.OnSwipeRight();
                            else
                                _swipeDetector.OnSwipeLeft();
                            result = true;
                        }
                    }
                    else
                    {
                        if (Math.Abs(distanceY) > SwipeThreshold && Math.Abs(velocityY) > SwipeVelocityThreshold)
                        {
                            // Screen Y grows downward, so a positive distanceY is a swipe toward
                            // the bottom.
                            if (distanceY > 0)
                                _swipeDetector.OnSwipeBottom();
                            else
                                _swipeDetector.OnSwipeTop();
                            result = true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    Log.Error("Failure while detecting gesture", exception);
                }
                return result;
            }
        }
    }
}
