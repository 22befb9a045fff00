/*
 * Moves screen rectangles that may overlap or leave gaps so they sit against each other, then
 * returns them in input order. Align first places the rectangle at the origin, or the first one,
 * together with every rectangle already touching it. It then repeatedly takes the unplaced
 * rectangle nearest the placed ones, gathers its touching group with GetAlignedSet and shifts the
 * whole group by one offset from GetAlignOffset, which keeps the layout inside the group.
 * _toBeAligned is emptied and _aligned filled as this runs, so the instance's state is used up by
 * one Align call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace WorkSpacesClient.Common.Protocol
{
    public class ScreensAligner
    {
        /// <summary>
        /// The first eight values cover a rectangle clear of the main one and the Intersect values
        /// an overlapping one; GetAlignOffset maps each to a shift.
        /// </summary>
        public enum RelativePosition
        {
            Top,
            UpperRight,
            Right,
            BottomRight,
            Bottom,
            BottomLeft,
            Left,
            UpperLeft,
            IntersectTop,
            IntersectUpperRight,
            IntersectRight,
            IntersectBottomRight,
            IntersectBottom,
            IntersectBottomLeft,
            IntersectLeft,
            IntersectUpperLeft
        }

        /// <summary>
        /// Rectangles whose positions are final; members are never moved again.
        /// </summary>
        private readonly List<OrderedRectangle> _aligned = new List<OrderedRectangle>();
        /// <summary>
        /// Rectangles not yet placed; at construction it holds every input rectangle.
        /// </summary>
        private readonly List<OrderedRectangle> _toBeAligned = new List<OrderedRectangle>();

        public ScreensAligner(List<Rectangle> rectangles)
        {
            for (int i = 0; i < rectangles.Count; i++)
            {
                // Index keeps the input position, so the moved rectangles can be returned in their
                // original order.
                _toBeAligned.Add(new OrderedRectangle() { Index = i, Rectangle = rectangles[i] });
            }
        }

        public List<Rectangle> Align()
        {
            // Start alignment with the primary anchor point
            OrderedRectangle first = _toBeAligned.FirstOrDefault(c => c.X == 0 && c.Y == 0);
            // No primary screen, start the alignment from the first screen provided
            if (first == null)
            {
                first = _toBeAligned[0];
            }
            // The anchor group is added with no offset, so the anchor and the rectangles touching
            // it keep their coordinates.
            foreach (OrderedRectangle rec in GetAlignedSet(first))
            {
                _aligned.Add(rec);
            }
            // GetAlignedSet removes at least the chosen rectangle on each pass, so the loop ends.
            while (_toBeAligned.Any())
            {
                OrderedRectangle next = GetNearestNotAligned();
                IList<OrderedRectangle> set2 = GetAlignedSet(next);
                // The group is offset as a whole against the placed set, keeping the group's own
                // layout.
                Align(_aligned, set2);
            }
            // Sorting by Index restores input order.
            return _aligned.OrderBy(c => c.Index).Select(c => c.Rectangle).ToList();
        }

        /// <summary>
        /// Takes the nearest or first overlapping pair between the placed set and the new group,
        /// computes the shift that sets the group's member against the placed one, and applies that
        /// same shift to every group member before marking it placed.
        /// </summary>
        internal void Align(IList<OrderedRectangle> set1, IList<OrderedRectangle> set2)
        {
            (OrderedRectangle mainRectangle, OrderedRectangle relativeRectangle) = GetNearestRectangles(set1, set2);
            Point offset = GetAlignOffset(mainRectangle, relativeRectangle);
            foreach (OrderedRectangle rectangle in set2)
            {
                _toBeAligned.RemoveAll(c => c == rectangle);
                rectangle.Offset(offset);
                _aligned.Add(rectangle);
            }
        }

        public static bool RectanglesAligned(OrderedRectangle rec1, OrderedRectangle rec2)
        {
            return RectanglesAligned(rec1.Rectangle, rec2.Rectangle);
        }

        /// <summary>
        /// True when the two do not overlap and sit edge to edge. Either the bounding box is
        /// exactly as wide as both widths together while its height is no more than both heights,
        /// or the reverse. Example: (0,0,100,100) and (100,20,50,50) give widthDiff 150 = widthSum
        /// 150 and heightDiff 100 &lt;= 150, so true; moving the second to x 101 makes widthDiff
        /// 151 and false. A corner touch such as (100,100,50,50) also counts.
        /// </summary>
        public static bool RectanglesAligned(Rectangle rec1, Rectangle rec2)
        {
            // Rectangle.IntersectsWith uses strict comparisons, so rectangles that only share an
            // edge do not count as intersecting here.
            if (rec1.IntersectsWith(rec2))
            {
                return false;
            }
            int maxY = System.Math.Max(rec1.Bottom, rec2.Bottom);
            int minY = System.Math.Min(rec1.Top, rec2.Top);
            int maxX = System.Math.Max(rec1.Right, rec2.Right);
            int minX = System.Math.Min(rec1.Left, rec2.Left);
            int widthSum = rec1.Width + rec2.Width;
            int heightSum = rec1.Height + rec2.Height;
            int heightDiff = maxY - minY;
            int widthDiff = maxX - minX;
            if (widthDiff == widthSum && heightDiff <= heightSum)
            {
                return true;
            }
            else if (heightDiff == heightSum && widthDiff <= widthSum)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the squared distance between the closest pair of corners, skipping the square
        /// root since results are only compared. Example: corners (100,0) and (103,4) give 9 + 16 =
        /// 25.
        /// </summary>
        internal static double Distance(OrderedRectangle rec1, OrderedRectangle rec2)
        {
            double result = double.MaxValue;
            Point[] p1 =
            {
                new Point(rec1.X, rec1.Y), new Point(rec1.X+rec1.Width, rec1.Y), new Point(rec1.X+rec1.Width, rec1.Y+rec1.Height), new Point(rec1.X, rec1.Y+rec1.Height)
            };
            Point[] p2 =
            {
                new Point(rec2.X, rec2.Y), new Point(rec2.X+rec2.Width, rec2.Y), new Point(rec2.X+rec2.Width, rec2.Y+rec2.Height), new Point(rec2.X, rec2.Y+rec2.Height)
            };
            foreach (Point a in p1)
            {
                foreach (Point b in p2)
                {
                    double d = System.Math.Pow((a.X - b.X), 2) + System.Math.Pow((a.Y - b.Y), 2);
                    if (d < result)
                    {
                        result = d;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Classifies where relativeRectangle lies compared with mainRectangle. When they overlap
        /// and the relative one starts above or reaches below the main one, the shape of the
        /// overlap picks a top or bottom, corner or side variant. Any other case goes to the
        /// clear-of-each-other checks. An overlap held vertically inside the main rectangle
        /// therefore ends up as Right or Left.
        /// </summary>
        public static RelativePosition GetRelativePosition(OrderedRectangle mainRectangle, OrderedRectangle relativeRectangle)
        {
            if (mainRectangle.IntersectsWith(relativeRectangle))
            {
                OrderedRectangle intersect = OrderedRectangle.Intersect(mainRectangle, relativeRectangle);
                if (relativeRectangle.Y < mainRectangle.Y)
                {
                    // The overlap spans the full width of one rectangle, so the two are stacked
                    // and only a vertical push is needed.
                    if (intersect.Width == relativeRectangle.Width || intersect.Width == mainRectangle.Width)
                    {
                        return RelativePosition.IntersectTop;
                    }
                    else if (intersect.Height == intersect.Width)
                    {
                        // Corner case
                        if (relativeRectangle.X < mainRectangle.X)
                        {
                            return RelativePosition.IntersectUpperLeft;
                        }
                        else
                        {
                            return RelativePosition.IntersectUpperRight;
                        }
                    }
                    else if (intersect.Height > intersect.Width)
                    {
                        // Side case
                        if (relativeRectangle.X < mainRectangle.X)
                        {
                            return RelativePosition.IntersectLeft;
                        }
                        else
                        {
                            return RelativePosition.IntersectRight;
                        }
                    }
                    else
                    {
                        // Default case
                        return RelativePosition.IntersectTop;
                    }
                }
                else if ((relativeRectangle.Y+relativeRectangle.Height) > (mainRectangle.Y+ mainRectangle.Height))
                {
                    // Mirrors the branch above for a relative rectangle that reaches below the
                    // main one.
                    if (intersect.Width == relativeRectangle.Width || intersect.Width == mainRectangle.Width)
                    {
                        return RelativePosition.IntersectBottom;
                    }
                    else if (intersect.Height == intersect.Width)
                    {
                        // Corner case
                        if (relativeRectangle.X < mainRectangle.X)
                        {
                            return RelativePosition.IntersectBottomLeft;
                        }
                        else
                        {
                            return RelativePosition.IntersectBottomRight;
                        }
                    }
                    else if (intersect.Height > intersect.Width)
                    {
                        // Side case
                        if (relativeRectangle.X < mainRectangle.X)
                        {
                            return RelativePosition.IntersectLeft;
                        }
                        else
                        {
                            return RelativePosition.IntersectRight;
                        }
                    }
                    else
                    {
                        // Default case
                        return RelativePosition.IntersectBottom;
                    }
                }
            }
            // Alignment case
            if ((relativeRectangle.Y + relativeRectangle.Height) < mainRectangle.Y)
            {
                // The relative rectangle lies wholly above; a strict overlap of the horizontal
                // ranges makes it Top.
                if (System.Math.Max(mainRectangle.X,relativeRectangle.X) < System.Math.Min((mainRectangle.X+mainRectangle.Width), (relativeRectangle.X+relativeRectangle.Width)))
                {
                    return RelativePosition.Top;
                }
                else if ((relativeRectangle.X + relativeRectangle.Width) >= mainRectangle.X)
                {
                    return RelativePosition.UpperRight;
                }
                else
                {
                    return RelativePosition.UpperLeft;
                } 
            }
            else if (relativeRectangle.Y > (mainRectangle.Y+mainRectangle.Height))
            {
                // The same horizontal test for a rectangle lying wholly below.
                if (System.Math.Max(mainRectangle.X, relativeRectangle.X) < System.Math.Min((mainRectangle.X + mainRectangle.Width), (relativeRectangle.X + relativeRectangle.Width)))
                {
                    return RelativePosition.Bottom;
                }
                else if ((relativeRectangle.X + relativeRectangle.Width) >= mainRectangle.X)
                {
                    return RelativePosition.BottomRight;
                }
                else
                {
                    return RelativePosition.BottomLeft;
                }
            }
            else
            {
                // Sides
                if (relativeRectangle.X >= mainRectangle.X)
                {
                    return RelativePosition.Right;
                }
                else
                {
                    return RelativePosition.Left;
                }
            }
        }

        /// <summary>
        /// Returns the translation that sets relativeRectangle against mainRectangle. For a gap it
        /// closes the distance on one or both axes; for an overlap it pushes out by the overlap's
        /// width or height. Example: main (0,0,100,100) and relative (120,10,50,50) classify as
        /// Right, giving (100 - 120, 0) = (-20, 0), so the relative rectangle ends at x 100.
        /// </summary>
        internal static Point GetAlignOffset(OrderedRectangle mainRectangle, OrderedRectangle relativeRectangle)
        {
            RelativePosition position = GetRelativePosition(mainRectangle, relativeRectangle);
            // Computed for every case but only read by the Intersect cases; with no overlap it is
            // an empty rectangle.
            OrderedRectangle inter = OrderedRectangle.Intersect(mainRectangle, relativeRectangle);
            switch (position)
            {
                case RelativePosition.Top:
                    // Example: main Y 0 and relative (10,-150,50,100) have a bottom of -50, so the
                    // shift is (0,50), which sets its bottom on 0.
                    return new Point(0, mainRectangle.Y - (relativeRectangle.Y + relativeRectangle.Height));
                case RelativePosition.UpperRight:
                    return new Point((mainRectangle.X+mainRectangle.Width)-relativeRectangle.X, mainRectangle.Y - (relativeRectangle.Y + relativeRectangle.Height));
                case RelativePosition.Right:
                    return new Point((mainRectangle.X + mainRectangle.Width) - relativeRectangle.X, 0);
                case RelativePosition.BottomRight:
                    return new Point((mainRectangle.X + mainRectangle.Width) - relativeRectangle.X, (mainRectangle.Y+mainRectangle.Height) - relativeRectangle.Y);
                case RelativePosition.Bottom:
                    return new Point(0, (mainRectangle.Y+mainRectangle.Height) - relativeRectangle.Y);
                case RelativePosition.BottomLeft:
                    return new Point( mainRectangle.X - (relativeRectangle.X+relativeRectangle.Width), (mainRectangle.Y+mainRectangle.Height) - relativeRectangle.Y);
                case RelativePosition.Left:
                    return new Point(mainRectangle.X - (relativeRectangle.X+relativeRectangle.Width), 0);
                case RelativePosition.UpperLeft:
                    return new Point(mainRectangle.X - (relativeRectangle.X+relativeRectangle.Width), mainRectangle.Y - (relativeRectangle.Y+relativeRectangle.Height));
                case RelativePosition.IntersectTop:
                    return new Point(0, -inter.Height);
                case RelativePosition.IntersectBottom:
                    return new Point(0, inter.Height);
                case RelativePosition.IntersectLeft:
                    return new Point(-inter.Width, 0);
                case RelativePosition.IntersectRight:
                    return new Point(inter.Width, 0);
                case RelativePosition.IntersectUpperRight:
                    return new Point(inter.Width, -inter.Height);
                case RelativePosition.IntersectBottomRight:
                    return new Point(inter.Width, inter.Height);
                case RelativePosition.IntersectBottomLeft:
                    return new Point(-inter.Width, inter.Height);
                case RelativePosition.IntersectUpperLeft:
                    return new Point(-inter.Width, -inter.Height);
                default:
                    return Point.Empty;
            }
        }

        /// <summary>
        /// Moves relativeRectangle in place and returns that same instance.
        /// </summary>
        public static OrderedRectangle AlignRectangles(OrderedRectangle mainRectangle, OrderedRectangle relativeRectangle)
        {
            Point align = GetAlignOffset(mainRectangle, relativeRectangle);
            relativeRectangle.Offset(align);
            return relativeRectangle;
        }

        /// <summary>
        /// Picks the unplaced rectangle that overlaps or is closest to any placed one.
        /// </summary>
        internal OrderedRectangle GetNearestNotAligned()
        {
            return GetNearestRectangles(_aligned, _toBeAligned).Item2;
        }

        /// <summary>
        /// Returns the first overlapping pair met in iteration order. Otherwise it returns the pair
        /// with the smallest squared corner distance, and strict less-than keeps the earliest pair
        /// on ties. If either set is empty the result holds two OrderedRectangle.Empty values.
        /// </summary>
        internal Tuple<OrderedRectangle, OrderedRectangle> GetNearestRectangles(IList<OrderedRectangle> set1, IList<OrderedRectangle> set2)
        {
            Tuple<OrderedRectangle, OrderedRectangle> mostNear = new Tuple<OrderedRectangle, OrderedRectangle>(OrderedRectangle.Empty, OrderedRectangle.Empty);
            double minDistance = double.MaxValue;
            foreach (OrderedRectangle rec1 in set1)
            {
                foreach (OrderedRectangle rec2 in set2)
                {
                    if (rec1.IntersectsWith(rec2))
                    {
                        return new Tuple<OrderedRectangle, OrderedRectangle>(rec1, rec2);
                    }
                    double distance = Distance(rec1, rec2);
                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        mostNear = new Tuple<OrderedRectangle, OrderedRectangle>(rec1, rec2);
                    }
                }
            }
            return mostNear;
        }

        /// <summary>
        /// Removes rec from _toBeAligned, then collects every unplaced rectangle that touches rec
        /// or a rectangle collected after it, removing each as it is taken; the list starts with
        /// rec.
        /// </summary>
        public IList<OrderedRectangle> GetAlignedSet(OrderedRectangle rec)
        {
            List<OrderedRectangle> list = new List<OrderedRectangle>() { rec };
            _toBeAligned.RemoveAll(c => c == rec);
            GetAlignedSet(rec, list);
            return list;
        }

        /// <summary>
        /// Depth-first collection into list. A candidate the inner scan finds overlapping another
        /// unplaced rectangle is left out, so overlapping screens stay for Align to push apart.
        /// </summary>
        private void GetAlignedSet(OrderedRectangle rec, IList<OrderedRectangle> list)
        {
            // Recursion can shrink the list below i. ElementAtOrDefault then yields null and the
            // scan moves down to the indices still in range instead of throwing.
            for (int i = _toBeAligned.Count - 1; i >= 0; i--)
            {
                OrderedRectangle current = _toBeAligned.ElementAtOrDefault(i);
                if (current == null)
                {
                    continue;
                }
                for (int j = _toBeAligned.Count - 2; j >= 0; j--)
                {
                    OrderedRectangle next = _toBeAligned.ElementAtOrDefault(j);
                    if (next != null && next != current && current.IntersectsWith(next))
                    {
                        current = null;
                        break;
                    }
                }
                // Only rectangles touching rec edge to edge join the group; the recursion then
                // extends the chain from the one just added.
                if (current != null && RectanglesAligned(rec, current))
                {
                    list.Add(current);
                    _toBeAligned.RemoveAll(c => c == current);
                    GetAlignedSet(current, list);
                }
            }
        }
    }
}
