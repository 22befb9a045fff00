using System;
using System.Drawing;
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

        public double GetXDpi() => 72;

        public double GetYDpi() => 72;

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

        public void SetTrasitionViewVisbility(bool visibility) => TransitionViewVisible = visibility;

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
            var size = width * height * 4;
            if (size == _bufferSize) return;
            ResetImageSource();
            _imageBuffer = Marshal.AllocHGlobal(size);
            _bufferSize = size;
            _ownsImageBuffer = true;
        }

        public void UpdateDirtyArea(Rectangle? drawingRectangle) => LastDirtyArea = drawingRectangle;
    }
}
