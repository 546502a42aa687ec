// Stands in for the host vision program's rotated search region.
using static VisionSystem.Basic.VisionTool;

namespace VisionSystem.ROI
{
    public class ROIRotateRectangle
    {
        /// <summary>
        /// Centre X, Y and size in pixels; Angle in degrees.
        /// </summary>
        public double X, Y, Width, Height, Angle;

        public ROIRotateRectangle Clone() => (ROIRotateRectangle)MemberwiseClone();

        /// <summary>
        /// A copy moved by the offset's X, Y and turned by its angle.
        /// </summary>
        public ROIRotateRectangle TransForm(OffSetParam offSet) => Moved(offSet.X, offSet.Y, offSet.Angle);

        /// <summary>
        /// A copy moved back, so that InvTransForm(TransForm(r)) equals r.
        /// </summary>
        public ROIRotateRectangle InvTransForm(OffSetParam offSet) => Moved(-offSet.X, -offSet.Y, -offSet.Angle);

        private ROIRotateRectangle Moved(double x, double y, double angle)
        {
            ROIRotateRectangle moved = Clone();
            moved.X += x;
            moved.Y += y;
            moved.Angle += angle;
            return moved;
        }
    }
}
