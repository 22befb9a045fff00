/*
 * Holds a cursor position as a pair of integer coordinates.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public class CursorLocation
    {
        public int X { get; set; }
        public int Y { get; set; }
    }
}
