/*
 * Screen rotation in quarter turns; Degree0 is zero, the default.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public enum ScreenRotation
    {
        Degree0 = 0,
        Degree90,
        Degree180,
        Degree270
    }
}
