/*
 * Describes one display: its area, rotation, primary flag and DPI scales, which default to 1.0.
 * ScreenSize gives the pixel count as a long. Equals needs exact area, rotation and primary flag
 * but lets the DPI values differ by up to 0.1. The copy constructor copies rotation, DPI and area
 * and leaves IsPrimary at false.
 */
using System;
using System.Drawing;

namespace WorkSpacesClient.Common.Protocol
{
    public class Topology
    {
        public Topology()
        {
            ScreenArea = new Rectangle();
            DpiX = 1.0;
            DpiY = 1.0;
        }

        public Rectangle ScreenArea { get; set; }

        public long ScreenSize
        {
            // BigMul multiplies into a long, so large areas cannot overflow int; 1920 by 1080
            // gives 2073600.
            get { return System.Math.BigMul(ScreenArea.Width, ScreenArea.Height); }
        }

        public ScreenRotation Rotation { get; set; }

        public Boolean IsPrimary { get; set; }

        public double DpiX { get; set; }

        public double DpiY { get; set; }

        public Topology(Topology clone)
        {
            this.Rotation = clone.Rotation;
            this.DpiX = clone.DpiX;
            this.DpiY = clone.DpiY;

            this.ScreenArea = new Rectangle(clone.ScreenArea.X, clone.ScreenArea.Y, clone.ScreenArea.Width, clone.ScreenArea.Height);
        }

        public override bool Equals(object obj)
        {
            var topologyToCompare = obj as Topology;
            if (topologyToCompare == null) return false;
            if (topologyToCompare.IsPrimary != this.IsPrimary || topologyToCompare.Rotation != this.Rotation) return false;
            if ((topologyToCompare.ScreenArea.X != this.ScreenArea.X) ||
                (topologyToCompare.ScreenArea.Y != this.ScreenArea.Y) ||
                (topologyToCompare.ScreenArea.Width != this.ScreenArea.Width) ||
                (topologyToCompare.ScreenArea.Height != this.ScreenArea.Height) ||
                (System.Math.Abs(topologyToCompare.DpiY - this.DpiY) > 0.1) ||
                (System.Math.Abs(topologyToCompare.DpiX - this.DpiX) > 0.1))
                return false;
            return true;
        }

        public override string ToString()
        {
            return string.Format("Topology:{0}, Primary:{1}, Rotation:{2}", ScreenArea, IsPrimary, Rotation);
        }
    }
}
