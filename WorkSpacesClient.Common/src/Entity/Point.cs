namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A read only two dimensional Point
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Represents the position along the x axis
        /// </summary>
        public double X { get; }

        /// <summary>
        /// Represents the position along the y axis
        /// </summary>
        public double Y { get; }

        /// <summary>
        /// Constructs a new instance of a point
        /// </summary>
        /// <param name="x">x component of the point</param>
        /// <param name="y">y component of the point</param>
        public Point(double x, double y)
        {
            // Immutable point. X and Y are set only here.
            X = x;
            Y = y;
        }
    }
}
