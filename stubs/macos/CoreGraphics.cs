// Stand-in for the macOS host (Xamarin.Mac CoreGraphics and CoreAnimation): geometry values, plain layer
// properties, and bitmap contexts over caller memory whose images are copies of its pixels (what a layer
// shows can be read back). There is no display to put them on.
using System;
using System.Runtime.InteropServices;
using Foundation;

namespace CoreGraphics
{
    public record struct CGPoint(NFloat X, NFloat Y)
    {
        public CGPoint(double x, double y) : this((NFloat)x, (NFloat)y) { }
    }

    public record struct CGSize(NFloat Width, NFloat Height)
    {
        public CGSize(double width, double height) : this((NFloat)width, (NFloat)height) { }
    }

    public record struct CGRect(NFloat X, NFloat Y, NFloat Width, NFloat Height)
    {
        public CGRect(double x, double y, double width, double height) : this((NFloat)x, (NFloat)y, (NFloat)width, (NFloat)height) { }
        public CGRect(CGPoint location, CGSize size) : this(location.X, location.Y, size.Width, size.Height) { }
        public CGPoint Location => new CGPoint(X, Y);
        public CGSize Size => new CGSize(Width, Height);
        public NFloat Left => X;
        public NFloat Top => Y;
        public NFloat Right => X + Width;
        public NFloat Bottom => Y + Height;
    }

    public enum CGImageAlphaInfo : uint { None = 0, PremultipliedLast = 1, PremultipliedFirst = 2, Last = 3, First = 4, NoneSkipLast = 5, NoneSkipFirst = 6 }

    [Flags]
    public enum CGBitmapFlags : uint { None = 0, ByteOrderDefault = 0, ByteOrder32Little = 2 << 12, ByteOrder32Big = 4 << 12 }

    public class CGColorSpace : IDisposable
    {
        private CGColorSpace(string name) { Name = name; }
        public string Name { get; }
        public static CGColorSpace CreateDeviceRGB() => new CGColorSpace("DeviceRGB");
        public void Dispose() { }
    }

    public class CGDataProvider
    {
        private readonly byte[] _bytes;
        internal CGDataProvider(byte[] bytes) { _bytes = bytes; }
        public NSData CopyData() => new NSData(_bytes);
    }

    /// <summary>An image: its own copy of the pixels, in the layout of the context it came from.</summary>
    public class CGImage : IDisposable
    {
        internal CGImage(byte[] pixels, nint width, nint height, nint bytesPerRow, uint bitmapInfo)
        {
            DataProvider = new CGDataProvider(pixels);
            Width = width; Height = height; BytesPerRow = bytesPerRow; BitmapInfo = bitmapInfo;
        }
        public nint Width { get; }
        public nint Height { get; }
        public nint BytesPerRow { get; }
        public uint BitmapInfo { get; }
        public CGDataProvider DataProvider { get; }
        public void Dispose() { }
    }

    /// <summary>A bitmap context drawing into the caller's memory, as the host's does.</summary>
    public class CGBitmapContext : IDisposable
    {
        private readonly IntPtr _data;
        private readonly uint _bitmapInfo;

        public CGBitmapContext(IntPtr data, nint width, nint height, nint bitsPerComponent, nint bytesPerRow, CGColorSpace colorSpace, CGImageAlphaInfo bitmapInfo)
        {
            _data = data; Width = width; Height = height; BytesPerRow = bytesPerRow; _bitmapInfo = (uint)bitmapInfo;
        }

        public nint Width { get; }
        public nint Height { get; }
        public nint BytesPerRow { get; }

        /// <summary>A copy of the context's pixels as they are now.</summary>
        public CGImage ToImage()
        {
            var pixels = new byte[(int)(BytesPerRow * Height)];
            if (_data != IntPtr.Zero) Marshal.Copy(_data, pixels, 0, pixels.Length);
            return new CGImage(pixels, Width, Height, BytesPerRow, _bitmapInfo);
        }

        public void Dispose() { }
    }

    public class CGColor
    {
        public CGColor(NFloat red, NFloat green, NFloat blue, NFloat alpha) { Red = red; Green = green; Blue = blue; Alpha = alpha; }
        public NFloat Red { get; }
        public NFloat Green { get; }
        public NFloat Blue { get; }
        public NFloat Alpha { get; }
    }
}

namespace CoreAnimation
{
    using CoreGraphics;

    public class CALayer : NSObject
    {
        public CGColor BackgroundColor { get; set; }
        public CGColor BorderColor { get; set; }
        public NFloat BorderWidth { get; set; }
        /// <summary>What the layer shows (a CGImage), at ContentsScale pixels a point.</summary>
        public object Contents { get; set; }
        public NFloat ContentsScale { get; set; } = 1;
    }

    public class CAMediaTimingFunction : NSObject
    {
        public static readonly NSString EaseInEaseOut = new NSString("easeInEaseOut");
        private CAMediaTimingFunction(string name) { Name = name; }
        public string Name { get; }
        public static CAMediaTimingFunction FromName(NSString name) => new CAMediaTimingFunction(name);
    }
}
