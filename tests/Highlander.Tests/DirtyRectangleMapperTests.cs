/*
 * Tests the Windows and macOS mappers that read packed dirty rectangles from unmanaged memory and
 * merge them into one bounding box. Native copies the ints into a block that the caller owns, and
 * each test frees it in finally, even when an assertion fails.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using MacMappers = WorkSpacesClient.Binding.macOS.Highlander.HighlanderMappers;
using WindowsMappers = WorkSpacesClient.Binding.Windows.Highlander.HighlanderMappers;

namespace Highlander.Tests
{
    /// <summary>
    /// The image-delta callback hands over dirty rectangles as packed (x, y, width, height) ints;
    /// each platform's mapper reads them and the window redraws their bounding box.
    /// </summary>
    public class DirtyRectangleMapperTests
    {
        private static IntPtr Native(params int[] values)
        {
            // Four ints per rectangle, so two rectangles take 32 bytes.
            var ptr = Marshal.AllocHGlobal(values.Length * sizeof(int));
            Marshal.Copy(values, 0, ptr, values.Length);
            return ptr;
        }

        [Fact]
        public void WindowsMapperReadsPackedRectanglesIntoTheirBoundingBox()
        {
            // Rectangles (0,0,10,10) and (20,5,5,20). Their right edges are 10 and 25 and their
            // bottom edges are 10 and 25, so the box is 0,0,25,25.
            var ptr = Native(0, 0, 10, 10, 20, 5, 5, 20);
            try
            {
                var rectangles = WindowsMappers.DirtyRectanglesFromHighlander(ptr, 2).ToList();
                // The second rectangle pins the field order as x, y, width, height.
                Assert.Equal(new[] { 20, 5, 5, 20 }, new[] { rectangles[1].X, rectangles[1].Y, rectangles[1].Width, rectangles[1].Height });
                Assert.Equal(new System.Drawing.Rectangle(0, 0, 25, 25), WindowsMappers.GetCompleteDirtyRectangle(rectangles));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        [Fact]
        public void MacMapperReadsPackedRectanglesIntoTheirBoundingBox()
        {
            // (-4,3,2,2) and (1,1,1,1): the box runs from left -4 to right 2 and from top 1 to
            // bottom 5, giving width 6 and height 4; a negative x is kept.
            var ptr = Native(-4, 3, 2, 2, 1, 1, 1, 1);
            try
            {
                var rectangles = MacMappers.DirtyRectanglesFromHighlander(ptr, 2).ToList();
                Assert.Equal(new System.Drawing.Rectangle(-4, 1, 6, 4), MacMappers.GetCompleteDirtyRectangle(rectangles));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        [Fact]
        public void NoRectanglesHaveNoBoundingBox()
        {
            // With a count of 0, the zero pointer yields an empty sequence. Both mappers throw
            // ArgumentException for an empty or null input rather than return a box.
            Assert.Empty(WindowsMappers.DirtyRectanglesFromHighlander(IntPtr.Zero, 0));
            Assert.Throws<ArgumentException>(() => WindowsMappers.GetCompleteDirtyRectangle(WindowsMappers.DirtyRectanglesFromHighlander(IntPtr.Zero, 0)));
            Assert.Throws<ArgumentException>(() => MacMappers.GetCompleteDirtyRectangle(null));
        }
    }
}
