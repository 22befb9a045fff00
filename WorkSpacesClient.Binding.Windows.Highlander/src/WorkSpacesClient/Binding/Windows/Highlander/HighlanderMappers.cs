/*
 * Reads a native array of rectangles into managed DirtyRectangle objects, and folds any such
 * sequence into the single bounding Rectangle that covers them all.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Binding.Windows.Highlander
{
    public static class HighlanderMappers
    {
        public static IEnumerable<DirtyRectangle> DirtyRectanglesFromHighlander(IntPtr dirtyRectanglesPtr, int numberOfRectangles)
        {
            var dirtyRectangles = new List<DirtyRectangle>();
            IntPtr item = dirtyRectanglesPtr;
            // Each rectangle is four consecutive ints, X, Y, Width and Height, so entry i starts
            // 16 * i bytes after dirtyRectanglesPtr; a count of zero or less returns an empty list
            // without touching the pointer.
            for (var i = 0; i < numberOfRectangles; i++)
            {
                IntPtr x = item;
                var x1 = (int)Marshal.PtrToStructure(x, typeof(int));
                IntPtr y = IntPtr.Add(x, sizeof(int));
                var y1 = (int)Marshal.PtrToStructure(y, typeof(int));
                IntPtr width = IntPtr.Add(y, sizeof(int));
                var width1 = (int)Marshal.PtrToStructure(width, typeof(int));
                IntPtr height = IntPtr.Add(width, sizeof(int));
                var height1 = (int)Marshal.PtrToStructure(height, typeof(int));
                IntPtr itemAfterRectangle = IntPtr.Add(height, sizeof(int));
                item = itemAfterRectangle;
                dirtyRectangles.Add(new DirtyRectangle { X = x1, Y = y1, Width = width1, Height = height1 });
            }
            return dirtyRectangles;
        }

        /// <summary>
        /// Fails with ArgumentException when the sequence is null, empty or starts with a null
        /// entry.
        /// </summary>
        public static Rectangle GetCompleteDirtyRectangle(this IEnumerable<DirtyRectangle> dirtyRectangles)
        {
            var fistItem = dirtyRectangles?.FirstOrDefault();

            if (fistItem == null)
            {
                throw new System.ArgumentException("dirtyRectangles");
            }

            // Bounds start from the first rectangle, then widen to the smallest left and top edges
            // and the largest right and bottom edges. For (10,20,30,40) and (5,50,10,10): x1 = 5,
            // y1 = 20, x2 = 40, y2 = 60, giving X 5, Y 20, Width 35, Height 40.
            int x1 = fistItem.X;
            int y1 = fistItem.Y;
            int x2 = fistItem.X + fistItem.Width;
            int y2 = fistItem.Y + fistItem.Height;

            foreach (var dirtyRectangle in dirtyRectangles)
            {
                if (x1 > dirtyRectangle.X)
                {
                    x1 = dirtyRectangle.X;
                }
                if (y1 > dirtyRectangle.Y)
                {
                    y1 = dirtyRectangle.Y;
                }
                if (x2 < dirtyRectangle.X + dirtyRectangle.Width)
                {
                    x2 = dirtyRectangle.X + dirtyRectangle.Width;
                }
                if (y2 < dirtyRectangle.Y + dirtyRectangle.Height)
                {
                    y2 = dirtyRectangle.Y + dirtyRectangle.Height;
                }
            }
            return new Rectangle { X = x1, Y = y1, Width = x2 - x1, Height = y2 - y1 };
        }
    }
}
