using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using AppKit;
using CoreGraphics;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.WindowManager;

namespace WorkSpacesClient.macOS.WindowManager
{
    /// <summary>
    /// One window of a streaming session: it owns the 32-bit image buffer the protocol draws into
    /// and shows it on one screen, either in a window or full screen.
    /// </summary>
    public class MacStreamingWindow : NSWindow, IStreamingWindow
    {
        private IntPtr _imageBuffer;
        private int _bufferSize;
        private Size _drawingAreaSize;
        private bool _ownsImageBuffer;
        private WindowPosition _position;

        public MacStreamingWindow(WindowPosition position)
        {
            _position = position;
            LocalCachedWindowDimensions = position?.Position ?? Rectangle.Empty;
            LocalImageDimension = LocalCachedWindowDimensions;
        }

        public Rectangle AgentPerceivedWindowDimensions { get; set; }
        public Rectangle LocalImageDimension { get; set; }
        public Rectangle LocalCachedWindowDimensions { get; set; }
        public bool IsPrimary { get; set; }
        public ScreenRotation Rotation { get; set; }
        public bool IsFullScreen { get; private set; }
        public bool OverlayVisible { get; private set; }
        public bool TransitionViewVisible { get; private set; }
        public string TransitionViewText { get; private set; }
        public Rectangle? LastDirtyArea { get; private set; }

        /// <summary>The scale of the screen the window is on: pixels a point (2 on a high-resolution display).</summary>
        public double GetXDpi() => ScreenScale();

        public double GetYDpi() => ScreenScale();

        private double ScreenScale()
        {
            var r = LocalCachedWindowDimensions;
            var screen = NSScreen.Screens.FirstOrDefault(s => s.Frame.X <= r.X && r.X < s.Frame.Right && s.Frame.Y <= r.Y && r.Y < s.Frame.Bottom)
                ?? NSScreen.MainScreen;
            return screen == null ? 1 : (double)screen.BackingScaleFactor;
        }

        public void CloseWindow()
        {
            ResetImageSource();
            Close();
        }

        public void EnterFullScreen(LocalScreen screen)
        {
            IsFullScreen = true;
            LocalCachedWindowDimensions = screen.Bounds;
            MakeKeyAndOrderFront(null);
        }

        public void ExitFullScreen() => IsFullScreen = false;

        public DoubleRectangle GetLocation()
        {
            var r = LocalCachedWindowDimensions;
            return new DoubleRectangle(r.X, r.Y, r.Width, r.Height);
        }

        public WindowPosition GetPosition() => new WindowPosition(LocalCachedWindowDimensions, IsFullScreen);

        public void SetPosition(WindowPosition windowPosition)
        {
            _position = windowPosition;
            LocalCachedWindowDimensions = windowPosition.Position;
            MakeKeyAndOrderFront(null);
        }

        public void ShowOverlayScreen() => OverlayVisible = true;

        public void HideOverlayScreen() => OverlayVisible = false;

        public void SetTransitionViewVisibility(bool visibility) => TransitionViewVisible = visibility;

        public void SetTransitionViewText(string text) => TransitionViewText = text;

        /// <summary>Frees the buffer the window made; a buffer the protocol handed in stays its own.</summary>
        public void ResetImageSource()
        {
            if (_ownsImageBuffer)
            {
                Marshal.FreeHGlobal(_imageBuffer);
            }
            _imageBuffer = IntPtr.Zero;
            _bufferSize = 0;
            _ownsImageBuffer = false;
        }

        public void SetImageBuffer(IntPtr ptr)
        {
            ResetImageSource();
            _imageBuffer = ptr;
        }

        public IntPtr GetImagePointer() => _imageBuffer;

        /// <summary>Sizes the image buffer to 4 bytes a pixel; a new size gets a new buffer.</summary>
        public void SetDrawingAreaSize(int width, int height)
        {
            LocalImageDimension = new Rectangle(0, 0, width, height);
            _drawingAreaSize = new Size(width, height);
            var size = width * height * 4;
            if (size == _bufferSize) return;
            ResetImageSource();
            _imageBuffer = Marshal.AllocHGlobal(size);
            _bufferSize = size;
            _ownsImageBuffer = true;
        }

        /// <summary>
        /// Shows the frame the protocol drew into the buffer (32-bit pixels, blue byte first) as the content
        /// view's layer image, at the screen's scale.
        /// </summary>
        public void UpdateDirtyArea(Rectangle? drawingRectangle)
        {
            LastDirtyArea = drawingRectangle;
            var size = _drawingAreaSize;
            if (_imageBuffer == IntPtr.Zero || size.Width <= 0 || size.Height <= 0) return;
            using var colorSpace = CGColorSpace.CreateDeviceRGB();
            using var context = new CGBitmapContext(_imageBuffer, size.Width, size.Height, 8, size.Width * 4, colorSpace,
                CGImageAlphaInfo.NoneSkipFirst | (CGImageAlphaInfo)CGBitmapFlags.ByteOrder32Little);
            ContentView.WantsLayer = true;
            ContentView.Layer.Contents = context.ToImage();
            ContentView.Layer.ContentsScale = (nfloat)ScreenScale();
        }
    }
}
