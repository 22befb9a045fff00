using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Protocol
{
    /// <summary>
    /// Debug logging of cursor shapes received from the protocol.
    /// </summary>
    public static class ShapeDataExtensions
    {
        /// <summary>
        /// One line with the shape's type, size and hotspot.
        /// </summary>
        public static void LogCursorSummary(this ShapeData shape)
        {
            Log.Debug($"Cursor shape: {shape.ShapeDataType} {shape.Width}x{shape.Height} hotspot ({shape.HotX},{shape.HotY})");
        }

        /// <summary>
        /// The summary plus the mask depths and data sizes that validation checks.
        /// </summary>
        public static void LogCursor(ShapeData shape)
        {
            shape.LogCursorSummary();
            Log.Debug($"Cursor data: AndDepth {shape.AndDepth}, XorDepth {shape.XorDepth}, DataSizeInBytes {shape.DataSizeInBytes}, Data length {shape.Data?.Length ?? 0}");
        }
    }
}
