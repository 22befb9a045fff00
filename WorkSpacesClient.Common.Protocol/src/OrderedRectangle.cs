/*
 * Wraps a System.Drawing.Rectangle with an Index, so ScreensAligner can move rectangles and still
 * return them in input order. X, Y, Width and Height read through to the wrapped struct.
 */
using System;
using System.Drawing;

namespace WorkSpacesClient.Common.Protocol
{
    public class OrderedRectangle
    {
        public OrderedRectangle()
        {
           
        }

        public OrderedRectangle(int x, int y, int width, int height) 
        {
            Rectangle = new System.Drawing.Rectangle(x, y, width, height);
        }

        public OrderedRectangle(Rectangle rec) 
        {
            Rectangle = rec;
        }
        public int Index { get; set; }
        public Rectangle Rectangle { get; set; }
        public int X => Rectangle.X;
        public int Y => Rectangle.Y;
        public int Width => Rectangle.Width;
        public int Height => Rectangle.Height;

        public void Offset(Point offset)
        {
            // Rectangle is a struct and the property hands back a copy, so the copy is offset and
            // written back; offsetting the property value directly would be lost.
            var rec = this.Rectangle;
            rec.Offset(offset);
            this.Rectangle = rec;
        }

        public bool IntersectsWith(OrderedRectangle rec)
        {
            return this.Rectangle.IntersectsWith(rec.Rectangle);
        }

        public static OrderedRectangle Intersect(OrderedRectangle rec1, OrderedRectangle rec2)
        {
            // Rectangle.Intersect yields an empty rectangle when the two do not overlap.
            return new OrderedRectangle(Rectangle.Intersect(rec1.Rectangle, rec2.Rectangle));
        }

        /// <summary>
        /// Never assigned, so it holds null; GetNearestRectangles starts its result pair from it.
        /// </summary>
        public static readonly OrderedRectangle Empty;
    }
}
