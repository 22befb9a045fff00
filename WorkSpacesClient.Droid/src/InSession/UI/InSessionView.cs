/*
 * Draws a projected bitmap with pan and zoom, overlays a cursor, and turns touch, trackpad and
 * mouse input into listener calls. Two spaces meet here: view pixels, and a background of the same
 * size whose point mVirtualBackgroundCenterCoords appears at the view center, magnified by
 * mScaleMultiplier. OnTouchEvent feeds the gesture detector, which calls back the GestureListener
 * methods below, while OnGenericMotionEvent handles mouse hover and wheel. The cursor is kept in
 * background coordinates. The double-tap handlers and the wheel path call mListener directly, so
 * setListener must come before they fire.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Droid.InSession.Gesture;
using WorkSpacesClient.Droid.InSession.Keyboard;
using WorkSpacesClient.Droid.InSession.Mouse;
using WorkSpacesClient.Droid.Menu;
using AndroidInputType = Android.Text.InputTypes;
using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;
using PointerCoords = Android.Views.MotionEvent.PointerCoords;

namespace WorkSpacesClient.Droid.InSession.UI
{
    public class InSessionView : View, GestureListener
    {
        private static readonly float MIN_ZOOM = 1.0f;
        private static readonly float MAX_ZOOM = 8.0f;
        /// <summary>
        /// In OFFSET mode each pixel of finger travel moves the on-screen pointer this many pixels.
        /// </summary>
        private static readonly float OFFSET_MULTIPLIER = 4.0f;
        /// <summary>
        /// An OFFSET-mode lift only counts as a tap if the press lasted less than this many
        /// milliseconds.
        /// </summary>
        private static readonly long TAP_TIMESPAN_MS = 200;
        /// <summary>
        /// Tick size in density-independent pixels; CalculateScreenPixelsPerScrollTick turns it
        /// into screen pixels.
        /// </summary>
        private static readonly float DP_PIXELS_PER_SCROLL_TICK = 10.0f;

        public Bitmap ProjectedBitmap { get; set; }
        public Bitmap mCurrentCursor;

        /// <summary>
        /// Drag distance in screen pixels not yet sent as whole ticks; the remainder carries into
        /// the next event.
        /// </summary>
        private int mTotalScrollAmount = 0;
        /// <summary>
        /// Stays 1 until CalculateScreenPixelsPerScrollTick first runs.
        /// </summary>
        private int mScreenPixelsPerScrollTick = 1;
        private int mBluetoothMouseTickPerScroll = 1;
        private float mScaleMultiplier = MIN_ZOOM;
        /// <summary>
        /// Last pan finger position in view pixels, rewritten on every pan step so each step
        /// applies only its own delta.
        /// </summary>
        private readonly PointerCoords mPanInitialCoords = new PointerCoords();

        private bool drawCursor = true;

        private InSessionGestureDetector mGestureDetector;
        private MenuHandler mMenuHandler;

        private PointerCoords mVirtualBackgroundCenterCoords;
        /// <summary>
        /// Zoom at the start of a pinch; the pinch factor multiplies this, not the current zoom, so
        /// the factor counts from the gesture start.
        /// </summary>
        private float mPanInitialScale;
        private PointerCoords mCursorCoords;
        /// <summary>
        /// Destination rectangle covering the whole view, set in OnLayout.
        /// </summary>
        private RectF mScreenArea;
        /// <summary>
        /// Source rectangle in bitmap pixels, recomputed on every draw.
        /// </summary>
        private Rect mVisibleSourceArea;
        private float mBitmapScaleWidth;
        private float mBitmapScaleHeight;
        private MouseMode mMouseMode;
        private InSessionViewListener mListener;

        /// <summary>
        /// OFFSET-mode anchors taken at touch-down: finger position and pointer position, both in
        /// view pixels.
        /// </summary>
        private float mInitialTouchX, mInitialTouchY, mInitialPointerX, mInitialPointerY;

        public InSessionView(Context context) : base(context) { Initialize(); }
        public InSessionView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public InSessionView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        private void Initialize()
        {
            mGestureDetector = new InSessionGestureDetector(this);
            mVirtualBackgroundCenterCoords = new PointerCoords();
            mCursorCoords = new PointerCoords();
            mScreenArea = new RectF();
            mVisibleSourceArea = new Rect();
            SetBackgroundColor(Color.DarkGray);
        }

        public void setListener(InSessionViewListener listener)
        {
            this.mListener = listener;
        }

        public void setMenuHandler(MenuHandler menuHandler)
        {
            mMenuHandler = menuHandler;
        }

        public void setMouseMode(MouseMode mode)
        {
            mMouseMode = mode;
        }

        /// <summary>
        /// On a real size change the zoom resets to 1 and the cursor is centered. The background
        /// center is not reset, but at zoom 1 updateBounds clamps it to exactly the view center.
        /// </summary>
        protected override void OnLayout(bool changed, [GeneratedEnum] int left, [GeneratedEnum] int top, [GeneratedEnum] int right, [GeneratedEnum] int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            if (changed && Width > 0)
            {
                mScreenArea.Left = 0;
                mScreenArea.Top = 0;
                mScreenArea.Right = Width;
                mScreenArea.Bottom = Height;
                mScaleMultiplier = MIN_ZOOM;
                mCursorCoords.X = Width / 2;
                mCursorCoords.Y = Height / 2;
            }
            updateBounds();
        }

        /// <summary>
        /// Clamps the center so that the visible window, which is the view size divided by the
        /// zoom, stays on the background. Example: Width 1000 and zoom 2 give halfWidth 250, so X
        /// is held within 250..750; at zoom 1 both limits are 500.
        /// </summary>
        public void updateBounds()
        {
            float halfWidth = (Width / 2.0f) / mScaleMultiplier;
            float halfHeight = (Height / 2.0f) / mScaleMultiplier;
            mVirtualBackgroundCenterCoords.X = Math.Max(Math.Min(mVirtualBackgroundCenterCoords.X, Width - halfWidth), halfWidth);
            mVirtualBackgroundCenterCoords.Y = Math.Max(Math.Min(mVirtualBackgroundCenterCoords.Y, Height - halfHeight), halfHeight);
            Invalidate();
        }

        /// <summary>
        /// Every generic event goes to the menu handler first. Mouse events then move the cursor,
        /// notify the listener and hide the drawn cursor. All events are reported as handled.
        /// </summary>
        public override bool OnGenericMotionEvent(MotionEvent motionEvent)
        {
            mMenuHandler?.ProcessEvent(motionEvent);

            if (motionEvent.IsFromSource(InputSourceType.Mouse))
            {
                drawCursor = false;
                updateCursorPosition(motionEvent);
                mListener?.onMouseMove(getCursorPosition(), motionEvent);
                Invalidate();

                if (motionEvent.Action == MotionEventActions.Scroll)
                {
                    // Each wheel event is one tick times mBluetoothMouseTickPerScroll. A negative
                    // vertical axis sends a positive count, and zero or positive sends a negative
                    // one.
                    if (motionEvent.GetAxisValue(Axis.Vscroll) < 0.0f)
                        mListener.onMouseScroll(1 * mBluetoothMouseTickPerScroll);
                    else
                        mListener.onMouseScroll(-1 * mBluetoothMouseTickPerScroll);
                }
            }

            return true;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            mGestureDetector.onTouchEvent(e);
            // The overlay cursor is drawn for finger input and hidden for mouse input.
            drawCursor = !e.IsFromSource(InputSourceType.Mouse);
            Invalidate();
            return true;
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (ProjectedBitmap != null && Width > 0 && Height > 0)
            {
                // Factors that map view pixels to bitmap pixels. Example: a 2000x1000 bitmap on a
                // 1000x500 view at zoom 2 with center (500,250) gives a source rect of 500..1500
                // by 250..750, stretched across the whole view.
                mBitmapScaleWidth = ProjectedBitmap.Width / (float)Width;
                mBitmapScaleHeight = ProjectedBitmap.Height / (float)Height;
                float halfWidth = Width / 2.0f / mScaleMultiplier;
                float halfHeight = Height / 2.0f / mScaleMultiplier;
                mVisibleSourceArea.Left = (int)((mVirtualBackgroundCenterCoords.X - halfWidth) * mBitmapScaleWidth);
                mVisibleSourceArea.Right = (int)((mVirtualBackgroundCenterCoords.X + halfWidth) * mBitmapScaleWidth);
                mVisibleSourceArea.Top = (int)((mVirtualBackgroundCenterCoords.Y - halfHeight) * mBitmapScaleHeight);
                mVisibleSourceArea.Bottom = (int)((mVirtualBackgroundCenterCoords.Y + halfHeight) * mBitmapScaleHeight);

                canvas.DrawBitmap(ProjectedBitmap, mVisibleSourceArea, mScreenArea, null);
            }

            if (drawCursor && mCurrentCursor != null)
            {
                // Inverse of updateCursorPosition, mapping background coordinates to view pixels.
                // The cursor bitmap's top-left corner is placed at this point.
                float cursorPosX = (mCursorCoords.X - mVirtualBackgroundCenterCoords.X) * mScaleMultiplier + Width / 2.0f;
                float cursorPosY = (mCursorCoords.Y - mVirtualBackgroundCenterCoords.Y) * mScaleMultiplier + Height / 2.0f;
                canvas.DrawBitmap(mCurrentCursor, cursorPosX, cursorPosY, null);
            }
        }

        /// <summary>
        /// Each multi-tap gesture maps to a single listener action.
        /// </summary>
        public void onDoubleTap(MotionEvent motionEvent, PointerCoords avgPosition)
        {
            mListener.onRightClickAction();
        }
        public void onDoubleDoubleTap(MotionEvent motionEvent, PointerCoords avgPosition)
        {
            mListener.onKeyboardAction();
        }

        public void onDoubleTripleTap(MotionEvent motionEvent, PointerCoords avgPosition)
        {
            mListener.onSettingsClickAction();
        }

        public void onScalePan(MotionEvent motionEvent, PointerCoords avgPosition, float scaleFactor)
        {
            Log.Debug("on scale pan");
            // Example: a start zoom of 2 with factor 5 clamps to 8, and with factor 0.3 clamps to
            // 1. The pan that follows uses the new zoom.
            mScaleMultiplier = Math.Min(Math.Max(mPanInitialScale * scaleFactor, MIN_ZOOM), MAX_ZOOM);
            doPan(motionEvent, avgPosition, scaleFactor);
        }

        /// <summary>
        /// Moves the center against the finger's travel since the last step, divided by zoom so the
        /// content follows the finger. Example: 100 view pixels rightward at zoom 2 shifts the
        /// center 50 left. updateBounds then keeps it on the background.
        /// </summary>
        private void doPan(MotionEvent motionEvent, PointerCoords avgPosition, float scaleFactor)
        {
            mVirtualBackgroundCenterCoords.X += (mPanInitialCoords.X - avgPosition.X) / mScaleMultiplier;
            mVirtualBackgroundCenterCoords.Y += (mPanInitialCoords.Y - avgPosition.Y) / mScaleMultiplier;
            mPanInitialCoords.X = avgPosition.X;
            mPanInitialCoords.Y = avgPosition.Y;
            updateBounds();
        }

        private void updateCursorPosition(MotionEvent motionEvent)
        {
            PointF actualPos = getActualPosition(motionEvent);
            // View position to background coordinates. Example: Width 1000, zoom 2, center X 500
            // and a touch at x 700 give (700-500)/2+500 = 600.
            setCursorPosition(((actualPos.X - Width / 2.0f) / mScaleMultiplier) + mVirtualBackgroundCenterCoords.X, ((actualPos.Y - Height / 2.0f) / mScaleMultiplier) + mVirtualBackgroundCenterCoords.Y);
        }

        public PointerCoords getCursorPosition()
        {
            return mCursorCoords;
        }

        public void setCursorPosition(float x, float y)
        {
            mCursorCoords.X = x;
            mCursorCoords.Y = y;
            Invalidate();
        }

        /// <summary>
        /// Subtracts the view's on-screen origin from the raw screen coordinates, so the result is
        /// relative to this view.
        /// </summary>
        private PointF getActualPosition(MotionEvent motionEvent)
        {
            float x = motionEvent.RawX;
            float y = motionEvent.RawY;
            int[] coords = new int[2];
            GetLocationOnScreen(coords);
            float posX = x - coords[0];
            float posY = y - coords[1];
            return new PointF(posX, posY);
        }


        /// <summary>
        /// Example: density 2.5 gives 25 screen pixels per tick. The cast truncates, so density
        /// 0.75 gives 7.
        /// </summary>
        private void CalculateScreenPixelsPerScrollTick()
        {
            DisplayMetrics metrics = Resources.DisplayMetrics;
            float density = metrics.Density;
            Log.Debug("Density: " + metrics.Density);
            mScreenPixelsPerScrollTick = (int)(DP_PIXELS_PER_SCROLL_TICK * density);
            Log.Debug("screen pixels per scroll tick: " + mScreenPixelsPerScrollTick);
        }

        /// <summary>
        /// Records the baseline zoom and finger position that onScalePan and doPan measure from.
        /// </summary>
        public void onScalePanStart(MotionEvent motionEvent, PointerCoords avgPosition)
        {
            Log.Debug("scale pan start");
            mPanInitialScale = mScaleMultiplier;
            mPanInitialCoords.X = avgPosition.X;
            mPanInitialCoords.Y = avgPosition.Y;
        }

        public void onDoubleDragStart(MotionEvent motionEvent, PointerCoords avgPosition)
        {
            // Clears leftover distance so an earlier drag cannot add ticks to this one.
            mTotalScrollAmount = 0;
        }

        public void onDoubleDrag(MotionEvent motionEvent, PointerCoords avgPosition, int verticalMovementAmount)
        {
            // When zoomed, a two-finger drag pans. Only at exactly zoom 1 does it scroll the
            // remote side.
            if (mScaleMultiplier != 1.0f)
            {
                Log.Debug("on double drag zoomed, doing pan");
                doPan(motionEvent, avgPosition, 1.0f);
            }
            else
            {
                Log.Debug("on double drag not zoomed, doing remote scroll, verticalMovementAmount=" + verticalMovementAmount);
                mTotalScrollAmount += verticalMovementAmount;

                CalculateScreenPixelsPerScrollTick();

                // Ticks are sent only once the total exceeds one tick, so exactly one tick's worth
                // waits for more. Example: at 25 pixels per tick a total of 60 sends 2 and keeps
                // 10, and -60 sends -2 and keeps -10, since integer division truncates toward
                // zero.
                if (Math.Abs(mTotalScrollAmount) > mScreenPixelsPerScrollTick)
                {
                    int scrollAmount = (int)(mTotalScrollAmount / mScreenPixelsPerScrollTick);
                    mTotalScrollAmount -= (scrollAmount * mScreenPixelsPerScrollTick);
                    Log.Debug("scrolling by ticks: " + scrollAmount);
                    if (mListener != null)
                    {
                        mListener.onMouseScroll(scrollAmount);
                    }
                }
            }
        }

        public void onSingleTapDown(MotionEvent motionEvent)
        {
            // DIRECT mode or a real mouse moves the cursor under the pointer and sends mouse-down.
            // OFFSET mode sends nothing and only records anchors, so later moves are relative.
            if (mMouseMode == MouseMode.DIRECT || motionEvent.IsFromSource(InputSourceType.Mouse))
            {
                Log.Debug("single tap down direct");
                updateCursorPosition(motionEvent);
                mListener?.onMouseDown(getCursorPosition(), motionEvent);
            }
            else if (mMouseMode == MouseMode.OFFSET)
            {
                Log.Debug("single tap down offset");
                var cursorPosition = getCursorPosition();
                mInitialPointerX = mScaleMultiplier * (cursorPosition.X - mVirtualBackgroundCenterCoords.X) + Width / 2.0f;
                mInitialPointerY = mScaleMultiplier * (cursorPosition.Y - mVirtualBackgroundCenterCoords.Y) + Height / 2.0f;
                mInitialTouchX = motionEvent.GetX();
                mInitialTouchY = motionEvent.GetY();
            }
        }

        public void onSingleTapMove(MotionEvent motionEvent)
        {
            if (mMouseMode == MouseMode.DIRECT || motionEvent.IsFromSource(InputSourceType.Mouse))
            {
                Log.Debug("single tap move direct");
                updateCursorPosition(motionEvent);
                mListener?.onMouseMove(this.getCursorPosition(), motionEvent);
            }
            else if (mMouseMode == MouseMode.OFFSET)
            {
                Log.Debug("single tap move offset");
                // Pointer equals the anchor plus four times the finger's travel. Example: anchor
                // 100 and a 30-pixel move give 220.
                float deltaTouchX = (motionEvent.GetX() - mInitialTouchX) * OFFSET_MULTIPLIER;
                float deltaTouchY = (motionEvent.GetY() - mInitialTouchY) * OFFSET_MULTIPLIER;

                float newPointerX = mInitialPointerX + deltaTouchX;
                float newPointerY = mInitialPointerY + deltaTouchY;


                // A pointer past the view edge is clamped, and the finger anchor is recomputed so
                // that the current finger position maps exactly to the edge. Moving back then
                // responds at once. Example: Width 1000, anchor pointer 900 and a finger going
                // from 100 to 150 give 1100, clamped to 1000. The new anchor is (600-1000+900)/4 =
                // 125.
                if (newPointerX < 0 || newPointerY < 0 || newPointerX > Width || newPointerY > Height)
                {
                    if (newPointerX < 0) newPointerX = 0;
                    if (newPointerY < 0) newPointerY = 0;
                    if (newPointerX > Width) newPointerX = Width;
                    if (newPointerY > Height) newPointerY = Height;
                    mInitialTouchX = (motionEvent.GetX() * OFFSET_MULTIPLIER - newPointerX + mInitialPointerX) / OFFSET_MULTIPLIER;
                    mInitialTouchY = (motionEvent.GetY() * OFFSET_MULTIPLIER - newPointerY + mInitialPointerY) / OFFSET_MULTIPLIER;
                }

                // Converts the clamped view position back into background coordinates, as
                // updateCursorPosition does.
                setCursorPosition(((newPointerX - Width / 2.0f) / mScaleMultiplier) + mVirtualBackgroundCenterCoords.X, ((newPointerY - Height / 2.0f) / mScaleMultiplier) + mVirtualBackgroundCenterCoords.Y);

                if (mListener != null)
                {
                    mListener.onMouseMove(getCursorPosition(), motionEvent);
                }
            }
        }

        public void onSingleTapUp(MotionEvent motionEvent)
        {
            // DIRECT mode sends mouse-up. OFFSET mode sends a tap only for presses shorter than
            // TAP_TIMESPAN_MS, so a slow offset drag ends without any click.
            if (mMouseMode == MouseMode.DIRECT || motionEvent.IsFromSource(InputSourceType.Mouse))
            {
                Log.Debug("single tap up direct");
                updateCursorPosition(motionEvent);
                mListener?.onMouseUp(getCursorPosition(), motionEvent);
            }
            else if (mMouseMode == MouseMode.OFFSET)
            {
                Log.Debug("single tap up offset");
                if (mListener != null)
                {
                    if ((motionEvent.EventTime - motionEvent.DownTime) < TAP_TIMESPAN_MS)
                    {
                        mListener?.onMouseTap(getCursorPosition(), motionEvent);
                    }
                }
            }
        }


        public void onTrackpadScroll(MotionEvent motionEvent, int scrollAmount)
        {
            mTotalScrollAmount += scrollAmount;
            // Same accumulation as onDoubleDrag, but the tick size is compared before it is
            // recomputed, so the check can use the starting value of 1. Example: a total of 5
            // passes the check, then at 25 pixels per tick it gives 0 ticks, which are still
            // passed to the listener, and all 5 are kept.
            if (Math.Abs(mTotalScrollAmount) > mScreenPixelsPerScrollTick)
            {
                CalculateScreenPixelsPerScrollTick();

                int scrollAmountTicks = (int)(mTotalScrollAmount / mScreenPixelsPerScrollTick);
                mTotalScrollAmount -= (scrollAmountTicks * mScreenPixelsPerScrollTick);
                Log.Debug("scrolling by ticks: " + scrollAmountTicks);
                if (mListener != null)
                {
                    mListener.onMouseScroll(scrollAmountTicks);
                }
            }
        }

        /// <summary>
        /// Receives the view's input results. Cursor positions passed to it are in background
        /// coordinates, that is unscaled view pixels, not bitmap pixels.
        /// </summary>
        public interface InSessionViewListener
        {
            void onMouseDown(PointerCoords cursorPosition, MotionEvent motionEvent);
            void onMouseMove(PointerCoords cursorPosition, MotionEvent motionEvent);
            void onMouseUp(PointerCoords cursorPosition, MotionEvent motionEvent);
            void onMouseTap(PointerCoords cursorPosition, MotionEvent motionEvent);
            void onMouseScroll(int ticks);
            void onSizeChanged(int width, int height, int oldWidth, int oldHeight);
            void onTrackpadModeEnabled();

            void onDirectAction();
            void onKeyboardAction();
            void onLeftClickAction();
            void onRightClickAction();
            void onWindowsClickAction();
            void onSettingsClickAction();
        }
    }
}
