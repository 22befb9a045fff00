/*
 * Declares the callbacks through which recognized touch gestures are reported, each receiving the
 * Android MotionEvent that ended or advanced the gesture. Most callbacks also take a separate
 * PointerCoords position alongside the raw event.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Core.View;
using Java.Interop;

namespace WorkSpacesClient.Droid.InSession.Gesture
{
    public interface GestureListener
    {
        void onDoubleTap(MotionEvent motionEvent, MotionEvent.PointerCoords avgPosition);
        void onDoubleDoubleTap(MotionEvent motionEvent, MotionEvent.PointerCoords avgPosition);
        void onDoubleTripleTap(MotionEvent motionEvent, MotionEvent.PointerCoords avgPosition);
        /// <summary>
        /// Receives the current scale factor together with the position, so pinch scaling and
        /// panning arrive in one call.
        /// </summary>
        void onScalePan(MotionEvent motionEvent, MotionEvent.PointerCoords avgPosition, float scaleFactor);
        void onScalePanStart(MotionEvent motionEvent, MotionEvent.PointerCoords avgPosition);
        void onDoubleDragStart(MotionEvent motionEvent, MotionEvent.PointerCoords avgPosition);
        /// <summary>
        /// Receives the vertical movement as a whole number rather than a float.
        /// </summary>
        void onDoubleDrag(MotionEvent motionEvent, MotionEvent.PointerCoords avgPosition, int verticalMovementAmount);
        void onSingleTapDown(MotionEvent motionEvent);
        void onSingleTapMove(MotionEvent motionEvent);
        void onSingleTapUp(MotionEvent motionEvent);
        /// <summary>
        /// Receives the scroll amount as an integer alongside the event.
        /// </summary>
        void onTrackpadScroll(MotionEvent motionEvent, int scrollAmount);
    }
}
