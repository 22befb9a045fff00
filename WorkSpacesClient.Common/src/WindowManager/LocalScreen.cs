namespace WorkSpacesClient.Common.WindowManager
{
    using System;
    using System.Drawing;
    using Protocol;

    /// <summary>
    /// Immutable: all properties are get-only and set once in a constructor.
    /// </summary>
    public class LocalScreen
    {
        /// <summary>
        /// No validation is done; bounds and index are stored as given.
        /// </summary>
        public LocalScreen(Rectangle bounds, int screenIndex, bool isPrimary, ScreenRotation rotation)
        {
            this.Bounds = bounds;
            this.ScreenIndex = screenIndex;
            this.IsPrimary = isPrimary;
            this.Rotation = rotation;
        }

        /// <summary>
        /// Copies every property from clone except IsPrimary, which is taken from the argument, so
        /// a primary flag can be moved between monitors without changing their layout.
        /// </summary>
        public LocalScreen(LocalScreen clone, bool isPrimary)
        {
            if (clone == null)
            {
                throw new ArgumentNullException(nameof(clone));
            }

            this.Bounds = clone.Bounds;
            this.ScreenIndex = clone.ScreenIndex;
            this.IsPrimary = isPrimary;
            this.Rotation = clone.Rotation;
        }

        /// <summary>
        /// The size and location of this monitor, in pixels
        /// </summary>
        public Rectangle Bounds { get; }

        /// <summary>
        /// Will be true for monitors considered to be the "primary"
        /// monitor, false for monitors considered to be "secondary".
        /// </summary>
        public bool IsPrimary { get; }

        /// <summary>
        /// Index of this monitor within our collection of LocalScreen objects.
        /// </summary>
        public int ScreenIndex { get; }

        public ScreenRotation Rotation { get; }

        /// <summary>
        /// Checks if screen has same x, y, width, and height values.
        /// Useful to check if we would be locating this screen in the
        /// same place as a pre-existing screen.
        /// </summary>
        /// <param name="screen">The LocalScreen you want to locate</param>
        /// <returns>True if we wouldnt be changing this screen's properties</returns>
        public bool IsSameScreenLocation(LocalScreen screen)
        {
            // Compares only position and size. ScreenIndex, IsPrimary and Rotation are ignored, so
            // two monitors with different rotation or index still match. A null screen is not
            // checked and throws NullReferenceException.
            return this.Bounds.X == screen.Bounds.X
                && this.Bounds.Y == screen.Bounds.Y
                && this.Bounds.Width == screen.Bounds.Width
                && this.Bounds.Height == screen.Bounds.Height;
        }
    }
}
