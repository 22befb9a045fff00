/*
 * Draws a round button: a filled circle with an icon bitmap centered on it. The circle's color
 * depends on the view's selected state. The icon comes only from the custom icon attribute when
 * the view is inflated with attributes. Selection changes store the state and request a redraw,
 * and OnDraw picks the color from that state.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace WorkSpacesClient.Droid.InSession.UI
{
    public class IconButtonView : View
    {
        /// <summary>
        /// Follows the selected state, not touch, and picks the circle color.
        /// </summary>
        bool _buttonPressed;
        /// <summary>
        /// Stays null when built from code alone or when the icon isn't a BitmapDrawable, so OnDraw
        /// draws nothing.
        /// </summary>
        Bitmap _iconBitmap;
        Paint _paint;

        public IconButtonView(Context context)
            : base(context)
        {
            Initialize();
        }

        public IconButtonView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            LoadCustomAttributeValues(context, attrs);
            Initialize();
        }

        public IconButtonView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            LoadCustomAttributeValues(context, attrs);
            Initialize();
        }

        void Initialize()
        {
            _paint = new Paint
            {
                AntiAlias = true
            };
        }

        void LoadCustomAttributeValues(Context context, IAttributeSet attrs)
        {
            var typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.IconButtonView);
            var drawable = typedArray.GetDrawable(Resource.Styleable.IconButtonView_icon);
            if (drawable is BitmapDrawable bitmapDrawable)
            {
                _iconBitmap = bitmapDrawable.Bitmap;
            }
            typedArray.Recycle();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (_paint == null || _iconBitmap == null)
                return;

            _paint.Color = Resources.GetColor(_buttonPressed
                    ? Resource.Color.inSessionButtonPressedBackgroundColor
                    : Resource.Color.inSessionButtonBackgroundColor);
            // Radius is half the height, so a 120x80 view gets center (60,40) and radius 40;
            // integer division drops odd pixels.
            canvas.DrawCircle(Width / 2, Height / 2, Height / 2, _paint);
            // Centers the icon: a 48px-tall icon in an 80px view starts at y=16.
            canvas.DrawBitmap(_iconBitmap, (Width - _iconBitmap.Width) / 2, (Height - _iconBitmap.Height) / 2, null);
        }

        protected override void DispatchSetSelected(bool selected)
        {
            base.DispatchSetSelected(selected);
            _buttonPressed = selected;
            // Requests a redraw so OnDraw picks up the new color.
            Invalidate();
        }
    }
}
