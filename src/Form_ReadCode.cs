/*
 * Edit dialog for a Class_ReadCode tool that shows an image and a rotated-rectangle ROI and edits
 * the reading parameters in a property grid. The grid gets a clone of the tool's parameters and
 * the ROI is a copy, so nothing reaches the tool until Save copies them back. When the tool has no
 * model image and an offset was passed in, the ROI is moved into current-image coordinates, and
 * m_offSet remembers this so Save can map it back. Load runs InitFromToolInstance, then SetUIText,
 * then UpdateUI.
 */
using ECVS.LanguageManager;
using OpenCvSharp;
using System;
using System.Windows.Forms;
using VisionSystem.Basic;
using VisionSystem.Core;
using VisionSystem.ModelImageManager;
using VisionSystem.ROI;
using VisionSystem.UI;

namespace VisionSystem.ExternTool10014_HK
{
    public partial class Form_ReadCode : Form
    {
        /// <summary>
        /// The tool being edited; only btn_Save_Click writes into it.
        /// </summary>
        private Class_ReadCode ToolInstance;
        /// <summary>
        /// Image viewer built in code rather than in the designer, and added to panel1 when the
        /// form loads.
        /// </summary>
        private VisionSystem.UI.ShowImageCtrl showImageCtrl1 = new VisionSystem.UI.ShowImageCtrl() { Dock = System.Windows.Forms.DockStyle.Fill, ShowMask = false };
        /// <summary>
        /// Model image loaded for this dialog, or null if there is none; UpdateUI shows the status
        /// in red when null.
        /// </summary>
        private OpenCvSharp.Mat m_imgRegister = null;
        private ModelImageManager.ModelImageManager.ModelImageChangeDelegate m_modeImgChange = null;
        /// <summary>
        /// Chosen model image name; while empty, Save is refused and closing sets DialogResult.No.
        /// </summary>
        private string m_strModelImg = "";
        private VisionSystem.Basic.VisionTool.OffSetParam m_offSetParam = null;
        /// <summary>
        /// Working ROI, always a clone or a transformed copy of the tool's ROI, so viewer edits
        /// stay local until Save.
        /// </summary>
        private ROIRotateRectangle m_rectROI = new ROIRotateRectangle();
        /// <summary>
        /// True while m_rectROI holds offset-transformed coordinates; Save uses it to undo the
        /// transform once and then clears it.
        /// </summary>
        private bool m_offSet = false;
        public Form_ReadCode(Class_ReadCode _ReadCode, VisionSystem.Basic.VisionTool.OffSetParam offSetParam = null)
        {
            InitializeComponent();
            ToolInstance = _ReadCode;
            m_offSetParam = offSetParam;
        }
       

        /// <summary>
        /// The viewer is added to the panel before InitFromToolInstance loads an image and ROI into
        /// it.
        /// </summary>
        private void Form_ReadCode_Load(object sender, EventArgs e)
        {
            panel1.Controls.Add(showImageCtrl1);
            InitFromToolInstance();
            SetUIText();
            UpdateUI();
            ModelImageManager.ModelImageManager.Instance.ModelImageChange += m_modeImgChange;
        }
        private void InitFromToolInstance()
        {
            // A clone is edited so that closing without Save leaves the tool's parameters
            // unchanged.
            propertyGrid_ReadCodePara.SelectedObject = ToolInstance.m_ReadCodeDate.Clone();
            propertyGrid_ReadCodePara.CollapseAllGridItems();
            // SetUIText runs after this method and replaces this title.
            this.Text = Language.Instance.GetLanText("Read Code Ver:") + 0.ToString();
            m_strModelImg = ToolInstance.m_strModelImg;
            m_rectROI = ToolInstance.m_rectROI.Clone() as ROIRotateRectangle;
           
            ToolStripSelectModelImg.Text = Language.Instance.GetLanText("Select Model Image");
            // With a model image shown, the ROI stays in model-image coordinates and no offset is
            // applied.
            m_imgRegister = ToolInstance.GetShapeModelImg();
            if(m_imgRegister != null)
            {
                showImageCtrl1.SetImage(new VisionSystem.Basic.ECVSImage(m_imgRegister), true, true, true);
            }
            else
            {
                // Without a model image, the current flow image is shown, and the ROI is moved by
                // the offset to line up with it.
                ECVSImage CurrentImage = VisionSystem.Core.ToolFlowManager.Instance.CurrentImage;

                if (CurrentImage != null)
                {
                    showImageCtrl1.SetImage(CurrentImage, true, true, true);
                }
                if(m_offSetParam != null)
                {
                    m_rectROI = ToolInstance.m_rectROI.TransForm(m_offSetParam) as ROIRotateRectangle;
                    m_offSet = true;
                }

            }
            showImageCtrl1.AddROIDirect(m_rectROI);
        }
        private void SetUIText()
        {
            this.Text = Language.Instance.GetLanText("Read Code");
            FileToolStripMenuItem.Text = Language.Instance.GetLanText("File");
            ToolStripMenuItemOpenImg.Text = Language.Instance.GetLanText("Open Image");
            ToolStripMenuItemGetCurentImg.Text = Language.Instance.GetLanText("Get Current Image");
            ToolStripMenuItemEdit.Text = Language.Instance.GetLanText("Edit");
            ToolStripSelectModelImg.Text = Language.Instance.GetLanText("Select Model Image");
           
            btn_Save.Text = Language.Instance.GetLanText("Save");
        }

        /// <summary>
        /// The opened file is only displayed; it does not become the model image and the ROI is
        /// left as it is.
        /// </summary>
        private void ToolStripMenuItemOpenImg_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Image Files(*.bmp;*.jpg;*png;)|*.bmp;*jpg;*png;";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenCvSharp.Mat image = new OpenCvSharp.Mat(openFileDialog.FileName, OpenCvSharp.ImreadModes.Unchanged);
                showImageCtrl1.SetImage(new VisionSystem.Basic.ECVSImage(image), false, true, true);
            }
        }

        /// <summary>
        /// The offset ROI is rebuilt from the tool's stored ROI rather than from m_rectROI, so
        /// repeated clicks do not stack the offset.
        /// </summary>
        private void ToolStripMenuItemGetCurentImg_Click(object sender, EventArgs e)
        {
            ECVSImage CurrentImage = VisionSystem.Core.ToolFlowManager.Instance.CurrentImage;

            if (CurrentImage != null)
            {
                showImageCtrl1.SetImage(CurrentImage, true, true, true);
            }
            if (m_offSetParam != null)
            {
                m_rectROI = ToolInstance.m_rectROI.TransForm(m_offSetParam) as ROIRotateRectangle;
                m_offSet = true;
            }
            // The ROI is cleared before it is added, so the viewer shows only one ROI.
            showImageCtrl1.ClearROI();
            showImageCtrl1.AddROIDirect(m_rectROI);
        }

        private void ToolStripSelectModelImg_Click(object sender, EventArgs e)
        {
            ModelImageSelect modelImageSelect = new ModelImageSelect(m_strModelImg);
            if (modelImageSelect.ShowDialog() == DialogResult.OK)
            {
                // The names are compared without regard to case, so choosing the current model
                // again changes nothing.
                if (!modelImageSelect.RetModel.Equals(m_strModelImg, StringComparison.OrdinalIgnoreCase))
                {
                    string modeFilePath = VisionSystem.ModelImageManager.ModelImageManager.Instance.GetModeImage(modelImageSelect.RetModel);
                    // If the file is missing, nothing happens and the previous model name is kept.
                    if (System.IO.File.Exists(modeFilePath))
                    {
                        m_strModelImg = modelImageSelect.RetModel;

                        if (m_imgRegister != null)
                        {
                            // The old Mat is released before the new image replaces it.
                            m_imgRegister.Dispose();
                            m_imgRegister = null;
                        }
                        m_imgRegister = new OpenCvSharp.Mat(modeFilePath, OpenCvSharp.ImreadModes.Unchanged);
                        showImageCtrl1.SetImage(new VisionSystem.Basic.ECVSImage (m_imgRegister), true, true, true);
                        // A model image is now shown, so the untransformed ROI is restored and the
                        // flag is cleared; otherwise Save would inverse-transform it.
                        m_offSet = false;
                        m_rectROI = ToolInstance.m_rectROI.Clone() as ROIRotateRectangle;
                        showImageCtrl1.ClearROI();
                        showImageCtrl1.AddROIDirect(m_rectROI);
                    }
                }

            }
            // The dialog is disposed and the status label is refreshed whether or not a model was
            // picked.
            modelImageSelect.Dispose();
            UpdateUI();
        }

        private void UpdateUI()
        {
            if (m_imgRegister == null)
            {
                toolStripStatusLabelModelImg.ForeColor = System.Drawing.Color.Red;
                toolStripStatusLabelModelImg.Text = Language.Instance.GetLanText("Please Select Model Image");
            }
            else
            {
                toolStripStatusLabelModelImg.ForeColor = System.Drawing.Color.Black;
                toolStripStatusLabelModelImg.Text = Language.Instance.GetLanText("ModelImage:") + m_strModelImg;
            }
        }

        private void Form_ReadCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one from Save, so Yes means only that a model
            // name is set, not that Save ran.
            if (m_strModelImg == string.Empty)
            {
                this.DialogResult = DialogResult.No;
            }
            else
            {
                this.DialogResult = DialogResult.Yes;
            }
            System.GC.Collect();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (m_strModelImg == string.Empty)
            {
                MessageBox.Show(Language.Instance.GetLanText("Please Select Model Image"));
                return;
            }
            //Update
            ToolInstance.m_ReadCodeDate = (ReadCodeDate)propertyGrid_ReadCodePara.SelectedObject;
            // The grid's object is already a clone, so the tool takes it over without another
            // copy.
            ToolInstance.m_strModelImg = m_strModelImg;          
            // If the ROI was shifted by the offset for display, it is mapped back so the tool
            // stores it in model-image coordinates.
            if (m_offSet)
            {
                if (m_offSetParam != null)
                {

                    m_rectROI = m_rectROI.InvTransForm(m_offSetParam) as ROIRotateRectangle;
                    m_offSet = false;
                }
            }
            // The tool gets a clone, so any later change to m_rectROI cannot alter the stored ROI.
            ToolInstance.m_rectROI = m_rectROI.Clone() as ROIRotateRectangle;

            // Closing raises FormClosing, which sets DialogResult.Yes because a model name is set.
            this.Close();
        }
    }
}
