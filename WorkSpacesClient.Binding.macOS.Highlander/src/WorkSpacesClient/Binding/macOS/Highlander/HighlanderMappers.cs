/*
 * Converts a native dirty-rectangle buffer into managed DirtyRectangle objects and merges any set
 * of them into one bounding Rectangle. DirtyRectanglesFromHighlander reads the raw memory, and the
 * GetCompleteDirtyRectangle extension takes its output to get the single area covering every
 * change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Binding.macOS.Highlander {
public static class HighlanderMappers
    {
        /// <summary>
        /// Reads numberOfRectangles records of four consecutive ints (x, y, width, height), 16
        /// bytes each, advancing bufferPtr after every field; a count of zero or less returns an
        /// empty list without touching the pointer.
        /// </summary>
        public static IEnumerable<DirtyRectangle> DirtyRectanglesFromHighlander(IntPtr dirtyRectanglesPtr, int numberOfRectangles)
        {
            var dirtyRectangles = new List<DirtyRectangle>();
            var bufferPtr = dirtyRectanglesPtr;

            for (var i = 0; i < numberOfRectangles; i++)
            {
                int x = (int)Marshal.PtrToStructure(bufferPtr, typeof(int));
                bufferPtr = bufferPtr + sizeof(int);
                int y = (int)Marshal.PtrToStructure(bufferPtr, typeof(int));
                bufferPtr = bufferPtr + sizeof(int);
                int width = (int)Marshal.PtrToStructure(bufferPtr, typeof(int));
                bufferPtr = bufferPtr + sizeof(int);
                int height = (int)Marshal.PtrToStructure(bufferPtr, typeof(int));
                bufferPtr = bufferPtr + sizeof(int);
                dirtyRectangles.Add(new DirtyRectangle{X = x, Y = y, Width = width, Height = height});
            }

            return (dirtyRectangles);
        }

        /// <summary>
        /// Throws ArgumentException when the sequence is null or empty. Example: (10,10,5,5) and
        /// (0,20,4,4) give minX 0, minY 10, maxX 15, maxY 24, so the result is (0,10,15,14). The
        /// sequence is enumerated twice, once here and once in the loop.
        /// </summary>
        public static Rectangle GetCompleteDirtyRectangle(this IEnumerable<DirtyRectangle> dirtyRectangles)
        {
            var firstDirtyRectangle = dirtyRectangles?.FirstOrDefault();

            if (firstDirtyRectangle == null)
            {
                throw new ArgumentException(nameof(dirtyRectangles));
            }

            int minX = firstDirtyRectangle.X;
            int minY = firstDirtyRectangle.Y;
            int maxX = firstDirtyRectangle.X + firstDirtyRectangle.Width;
            int maxY = firstDirtyRectangle.Y + firstDirtyRectangle.Height;

            // The first rectangle is visited again here, which changes nothing because it already
            // set the bounds.
            foreach (var dirtyRectangle in dirtyRectangles)
            {
                if (minX > dirtyRectangle.X)
                {
                    minX = dirtyRectangle.X;
                }
                if (minY > dirtyRectangle.Y)
                {
                    minY = dirtyRectangle.Y;
                }
                if (maxX < dirtyRectangle.X + dirtyRectangle.Width)
                {
                    maxX = dirtyRectangle.X + dirtyRectangle.Width;
                }
                if (maxY < dirtyRectangle.Y + dirtyRectangle.Height)
                {
                    maxY = dirtyRectangle.Y + dirtyRectangle.Height;
                }
            }

            return new Rectangle{X = minX, Y = minY, Width = maxX - minX, Height = maxY - minY};
        }
    }

    public class DirtyRectangle
    {
        public int X { set; get; }

        public int Y { set; get; }

        public int Width { set; get; }

        public int Height { set; get; }
    }
}
