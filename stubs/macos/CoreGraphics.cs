// Stand-in for the macOS host (Xamarin.Mac CoreGraphics and CoreAnimation): geometry values and
// plain layer properties, nothing is drawn.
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
    }

    public class CAMediaTimingFunction : NSObject
    {
        public static readonly NSString EaseInEaseOut = new NSString("easeInEaseOut");
        private CAMediaTimingFunction(string name) { Name = name; }
        public string Name { get; }
        public static CAMediaTimingFunction FromName(NSString name) => new CAMediaTimingFunction(name);
    }
}
