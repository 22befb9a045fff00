/*
 * Tests for the mappers that turn native PCoIP callback memory into managed values. Each test
 * fills unmanaged buffers with Marshal in the layout the mapper reads, calls the mapper, and frees
 * the buffers in finally.
 */
using System;
using System.Runtime.InteropServices;
using WorkSpacesClient.Binding.Droid.PCoIP;
using WorkSpacesClient.Common.Protocol;
using Xunit;

namespace Droid.Tests
{
    public class PcoipMapperTests
    {
        [Fact]
        public void TopologiesAreReadAsTwentyEightByteRecords()
        {
            // Two native display records: x, y, width, height, rotation, port.
            var records = new int[] { 0, 0, 1920, 1080, 0, 50002, 1920, 0, 1280, 1024, 1, 50002 };
            // One 4-byte slot for each int in records.
            var ptr = Marshal.AllocHGlobal(records.Length * 4);
            try
            {
                Marshal.Copy(records, 0, ptr, records.Length);
                // The record count is passed separately from the pointer.
                var topologies = DroidTopologyCallbackMapper.MapPointerToTopologies(2, ptr);

                // The second record's x, y, width and height become the screen area. Its rotation
                // value of 1 reads as Degree90.
                Assert.Equal(new System.Drawing.Rectangle(1920, 0, 1280, 1024), topologies[1].ScreenArea);
                Assert.Equal(ScreenRotation.Degree90, topologies[1].Rotation);
                // The reverse mapping, from the managed rotation back to the native enum, must
                // agree.
                Assert.Equal(PCoIPClientDisplayRotation.PCOIP_CLIENT_DISPLAY_ROTATION_90_DEG, DroidTopologyCallbackMapper.MapRotationToPcoipRotation(ScreenRotation.Degree90));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        [Fact]
        public void CursorShapeIsReadFromItsFixedOffsetsAndVisibilityFromThePointerValue()
        {
            // The pixel bytes sit in their own buffer. The shape block points to them.
            var pixels = new byte[] { 1, 2, 3, 4 };
            var pixelPtr = Marshal.AllocHGlobal(pixels.Length);
            var shapePtr = Marshal.AllocHGlobal(32);
            try
            {
                Marshal.Copy(pixels, 0, pixelPtr, pixels.Length);
                // The int at offset 0 is 1, which the mapper reads as a color shape.
                Marshal.WriteInt32(shapePtr, 1);
                // Six single bytes at offsets 4 to 9: hot x, hot y, width, height, AND depth and
                // XOR depth.
                Marshal.Copy(new byte[] { 3, 4, 16, 32, 1, 24 }, 0, shapePtr + 4, 6);
                // The pixel pointer goes at offset 16, and the pixel byte count at offset 24.
                Marshal.WriteIntPtr(shapePtr + 16, pixelPtr);
                Marshal.WriteInt32(shapePtr + 24, pixels.Length);

                var shape = PCoIPCursorCallbackMapper.MapPointerToShapeData(shapePtr);

                Assert.Equal(ShapeDataType.Color, shape.ShapeDataType);
                Assert.Equal((3, 4, 16, 32, 1, 24), ((int)shape.HotX, (int)shape.HotY, (int)shape.Width, (int)shape.Height, (int)shape.AndDepth, (int)shape.XorDepth));
                Assert.Equal(pixels, shape.Data);
                // A zero pointer gives no shape. For visibility, only the pointer's value counts:
                // zero is hidden and any nonzero value, such as 1, is visible.
                Assert.Null(PCoIPCursorCallbackMapper.MapPointerToShapeData(IntPtr.Zero));
                Assert.False(PCoIPCursorCallbackMapper.MapPointerToVisibility(IntPtr.Zero));
                Assert.True(PCoIPCursorCallbackMapper.MapPointerToVisibility((IntPtr)1));
            }
            finally
            {
                // Both buffers are freed even if an assertion fails.
                Marshal.FreeHGlobal(shapePtr);
                Marshal.FreeHGlobal(pixelPtr);
            }
        }
    }
}
