using WorkSpacesClient.Common.Entity;
using Rectangle = System.Drawing.Rectangle;

namespace WorkSpacesClient.Common.WindowManager
{
    using System;
    using WorkSpacesClient.Common.Protocol;
    /// <summary>
    /// Interface for streaming windows across platforms
    /// </summary>
    public interface IStreamingWindow
    {
        /// <summary>
        /// Gets or sets dimensions of this window as specified by the agent.
        /// </summary>
        /// <value>The Rectangle of the parent agent's window.</value>
        Rectangle AgentPerceivedWindowDimensions { get; set; }

        /// <summary>
        /// Gets or sets dimensions of the current/local image buffer.
        /// </summary>
        /// <value>The Rectangle of parent's image buffer.</value>
        Rectangle LocalImageDimension { get; set; }

        /// <summary>
        /// Gets or sets local window dimensions if this window is being displayed.
        /// </summary>
        /// <value>The Rectangle coordinates of this window if it's being displayed.</value>
        Rectangle LocalCachedWindowDimensions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not this window is the main WIndow
        /// </summary>
        bool IsPrimary { get; set; }

        /// <summary>
        /// Gets or sets the rotation of the remote desktop.
        /// </summary>
        ScreenRotation Rotation { get; set; }

        /// <summary>
        /// Gets the DPI along the x direction
        /// </summary>
        double GetXDpi();

        /// <summary>
        /// Gets the DPI along the y direction
        /// </summary>
        double GetYDpi();

        /// <summary>
        /// Closes the current window
        /// </summary>
        void CloseWindow();

        /// <summary>
        /// /Enters full screen on the given screen
        /// </summary>
        /// <param name="screen">the screen to use.</param>
        void EnterFullScreen(LocalScreen screen);

        /// <summary>
        /// Exits full screen mode
        /// </summary>
        void ExitFullScreen();

        /// <summary>
        /// Gets the unrotated rectangle of the window
        /// </summary>
        DoubleRectangle GetLocation();

        /// <summary>
        /// Gets the position of the window by its X and Y location.
        /// </summary>
        /// <returns>Position of the window</returns>
        WindowPosition GetPosition();

        /// <summary>
        /// Sets the position of the window by its X and Y location.
        /// </summary>
        /// <param name="windowPosition">New position of the window</param>
        void SetPosition(WindowPosition windowPosition);

        /// <summary>
        /// Shows overlay screen
        /// Overlay screens are put in by administrators as simple image that is displayed
        /// </summary>
        void ShowOverlayScreen();

        /// <summary>
        /// Hides overlay screen
        /// Overlay screens are put in by administrators as simple image that is displayed
        /// </summary>
        void HideOverlayScreen();

        /// <summary>
        /// sets visibility of the transitionview
        /// </summary>
        /// <param name="visibility">the visibility to set.</param>
        void SetTransitionViewVisibility(bool visibility);

        /// <summary>
        /// Resets the image that the streaming window uses as a buffer.
        /// </summary>
        void ResetImageSource();

        /// <summary>
        /// Sets the image buffer
        /// </summary>
        /// <param name="ptr">the pointer to set it to</param>
        void SetImageBuffer(IntPtr ptr);

        /// <summary>
        /// Gets the image pointer
        /// </summary>
        IntPtr GetImagePointer();

        /// <summary>
        /// sets the size of the drawing area surface
        /// </summary>
        /// <param name="width"> the width to set.</param>
        /// <param name="height">the height to set.</param>
        void SetDrawingAreaSize(int width, int height);

        /// <summary>
        /// Updates the dirty area of the streaming surface
        /// </summary>
        void UpdateDirtyArea(System.Nullable<Rectangle> drawingRectangle);

        /// <summary>
        /// Sets the transition view text
        /// </summary>
        /// <param name="text">the text to set.</param>
        void SetTransitionViewText(string text);
    }
}
