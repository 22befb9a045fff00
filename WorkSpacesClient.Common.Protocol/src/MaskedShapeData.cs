/*
 * Extends ShapeData with separate AND and XOR mask buffers and an edge-buffer flag.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public class MaskedShapeData : ShapeData
    {
        /// <summary>
        /// Copies each base field from an existing shape; Data is an array, so both objects refer
        /// to the same bytes.
        /// </summary>
        public MaskedShapeData(ShapeData shapeData)
        {
            ShapeDataType = shapeData.ShapeDataType;
            CursorFormat = shapeData.CursorFormat;
            HotX = shapeData.HotX;
            HotY = shapeData.HotY;
            Width = shapeData.Width;
            Height = shapeData.Height;
            AndDepth = shapeData.AndDepth;
            XorDepth = shapeData.XorDepth;
            Data = shapeData.Data;
            DataSizeInBytes = shapeData.DataSizeInBytes;
            
        }
        /// <summary>
        /// The constructor leaves both mask buffers null until they are assigned.
        /// </summary>
        public byte[] AndData { get; set; }
        public byte[] XorData { get; set; }
        public bool ApplyEdgeBuffer { get; set; }
    }
}
