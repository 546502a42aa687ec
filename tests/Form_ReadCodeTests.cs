/*
 * Tests the read-code dialog by opening it through Dialog.Show and playing the user's part as
 * steps. The constructor runs before each test. It places a 300 x 200 image named "model" in the
 * registry folder and makes a 400 x 300 current image. Each test then builds a tool whose region
 * starts as the stored rectangle and opens the dialog with one fixed offset. The tests check which
 * image and region the viewer shows, the status text, and what the tool holds after Save or after
 * a plain close.
 */
using OpenCvSharp;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
        /// <summary>
        /// The model and current images differ in size, so the image's size alone tells which one
        /// the viewer shows.
        /// </summary>
        private static readonly Size ModelSize = new Size(300, 200);
        private static readonly Size CurrentSize = new Size(400, 300);
        /// <summary>
        /// Moving the stored region by this offset gives the current-frame region: (120 + 30, 90 -
        /// 20) with angle 5 + 15, which is (150, 70) at 20 degrees.
        /// </summary>
        private readonly VisionTool.OffSetParam offSet = new VisionTool.OffSetParam { X = 30, Y = -20, Angle = 15 };
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ReadCodeTests");
        private readonly ROIRotateRectangle stored = new ROIRotateRectangle { X = 120, Y = 90, Width = 80, Height = 40, Angle = 5 };

        public Form_ReadCodeTests()
        {
            // The registry is a shared instance, so each test points it at the temporary folder
            // again before writing the model file.
            ModelImageManager.ModelImageManager.Instance.Folder = Path.Combine(folder, "ModelImages");
            Directory.CreateDirectory(ModelImageManager.ModelImageManager.Instance.Folder);
            Cv2.ImWrite(Path.Combine(folder, "ModelImages", "model.png"), new Mat(ModelSize, MatType.CV_8UC3, Scalar.All(90)));
            ToolFlowManager.Instance.CurrentImage = new ECVSImage(new Mat(CurrentSize, MatType.CV_8UC1, Scalar.All(200)));
        }

        /// <summary>
        /// A clone is used, so stored stays untouched and serves as the expected value after the
        /// dialog has written to the tool.
        /// </summary>
        private Class_ReadCode Tool(string modelImage) =>
            new Class_ReadCode { m_strModelImg = modelImage, m_rectROI = stored.Clone() };

        private static ShowImageCtrl Viewer(Form_ReadCode form) => Find<ShowImageCtrl>(form);

        /// <summary>
        /// Comparing a value tuple checks the five numbers rather than the object references.
        /// </summary>
        private static (double, double, double, double, double) Shape(ROIRotateRectangle r) => (r.X, r.Y, r.Width, r.Height, r.Angle);

        [Fact]
        public void Open_ShowsModelImageWithStoredRegion_ElseCurrentImageWithRegionInOffsetFrame()
        {
            Form_ReadCode withModel = new Form_ReadCode(Tool("model"), offSet);
            Show(withModel, () =>
            {
                Assert.Equal(ModelSize, Viewer(withModel).Image.Image.Size());
                Assert.Equal(Shape(stored), Shape(Viewer(withModel).Regions.Single()));
                Assert.Equal("ModelImage:model", Status(withModel).Text);
            });

            // "missing" is a name with no file, so the dialog falls back to the current image and
            // moves the region into the offset frame.
            Form_ReadCode withoutModel = new Form_ReadCode(Tool("missing"), offSet);
            Show(withoutModel, () =>
            {
                Assert.Equal(CurrentSize, Viewer(withoutModel).Image.Image.Size());
                Assert.Equal((150d, 70d, 80d, 40d, 20d), Shape(Viewer(withoutModel).Regions.Single()));
                Assert.Equal("Please Select Model Image", Status(withoutModel).Text);
            });
        }

        [Fact]
        public void OpenImage_ShowsTheFileOnly()
        {
            string file = Path.Combine(folder, "view.png");
            Cv2.ImWrite(file, new Mat(new Size(250, 150), MatType.CV_8UC4, Scalar.All(30)));
            Class_ReadCode tool = Tool("model");
            Form_ReadCode form = new Form_ReadCode(tool, offSet);
            // The click opens the file dialog modally, and the next step answers it. The step
            // after that runs once the file dialog has closed.
            Show(form, () => Click(form, "Open Image"), () =>
            {
                Form fileDialog = Top("DialogForm");
                // The file-name box is found as the combo box that starts out empty.
                Find<ComboBox>(fileDialog, box => box.Text == "").Text = file;
                Find<Button>(fileDialog, button => button.Text.Replace("&", "") == "Open").PerformClick();
            }, () =>
            {
                // Refresh paints at once, so the opened four-channel image is drawn before the
                // checks.
                Viewer(form).Refresh();
                Assert.Equal(new Size(250, 150), Viewer(form).Image.Image.Size());
                // Opening a file changes only the picture: the region stays in model coordinates,
                // and Save keeps the model name.
                Assert.Equal(Shape(stored), Shape(Viewer(form).Regions.Single()));
                Save(form);
            });
            Assert.Equal("model", tool.m_strModelImg);
            Assert.Equal(Shape(stored), Shape(tool.m_rectROI));
        }

        [Fact]
        public void GetCurrentImage_ShowsItWithOneRegionInOffsetFrame()
        {
            Form_ReadCode form = new Form_ReadCode(Tool("model"), offSet);
            Show(form, () => Click(form, "Get Current Image"), () =>
            {
                Assert.Equal(CurrentSize, Viewer(form).Image.Image.Size());
                // Single() also proves that the earlier region was cleared rather than added to.
                Assert.Equal((150d, 70d, 80d, 40d, 20d), Shape(Viewer(form).Regions.Single()));
            });
        }

        [Fact]
        public void SelectModelImage_ShowsItWithStoredRegion_AndSaveKeepsTheRegion()
        {
            Class_ReadCode tool = Tool("");
            Form_ReadCode form = new Form_ReadCode(tool, offSet);
            Show(form, () => Click(form, "Select Model Image"), () =>
            {
                Form select = Top("ModelImageSelect");
                Find<ListBox>(select).SelectedItem = "model";
                // The list's only button is OK, which sets the chosen name.
                Find<Button>(select).PerformClick();
            }, () =>
            {
                Assert.Equal(ModelSize, Viewer(form).Image.Image.Size());
                Assert.Equal(Shape(stored), Shape(Viewer(form).Regions.Single()));
                Assert.Equal("ModelImage:model", Status(form).Text);
                Assert.Equal(System.Drawing.Color.Black, Status(form).ForeColor);
                Save(form);
            });
            Assert.Equal("model", tool.m_strModelImg);
            Assert.Equal(Shape(stored), Shape(tool.m_rectROI));
        }

        [Fact]
        public void GradingStandard_ReachesTheToolOnlyWithSave()
        {
            Class_ReadCode tool = Tool("model");
            // The unsaved run comes first, so the tool still holds the default when the saved run
            // starts.
            foreach (bool save in new[] { false, true })
            {
                Form_ReadCode form = new Form_ReadCode(tool, offSet);
                Show(form, () =>
                {
                    object settings = Find<PropertyGrid>(form).SelectedObject;
                    // The value is set on the grid's selected object as the grid would set it.
                    // That object is the dialog's copy, so only Save passes it on.
                    TypeDescriptor.GetProperties(settings)["D2CodeIso"].SetValue(settings, D2CodeIso.ISO29158);
                    if (save)
                        Save(form);
                });
                Assert.Equal(save ? D2CodeIso.ISO29158 : D2CodeIso.ISO15415, tool.m_ReadCodeDate.D2CodeIso);
            }
        }

        [Fact]
        public void Save_UndoesTheOffset_AndWithoutModelImageWarnsAndStaysOpen()
        {
            Class_ReadCode offsetTool = Tool("missing");
            Form_ReadCode offsetForm = new Form_ReadCode(offsetTool, offSet);
            // Save closes the dialog here, so the next step finds it hidden. The region handed
            // back is the current-frame region moved back to (120, 90) at 5 degrees.
            Show(offsetForm, () => Save(offsetForm), () => Assert.False(offsetForm.Visible));
            Assert.Equal(Shape(stored), Shape(offsetTool.m_rectROI));

            Class_ReadCode tool = Tool("");
            Form_ReadCode form = new Form_ReadCode(tool, offSet);
            System.Action refused = () =>
            {
                // The message box's text is read through its non-public field, since the form
                // shows no other way to get it.
                Form message = Top("MessageBoxForm");
                Assert.Equal("Please Select Model Image", message.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(message));
                message.Close();
            };
            // Pressed twice: the region handed to the tool must not be moved back by the offset twice.
            Show(form, () => Save(form), refused, () => Save(form), refused, () =>
            {
                // After two refusals the dialog is still open. A grading change made now, without
                // a further Save, must not reach the tool.
                Assert.True(form.Visible);
                object settings = Find<PropertyGrid>(form).SelectedObject;
                TypeDescriptor.GetProperties(settings)["D2CodeIso"].SetValue(settings, D2CodeIso.ISO29158);
            });
            Assert.Equal(D2CodeIso.ISO15415, tool.m_ReadCodeDate.D2CodeIso);
            Assert.Equal(Shape(stored), Shape(tool.m_rectROI));
        }

        [Fact]
        public void Close_ReportsYesOnlyWithModelImageName()
        {
            // Dialog.Show returns ShowDialog's result once the steps are done and it has closed
            // the form. "missing" gives Yes although its file is absent.
            Assert.Equal(DialogResult.No, Show(new Form_ReadCode(Tool(""), offSet)));
            Assert.Equal(DialogResult.Yes, Show(new Form_ReadCode(Tool("missing"), offSet)));
        }
    }
}
