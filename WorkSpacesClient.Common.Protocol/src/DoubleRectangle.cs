/*
 * Rectangle with an integer origin and fractional width and height, which can be converted to a
 * System.Drawing.Rectangle.
 */
using System.Drawing;

namespace WorkSpacesClient.Common.Protocol
{
    public class DoubleRectangle
    {
        public DoubleRectangle()
        {
        }

        public DoubleRectangle(int x, int y, double width, double height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public int X { get; set; }
        public int Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public Rectangle ToRectangle()
        {
            // The casts truncate toward zero, so a width of 99.9 becomes 99.
            return new Rectangle(X, Y, (int) Width, (int) Height);
        }
    }
}
