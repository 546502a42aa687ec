// Stands in for the host vision program's image viewer: it draws the image scaled into the
// control and the outline of each region added.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenCvSharp;
using VisionSystem.Basic;
using VisionSystem.ROI;

namespace VisionSystem.UI
{
    public class ShowImageCtrl : Control
    {
        private readonly List<ROIRotateRectangle> regions = new List<ROIRotateRectangle>();
        private Bitmap bitmap;

        public ShowImageCtrl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public bool ShowMask { get; set; }

        public ECVSImage Image { get; private set; }

        public IReadOnlyList<ROIRotateRectangle> Regions => regions;

        /// <summary>
        /// The three flags are the host's display options; the stand-in always fits the image.
        /// </summary>
        public void SetImage(ECVSImage image, bool option1, bool option2, bool option3)
        {
            Image = image;
            bitmap?.Dispose();
            bitmap = new Bitmap(new MemoryStream(image.Image.ToBytes(".png")));
            Invalidate();
        }

        public void AddROIDirect(ROIRotateRectangle roi)
        {
            regions.Add(roi);
            Invalidate();
        }

        public void ClearROI()
        {
            regions.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (bitmap == null)
                return;
            float scale = Math.Min((float)Width / bitmap.Width, (float)Height / bitmap.Height);
            e.Graphics.ScaleTransform(scale, scale);
            e.Graphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
            using (Pen pen = new Pen(Color.Lime, 2 / scale))
            {
                foreach (ROIRotateRectangle r in regions)
                {
                    RotatedRect rect = new RotatedRect(new Point2f((float)r.X, (float)r.Y), new Size2f((float)r.Width, (float)r.Height), (float)r.Angle);
                    e.Graphics.DrawPolygon(pen, rect.Points().Select(p => new PointF(p.X, p.Y)).ToArray());
                }
            }
        }
    }
}
