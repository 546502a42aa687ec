using OpenCvSharp;
using System.IO;
using VisionSystem.ROI;

namespace VisionSystem.ExternTool10014_HK
{
    /// <summary>
    /// The read-code tool: its reader settings, the name of its model image and its search region
    /// in model-image coordinates.
    /// </summary>
    public class Class_ReadCode
    {
        public ReadCodeDate m_ReadCodeDate = new ReadCodeDate();
        public string m_strModelImg = "";
        public ROIRotateRectangle m_rectROI = new ROIRotateRectangle() { X = 150, Y = 100, Width = 200, Height = 100 };

        /// <summary>
        /// The model image named m_strModelImg; null when there is no name or no file.
        /// </summary>
        public Mat GetShapeModelImg()
        {
            string modeFilePath = ModelImageManager.ModelImageManager.Instance.GetModeImage(m_strModelImg);
            return m_strModelImg != string.Empty && File.Exists(modeFilePath) ? new Mat(modeFilePath, ImreadModes.Unchanged) : null;
        }
    }
}
