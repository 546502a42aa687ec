using System.Windows.Forms;

namespace VisionSystem.ExternTool10014_HK
{
    partial class Form_ReadCode
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenImg = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemGetCurentImg = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSelectModelImg = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelModelImg = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.propertyGrid_ReadCodePara = new System.Windows.Forms.PropertyGrid();
            this.btn_Save = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.ToolStripMenuItemEdit});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1005, 25);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpenImg,
            this.ToolStripMenuItemGetCurentImg});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
            this.FileToolStripMenuItem.Text = "File";
            // 
            // ToolStripMenuItemOpenImg
            // 
            this.ToolStripMenuItemOpenImg.Name = "ToolStripMenuItemOpenImg";
            this.ToolStripMenuItemOpenImg.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItemOpenImg.Text = "Open Image";
            this.ToolStripMenuItemOpenImg.Click += new System.EventHandler(this.ToolStripMenuItemOpenImg_Click);
            // 
            // ToolStripMenuItemGetCurentImg
            // 
            this.ToolStripMenuItemGetCurentImg.Name = "ToolStripMenuItemGetCurentImg";
            this.ToolStripMenuItemGetCurentImg.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItemGetCurentImg.Text = "Get Current Image";
            this.ToolStripMenuItemGetCurentImg.Click += new System.EventHandler(this.ToolStripMenuItemGetCurentImg_Click);
            // 
            // ToolStripMenuItemEdit
            // 
            this.ToolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripSelectModelImg});
            this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
            this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(42, 21);
            this.ToolStripMenuItemEdit.Text = "Edit";
            // 
            // ToolStripSelectModelImg
            // 
            this.ToolStripSelectModelImg.Name = "ToolStripSelectModelImg";
            this.ToolStripSelectModelImg.Size = new System.Drawing.Size(193, 22);
            this.ToolStripSelectModelImg.Text = "Select Model Image";
            this.ToolStripSelectModelImg.Click += new System.EventHandler(this.ToolStripSelectModelImg_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelModelImg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 726);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1005, 22);
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelModelImg
            // 
            this.toolStripStatusLabelModelImg.AutoSize = false;
            this.toolStripStatusLabelModelImg.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelModelImg.Name = "toolStripStatusLabelModelImg";
            this.toolStripStatusLabelModelImg.Size = new System.Drawing.Size(200, 17);
            this.toolStripStatusLabelModelImg.Text = "Please Select Model Image";
            this.toolStripStatusLabelModelImg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(715, 701);
            this.panel1.TabIndex = 16;
            // 
            // propertyGrid_ReadCodePara
            // 
            this.propertyGrid_ReadCodePara.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyGrid_ReadCodePara.Location = new System.Drawing.Point(715, 25);
            this.propertyGrid_ReadCodePara.Name = "propertyGrid_ReadCodePara";
            this.propertyGrid_ReadCodePara.Size = new System.Drawing.Size(290, 630);
            this.propertyGrid_ReadCodePara.TabIndex = 17;
            // 
            // btn_Save
            // 
            this.btn_Save.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Save.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Save.Location = new System.Drawing.Point(715, 655);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(290, 71);
            this.btn_Save.TabIndex = 19;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // Form_ReadCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 748);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.propertyGrid_ReadCodePara);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "Form_ReadCode";
            this.Text = "Form_ReadCode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ReadCode_FormClosing);
            this.Load += new System.EventHandler(this.Form_ReadCode_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem ToolStripMenuItemEdit;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelModelImg;
        private Panel panel1;
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemOpenImg;
        private ToolStripMenuItem ToolStripMenuItemGetCurentImg;
        private ToolStripMenuItem ToolStripSelectModelImg;
        private PropertyGrid propertyGrid_ReadCodePara;
        private Button btn_Save;
    }
}
