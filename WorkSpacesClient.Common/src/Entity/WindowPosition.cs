/*
 * Stores a window's bounds together with whether it is maximized, both fixed at construction.
 */
using System.Drawing;

namespace WorkSpacesClient.Common.Entity
{
    public class WindowPosition
    {
        public Rectangle Position { get; }

        public bool IsMaximized { get; }

        public WindowPosition(Rectangle position, bool isMaximized)
        {
            Position = position;
            IsMaximized = isMaximized;
        }
    }
}
