/*
 * Turns raw Android touch and mouse MotionEvents into session gestures reported through a
 * GestureListener. These cover single-finger tap and drag, two-finger scale/pan or double-drag
 * scrolling, two- and three-finger taps and their doubles, and trackpad scrolling. onTouchEvent
 * sends each action to a process method, which updates shared member state. Most callbacks fire
 * later from Handler.PostDelayed callbacks that check that state again, so a gesture is reported
 * only if nothing cleared it in between. A null mPendingSingleTouchMotionEvent means no
 * single-touch gesture is pending, and a null mInitialMultiTouchMotionEvent means no two-finger
 * gesture is.
 */
using System;

using Android.OS;
using Android.Views;

using Java.Lang;

namespace WorkSpacesClient.Droid.InSession.Gesture
{
    public class InSessionGestureDetector
    {
        #region Constants
        /// <summary>
        /// All timespans are in milliseconds; they are compared with MotionEvent DownTime/EventTime
        /// values and passed to Handler.PostDelayed.
        /// </summary>
        private static readonly long SINGLE_TAP_TIMESPAN = 20;
        private static readonly long SINGLE_DOUBLE_TAP_TIMESPAN = 300;
        private static readonly long MINIMUM_MOVE_TIMESPAN = 100;
        private static readonly long DOUBLE_TAP_TIMESPAN = 150;
        private static readonly long DOUBLE_DOUBLE_TAP_TIMESPAN = 300;
        private static readonly long DOUBLE_TRIPLE_TAP_TIMESPAN = 300;
        /// <summary>
        /// Percent threshold: when the spread at the second finger's down differs from the average
        /// spread of the early moves by more than this, the two-finger gesture is SCALEPAN;
        /// otherwise it is DOUBLEDRAG.
        /// </summary>
        private static readonly int SCROLL_PAN_MAX_SPREAD_PERCENT_VARIANCE = 5;

        private static readonly int SINGLE = 1;
        private static readonly int DOUBLE = 2;
        private static readonly int TRIPLE = 3;

        /// <summary>
        /// Starts as UNDETERMINED, is decided once per two-finger gesture by
        /// determineMultiTouchGestureType, and goes back to UNDETERMINED in
        /// clearMultiTouchGestureState.
        /// </summary>
        enum MultiTouchGestureType
        {
            UNDETERMINED,
            SCALEPAN,
            DOUBLEDRAG
        };
        #endregion
        #region Member Data
        private MotionEvent mInitialMultiTouchMotionEvent;

        private float mInitialPointerSpread;
        /// <summary>
        /// Set when the second finger goes down and moved forward on each quick two- or
        /// three-finger lift, so the next tap is timed from the previous one.
        /// </summary>
        private long mInitialPointerDownEventTime;
        /// <summary>
        /// Spread sum and count of the moves seen within DOUBLE_TAP_TIMESPAN of the second finger's
        /// down; their average decides the gesture type.
        /// </summary>
        private float mInitialActionMoveEventsPointerSpreadSum;
        private int mInitialActionMoveEventsCount;

        private MultiTouchGestureType mMultiTouchGestureType = MultiTouchGestureType.UNDETERMINED;

        /// <summary>
        /// Copy taken at the last quick two-finger lift; the count tells the delayed action how
        /// many such taps fell within the window.
        /// </summary>
        private MotionEvent mLastDoubleTapMotionEvent;
        private int mPendingDoubleTapCount;

        private MotionEvent mLastTripleTapMotionEvent;
        private int mPendingTripleTapCount;

        private MotionEvent mPendingSingleTouchMotionEvent;

        /// <summary>
        /// Scratch buffers reused by the calculation helpers so no object is allocated per call;
        /// calculateAveragePointerCoords still returns a new object.
        /// </summary>
        private MotionEvent.PointerCoords mCoords1 = new MotionEvent.PointerCoords();
        private MotionEvent.PointerCoords mCoords2 = new MotionEvent.PointerCoords();

        /// <summary>
        /// Base Y for wheel deltas; 0 means no base yet, so the first trackpad-scroll move only
        /// records its position. processUpMotionEvent resets it to 0.
        /// </summary>
        private float mPreviousDoubleDragYPosition = 0;

        GestureListener mGestureListener;

        /// <summary>
        /// Tracks a run of single-finger downs within SINGLE_DOUBLE_TAP_TIMESPAN: the time of the
        /// run's first down, how many downs the run has, and a copy of its first down.
        /// </summary>
        private long mFirstSingleDoubleTapEventTime;
        private long mSingleDoubleTapDownCount;
        private MotionEvent mSingleDoubleTapDownOriginalEvent;
        #endregion
        #region Initialization
        public InSessionGestureDetector(GestureListener listener)
        {
            mGestureListener = listener;
        }
        #endregion

        #region Public
        public void onTouchEvent(MotionEvent motionEvent)
        {
            // Cancel and Outside change no state; whatever is pending stays until the next Down or
            // a delayed action clears it.
            switch (motionEvent.ActionMasked)
            {
                case MotionEventActions.Down:
                    processDownMotionEvent(motionEvent);
                    break;

                case MotionEventActions.PointerDown:
                    processPointerDownMotionEvent(motionEvent);
                    break;

                case MotionEventActions.Move:
                    processMoveMotionEvent(motionEvent);
                    break;

                case MotionEventActions.PointerUp:
                    processPointerUpMotionEvent(motionEvent);
                    break;

                case MotionEventActions.Up:
                    processUpMotionEvent(motionEvent);
                    break;

                case MotionEventActions.Cancel:
                case MotionEventActions.Outside:
                    break;
            }
        }
        #endregion

        #region Process Touch Events
        private void processDownMotionEvent(MotionEvent motionEvent)
        {
            // A mouse event with no buttons pressed counts as trackpad scrolling, which is handled
            // only on Move.
            if (isTouchPadScroll(motionEvent))
            {
                return;
            }

            if (motionEvent.PointerCount == SINGLE)
            {
                // A new first finger drops any pending single- or two-finger gesture before this
                // one is recorded.
                clearSingleTouchGestureState();
                clearMultiTouchGestureState();

                startSingleTouchGesture(motionEvent);
                // Example: downs at 1000 and 1200 ms give a count of 2, with the run still timed
                // from 1000. A down at 1400 is 400 ms after 1000, so the run restarts with a count
                // of 1 and a fresh copy.
                if (motionEvent.DownTime - mFirstSingleDoubleTapEventTime < SINGLE_DOUBLE_TAP_TIMESPAN)
                {
                    ++mSingleDoubleTapDownCount;
                }
                else
                {
                    mSingleDoubleTapDownCount = 1;
                    mFirstSingleDoubleTapEventTime = motionEvent.DownTime;

                    if (mSingleDoubleTapDownOriginalEvent != null)
                    {
                        // The previous run's copy is recycled before it is replaced, since Obtain
                        // takes events from a pool.
                        mSingleDoubleTapDownOriginalEvent.Recycle();
                    }
                    mSingleDoubleTapDownOriginalEvent = MotionEvent.Obtain(motionEvent);
                }

                var handler = new Handler();
                // The down is reported only after SINGLE_TAP_TIMESPAN, and only if the
                // single-touch gesture is still pending by then.
                handler.PostDelayed(() => { performDelayedSingleTapDownAction(); }, SINGLE_TAP_TIMESPAN);
            }
        }

        private void processPointerDownMotionEvent(MotionEvent motionEvent)
        {
            // Only the second finger starts a multi-touch gesture; a third finger's PointerDown
            // changes nothing here.
            if (motionEvent.PointerCount == DOUBLE)
            {
                startMultiTouchGesture(motionEvent);
                var averagePointerCoords = calculateAveragePointerCoords(motionEvent);

                // Both starts are reported because the gesture type is not known until later
                // moves.
                mGestureListener.onScalePanStart(motionEvent, averagePointerCoords);

                mGestureListener.onDoubleDragStart(motionEvent, averagePointerCoords);
                // GetY() reads pointer 0, which becomes the base for double-drag wheel deltas.
                mPreviousDoubleDragYPosition = motionEvent.GetY();
            }
        }

        private bool isTouchPadScroll(MotionEvent motionEvent)
        {
            return (motionEvent.Source == InputSourceType.Mouse
                    && (int)motionEvent.ButtonState == 0);
        }

        private void processMoveMotionEvent(MotionEvent motionEvent)
        {
            if (isTouchPadScroll(motionEvent))
            {
                clearSingleTouchGestureState();
                clearMultiTouchGestureState();
                clearPendingDoubleTapCount();
                clearPendingTripleTapCount();

                if (mPreviousDoubleDragYPosition != 0)
                {
                    // Example: previous Y 300 and current Y 280 give (int)(-20) * -1 = 20 clicks;
                    // moving downward gives a negative count.
                    int mouseWheelClicks = (int)(motionEvent.GetY() - mPreviousDoubleDragYPosition) * -1;

                    mGestureListener.onTrackpadScroll(motionEvent, mouseWheelClicks);
                }

                mPreviousDoubleDragYPosition = motionEvent.GetY();
            }
            else if (!multiTapActionIsPending() && singleTapActionIsPending())
            {
                // Reached only with a single finger pending and no two-finger gesture; moves are
                // sent as a drag only after more than MINIMUM_MOVE_TIMESPAN has passed since the
                // down.
                if (motionEvent.EventTime - mPendingSingleTouchMotionEvent.DownTime > MINIMUM_MOVE_TIMESPAN)
                {
                    mGestureListener.onSingleTapMove(motionEvent);
                }
            }
            else if (motionEvent.PointerCount == DOUBLE)
            {
                // Moves within DOUBLE_TAP_TIMESPAN of the second finger's down are only sampled
                // for spread; after that the type is fixed once and every move is routed by it.
                var sendMoveEvent = motionEvent.EventTime - mInitialPointerDownEventTime;
                if (sendMoveEvent > DOUBLE_TAP_TIMESPAN)
                {
                    // Type is not determined until second Move Event 
                    if (mMultiTouchGestureType == MultiTouchGestureType.UNDETERMINED)
                    {
                        determineMultiTouchGestureType();
                    }

                    var averagePointerCoords = calculateAveragePointerCoords(motionEvent);
                    if (mMultiTouchGestureType == MultiTouchGestureType.SCALEPAN)
                    {
                        // Scale is relative to the spread at PointerDown: fingers that move from
                        // 200 px to 300 px apart give 1.5.
                        var relativeScale = calculatePointerSpread(motionEvent) / mInitialPointerSpread;

                        mGestureListener.onScalePan(motionEvent, averagePointerCoords, relativeScale);
                    }
                    else if (mMultiTouchGestureType == MultiTouchGestureType.DOUBLEDRAG)
                    {
                        // Same wheel-click formula as trackpad scrolling, based on pointer 0's Y.
                        int mouseWheelClicks = (int)(motionEvent.GetY() - mPreviousDoubleDragYPosition) * -1;

                        mGestureListener.onDoubleDrag(motionEvent, averagePointerCoords, mouseWheelClicks);

                        mPreviousDoubleDragYPosition = motionEvent.GetY();
                    }
                }
                else
                {
                    mInitialActionMoveEventsCount++;
                    mInitialActionMoveEventsPointerSpreadSum += calculatePointerSpread(motionEvent);
                }
            }
        }

        private void determineMultiTouchGestureType()
        {
            // Example: an initial spread of 200 and an average early spread of 220 give |100 -
            // 200/220*100|, about 9.1%, which is above 5, so SCALEPAN. An average of 204 gives
            // about 2%, so DOUBLEDRAG. With no early moves the variance is 0, which selects
            // DOUBLEDRAG.
            var initialActionMoveEventsPointerSpread = mInitialActionMoveEventsCount > 0 ?
                mInitialActionMoveEventsPointerSpreadSum / mInitialActionMoveEventsCount : 0;
            var percentVariance = initialActionMoveEventsPointerSpread > 0 ?
                Java.Lang.Math.Abs(100.0f - mInitialPointerSpread / initialActionMoveEventsPointerSpread * 100.0f) : 0;

            // Figure out if the 2 finger gesture was a scroll or pan
            if (percentVariance > SCROLL_PAN_MAX_SPREAD_PERCENT_VARIANCE)
            {
                mMultiTouchGestureType = MultiTouchGestureType.SCALEPAN;
            }
            else
            {
                mMultiTouchGestureType = MultiTouchGestureType.DOUBLEDRAG;
            }
        }

        private void processPointerUpMotionEvent(MotionEvent motionEvent)
        {
            // A two-finger lift counts as a tap only within DOUBLE_TAP_TIMESPAN of the gesture
            // start or of the previous quick lift, and only while no three-finger tap is pending.
            if (motionEvent.PointerCount == DOUBLE && mPendingTripleTapCount == 0)
            {
                if (motionEvent.EventTime - mInitialPointerDownEventTime <= DOUBLE_TAP_TIMESPAN)
                {
                    mPendingDoubleTapCount++;
                    mLastDoubleTapMotionEvent = MotionEvent.Obtain(motionEvent);

                    // Reset the mInitialPointerDownEventTime thereby allowing
                    // a double double tap
                    mInitialPointerDownEventTime = motionEvent.EventTime;

                    // Only the first tap posts the delayed action; later taps within the window
                    // only raise the count that action reads.
                    if (mPendingDoubleTapCount == 1)
                    {
                        var handler = new Handler();
                        handler.PostDelayed(() =>
                        {
                            performDelayedDoubleTapAction();
                        }, DOUBLE_DOUBLE_TAP_TIMESPAN);
                    }
                }
            }
            else if (motionEvent.PointerCount == TRIPLE)
            {
                // Because the two-finger branch is skipped while a triple tap is pending, lifting
                // the remaining fingers after a three-finger tap does not count as a two-finger
                // tap.
                if (motionEvent.EventTime - mInitialPointerDownEventTime <= DOUBLE_TAP_TIMESPAN)
                {
                    mPendingTripleTapCount++;
                    mLastTripleTapMotionEvent = MotionEvent.Obtain(motionEvent);

                    // Reset the mInitialPointerDownEventTime thereby allowing
                    // a double triple tap
                    mInitialPointerDownEventTime = motionEvent.EventTime;

                    if (mPendingTripleTapCount == 1)
                    {
                        var handler = new Handler();
                        handler.PostDelayed(() =>
                        {
                            performDelayedTripleTapAction();
                        }, DOUBLE_TRIPLE_TAP_TIMESPAN);
                    }
                }
            }
        }

        private void processUpMotionEvent(MotionEvent motionEvent)
        {
            // Replaces the pending down copy with the up event. If the up arrives before the
            // delayed down action runs, that action also reports the up copy.
            if (singleTapActionIsPending())
            {
                mPendingSingleTouchMotionEvent = MotionEvent.Obtain(motionEvent);
            }

            mPreviousDoubleDragYPosition = 0;

            var handler = new Handler();
            // Posted on every up, but it acts only if a single-touch gesture is still pending when
            // it runs.
            handler.PostDelayed(() => { performDelayedSingleTapUpAction(); }, SINGLE_TAP_TIMESPAN);
        }

        private void performDelayedDoubleTapAction()
        {
            // More than one quick two-finger lift within DOUBLE_DOUBLE_TAP_TIMESPAN is a double
            // double tap, and exactly one is a double tap. After either, all gesture state is
            // cleared.
            if (mPendingDoubleTapCount > SINGLE)
            {
                mGestureListener.onDoubleDoubleTap(mLastDoubleTapMotionEvent,
                    calculateAveragePointerCoords(mLastDoubleTapMotionEvent));
            }
            else
            {
                mGestureListener.onDoubleTap(mLastDoubleTapMotionEvent,
                    calculateAveragePointerCoords(mLastDoubleTapMotionEvent));
            }

            clearSingleTouchGestureState();
            clearMultiTouchGestureState();
            clearPendingDoubleTapCount();
            clearPendingTripleTapCount();
        }

        private void performDelayedTripleTapAction()
        {
            // A single three-finger tap reports nothing; only two or more within the window fire
            // onDoubleTripleTap.
            if (mPendingTripleTapCount > SINGLE)
            {
                mGestureListener.onDoubleTripleTap(mLastTripleTapMotionEvent,
                    calculateAveragePointerCoords(mLastTripleTapMotionEvent));
            }

            clearSingleTouchGestureState();
            clearMultiTouchGestureState();
            clearPendingDoubleTapCount();
            clearPendingTripleTapCount();
        }

        private void performDelayedSingleTapDownAction()
        {
            if (singleTapActionIsPending())
            {
                // During a run of quick downs, the first down's copy is reported instead of the
                // current event, so repeated taps land where the first tap landed.
                if ((mPendingSingleTouchMotionEvent.EventTime - mFirstSingleDoubleTapEventTime < SINGLE_DOUBLE_TAP_TIMESPAN)
                    && mSingleDoubleTapDownCount > 1)
                {
                    mGestureListener.onSingleTapDown(mSingleDoubleTapDownOriginalEvent);
                }
                else
                {
                    mGestureListener.onSingleTapDown(mPendingSingleTouchMotionEvent);
                }
            }
        }

        private void performDelayedSingleTapUpAction()
        {
            if (singleTapActionIsPending())
            {
                if ((mPendingSingleTouchMotionEvent.EventTime - mFirstSingleDoubleTapEventTime < SINGLE_DOUBLE_TAP_TIMESPAN)
                    && mSingleDoubleTapDownCount > 1)
                {
                    mGestureListener.onSingleTapUp(mSingleDoubleTapDownOriginalEvent);
                }
                else
                {
                    mGestureListener.onSingleTapUp(mPendingSingleTouchMotionEvent);
                }
            }

            // Ends the single-touch gesture whether or not a callback fired.
            clearSingleTouchGestureState();
        }
        #endregion

        #region Gesture Processing Helpers
        private void startMultiTouchGesture(MotionEvent motionEvent)
        {
            clearSingleTouchGestureState();
            clearMultiTouchGestureState();

            // Read only by multiTapActionIsPending, as a non-null marker.
            mInitialMultiTouchMotionEvent = motionEvent;
            mInitialPointerDownEventTime = motionEvent.EventTime;
            mInitialPointerSpread = calculatePointerSpread(motionEvent);
        }

        private void clearMultiTouchGestureState()
        {
            mMultiTouchGestureType = MultiTouchGestureType.UNDETERMINED;
            mInitialActionMoveEventsCount = 0;
            mInitialActionMoveEventsPointerSpreadSum = 0;
            mInitialMultiTouchMotionEvent = null;
        }

        private void startSingleTouchGesture(MotionEvent motionEvent)
        {
            mPendingSingleTouchMotionEvent = MotionEvent.Obtain(motionEvent);
        }

        private void clearSingleTouchGestureState()
        {
            mPendingSingleTouchMotionEvent = null;
        }

        private void clearPendingDoubleTapCount()
        {
            mPendingDoubleTapCount = 0;
        }

        private void clearPendingTripleTapCount()
        {
            mPendingTripleTapCount = 0;
        }
        #endregion
        #region Calculation Helpers
        /// <summary>
        /// Euclidean distance between pointers 0 and 1, or 0 for a single pointer. Example:
        /// (100,100) and (400,500) give 500.
        /// </summary>
        private float calculatePointerSpread(MotionEvent motionEvent)
        {
            if (motionEvent.PointerCount == 1) return 0;

            motionEvent.GetPointerCoords(0, mCoords1);
            motionEvent.GetPointerCoords(1, mCoords2);

            return (float)Java.Lang.Math.Sqrt((mCoords1.X - mCoords2.X) * (mCoords1.X - mCoords2.X)
                + (mCoords1.Y - mCoords2.Y) * (mCoords1.Y - mCoords2.Y));
        }

        /// <summary>
        /// Midpoint of the first two pointers, or the only pointer's coordinates; any further
        /// pointers, as in three-finger taps, are ignored.
        /// </summary>
        private MotionEvent.PointerCoords calculateAveragePointerCoords(MotionEvent motionEvent)
        {
            MotionEvent.PointerCoords rslt = new MotionEvent.PointerCoords();

            if (motionEvent.PointerCount == 1)
            {
                motionEvent.GetPointerCoords(0, rslt);
            }
            else
            {
                motionEvent.GetPointerCoords(0, mCoords1);
                motionEvent.GetPointerCoords(1, mCoords2);

                rslt.X = (mCoords1.X + mCoords2.X) / 2f;
                rslt.Y = (mCoords1.Y + mCoords2.Y) / 2f;
            }
            return rslt;
        }
        #endregion
        #region Boolean Helpers
        private bool singleTapActionIsPending()
        {
            return mPendingSingleTouchMotionEvent != null;
        }

        private bool multiTapActionIsPending()
        {
            return mInitialMultiTouchMotionEvent != null;
        }
        #endregion
    }
}
