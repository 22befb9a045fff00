namespace WorkSpacesClient.Common.Protocol
{
    public enum ShapeDataType
    {
        /// <summary>
        /// Values are explicit: Alpha and Color are fixed at 0 and 1; Null (no shape) and
        /// Monochrome are the other kinds the callers name.
        /// </summary>
        Alpha = 0,
        Color = 1,
        Monochrome = 2,
        Null = -1
    }
}
