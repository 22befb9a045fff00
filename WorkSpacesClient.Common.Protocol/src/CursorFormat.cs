/*
 * Enumerates cursor formats; Unknown is zero, so a default value reads as Unknown.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public enum CursorFormat
    {
        Unknown = 0,
        Monochrome,
        Argb32,
        MaskedColor32
    }
}
