namespace WorkSpacesClient.Common.Protocol
{
    public enum ShapeDataType
    {
        /// <summary>
        /// Values are explicit and fixed at 0 and 1.
        /// </summary>
        Alpha = 0,
        Color = 1,
        Monochrome = 2
    }
}
