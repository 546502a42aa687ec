// Stands in for the host vision program's image and tool types.
using OpenCvSharp;

namespace VisionSystem.Basic
{
    public class ECVSImage
    {
        public ECVSImage(Mat image)
        {
            Image = image;
        }

        public Mat Image { get; }
    }

    public class VisionTool
    {
        /// <summary>
        /// The shift of the current frame from the model frame: X, Y in pixels, Angle in degrees.
        /// </summary>
        public class OffSetParam
        {
            public double X, Y, Angle;
        }
    }
}
