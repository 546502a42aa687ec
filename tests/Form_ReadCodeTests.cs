using OpenCvSharp;
using System.IO;
using System.Linq;
using VisionSystem.Basic;
using VisionSystem.Core;
using VisionSystem.ROI;
using VisionSystem.UI;
using Xunit;
using static VisionSystem.ExternTool10014_HK.Tests.Dialog;

namespace VisionSystem.ExternTool10014_HK.Tests
{
    public class Form_ReadCodeTests
    {
        private static readonly Size ModelSize = new Size(300, 200);
        private static readonly Size CurrentSize = new Size(400, 300);
        private readonly VisionTool.OffSetParam offSet = new VisionTool.OffSetParam { X = 30, Y = -20, Angle = 15 };
        private readonly ROIRotateRectangle stored = new ROIRotateRectangle { X = 120, Y = 90, Width = 80, Height = 40, Angle = 5 };

        public Form_ReadCodeTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ReadCodeTests", "ModelImages");
            Directory.CreateDirectory(folder);
            Cv2.ImWrite(Path.Combine(folder, "model.png"), new Mat(ModelSize, MatType.CV_8UC3, Scalar.All(90)));
            ModelImageManager.ModelImageManager.Instance.Folder = folder;
            ToolFlowManager.Instance.CurrentImage = new ECVSImage(new Mat(CurrentSize, MatType.CV_8UC1, Scalar.All(200)));
        }

        private Class_ReadCode Tool(string modelImage) =>
            new Class_ReadCode { m_strModelImg = modelImage, m_rectROI = stored.Clone() };

        private static ShowImageCtrl Viewer(Form_ReadCode form) => Find<ShowImageCtrl>(form);

        private static (double, double, double, double, double) Shape(ROIRotateRectangle r) => (r.X, r.Y, r.Width, r.Height, r.Angle);

        [Fact]
        public void Open_ShowsModelImageWithStoredRegion_ElseCurrentImageWithRegionInOffsetFrame()
        {
            Form_ReadCode withModel = new Form_ReadCode(Tool("model"), offSet);
            Show(withModel, () =>
            {
                Assert.Equal(ModelSize, Viewer(withModel).Image.Image.Size());
                Assert.Equal(Shape(stored), Shape(Viewer(withModel).Regions.Single()));
            });

            Form_ReadCode withoutModel = new Form_ReadCode(Tool("missing"), offSet);
            Show(withoutModel, () =>
            {
                Assert.Equal(CurrentSize, Viewer(withoutModel).Image.Image.Size());
                Assert.Equal((150d, 70d, 80d, 40d, 20d), Shape(Viewer(withoutModel).Regions.Single()));
            });
        }
    }
}
