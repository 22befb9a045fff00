/*
 * Opens a DrawerLayout when a mouse hovers at the left edge. A hover move within 10 pixels of x =
 * 0 starts two one-shot timers: after 500 ms one simulates a touch down on the drawer, and after
 * 1000 ms the other simulates the matching up and opens the start drawer. Any hover move further
 * right closes the drawers and cancels both timers. System.Timers callbacks run on a thread-pool
 * thread, so their work is posted to the main looper before it touches views.
 */
using Android.OS;
using Android.Views;
using AndroidX.DrawerLayout.Widget;
using System;
using System.Timers;

namespace WorkSpacesClient.Droid.Menu.Gesture
{
    public class MouseRevealDetector
    {
        /// <summary>
        /// Bound to the main looper so the timer callbacks can post UI work.
        /// </summary>
        private readonly Handler mUiThreadHandler = new Handler(Looper.MainLooper);

        private DrawerLayout mDrawerLayout;
        private Timer mRevealTimer;
        private Timer mPullTimer;
        /// <summary>
        /// Set while timers are scheduled so repeated edge hovers start no new ones; only a hover
        /// away from the edge clears it, even after both timers have fired.
        /// </summary>
        private bool mTimerScheduled;

        #region Initialization
        public MouseRevealDetector(DrawerLayout drawerLayout)
        {
            mDrawerLayout = drawerLayout;

            mRevealTimer = null;
            mPullTimer = null;
            mTimerScheduled = false;
        }
        #endregion

        #region Public
        public void ProcessEvent(MotionEvent motionEvent)
        {
            // Only mouse hover moves matter; touches and other actions are ignored.
            if (!motionEvent.IsFromSource(InputSourceType.Mouse))
            {
                return;
            }

            if (motionEvent.Action != MotionEventActions.HoverMove)
            {
                return;
            }

            if (motionEvent.GetX() <= 10f)
            {
                if (mTimerScheduled == false)
                {
                    // Touch Down Trigger
                    mTimerScheduled = true;

                    // Both timers capture this first edge event, so the simulated touches use its
                    // position.
                    mRevealTimer = new Timer(500);
                    mRevealTimer.Elapsed += (System.Object a, ElapsedEventArgs b) =>
                    {
                        mUiThreadHandler.Post(() => simulateTouch(motionEvent, MotionEventActions.Down));
                    };
                    // With AutoReset false, each timer fires only once.
                    mRevealTimer.AutoReset = false;
                    mRevealTimer.Start();

                    mPullTimer = new Timer(1000);
                    mPullTimer.Elapsed += (System.Object a, ElapsedEventArgs b) =>
                    {
                        mUiThreadHandler.Post(() =>
                        {
                            // Touch up and open the drawer.
                            simulateTouch(motionEvent, MotionEventActions.Up);
                            openDrawer();
                        });
                    };
                    mPullTimer.AutoReset = false;
                    mPullTimer.Start();
                }
            }
            else
            {
                closeDrawer();

                // Stopping and dropping both timers lets the next edge hover schedule new ones.
                if (mRevealTimer != null)
                {
                    mRevealTimer.Stop();
                    mRevealTimer = null;
                }

                if (mPullTimer != null)
                {
                    mPullTimer.Stop();
                    mPullTimer = null;
                }

                mTimerScheduled = false;
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Builds a single-pointer event at the captured position, with down and event time both
        /// set to now. It passes the event to the drawer's own touch handling and then recycles it.
        /// </summary>
        private void simulateTouch(MotionEvent motionEvent, MotionEventActions action)
        {
            var x = motionEvent.GetX();
            var y = motionEvent.GetY();
            int metaState = 0;
            var downTime = SystemClock.UptimeMillis();
            var eventTime = SystemClock.UptimeMillis();

            MotionEvent simulatedEvent = MotionEvent.Obtain(
                    downTime,
                    eventTime,
                    action,
                    x,
                    y,
                    (MetaKeyStates)metaState);

            mDrawerLayout.OnTouchEvent(simulatedEvent);
            simulatedEvent.Recycle();
        }

        private void openDrawer()
        {
            // Start gravity opens the drawer on the start edge, which in left-to-right layouts is
            // the left edge that triggers the reveal.
            mDrawerLayout.OpenDrawer((int)GravityFlags.Start);
        }

        private void closeDrawer()
        {
            mDrawerLayout.CloseDrawers();
        }
        #endregion
    }
}
