/*
 * Shows one customer's archived image files and lets a reviewer view, resize, rotate, flip, print
 * and copy them, and record an audit status with a memo. After construction the caller must call
 * SetParams. It reads the capital account into cap_acc, fills the status combo and starts two
 * background workers. One worker loads the image list, whose rows carry sort and path columns. The
 * other loads the current status and memo. Picking a list entry reads the file at its path and
 * shows it on the label inside the scrolling panel. Zoom, rotate and flip act on that label's
 * current image, while actual size and fit reload the file from disk.
 */
#region 命名空间

using System;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Fenbevel.Client;

#endregion

namespace Fenbevel.ImageManage.LorveRel
{
    /// <summary>
    /// The displayed picture lives only in PicBoxView1.Image, with no separate field, so every
    /// transform reads that image and replaces it through ShowNewImage.
    /// </summary>
    public class FrmShowImage :System.Windows.Forms.Form
    {
        #region 字段
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolButtonPicOriginalSize;
        private System.Windows.Forms.ToolStripButton toolButtonPicFitSize;
        private System.Windows.Forms.ToolStripButton toolButtonPicZoomOut;
        private System.Windows.Forms.ToolStripButton toolButtonPicZoomIn;
        private System.Windows.Forms.ToolStripButton toolButtonPicCircumvolveRight;
        private System.Windows.Forms.ToolStripButton toolButtonPicCircumvolveLeft;
        private System.Windows.Forms.ToolStripButton toolButtonPicOverturnLeft;
        private System.Windows.Forms.ToolStripButton toolButtonPicOverturnUp;
        private System.Windows.Forms.ToolStripButton toolButtonPicPrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label PicBoxView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuPic; 
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicOriginalSize;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicFitSize;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicZoomOut;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicZoomIn;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicCircumvolveRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicCircumvolveLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicOverturnLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicOverturnUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicPrint;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPicSaveOther;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        /// <summary>
        /// Owns contextMenuPic, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 构造
        /// <summary>
        /// Builds the controls only; nothing is loaded until SetParams is called.
        /// </summary>
        public FrmShowImage()
        {
            InitializeComponent();
        }

        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Releases the container's components first, then lets the base form dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The left panel is fixed at 210 px and holds the list above the fixed audit box. The
        /// right panel holds the auto-scrolling picture panel and a vertical toolbar. Each toolbar
        /// button shares its Click handler with the matching context-menu item, so every action has
        /// one implementation. Both workers are created with cancellation enabled, which
        /// FormClosing depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuPic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemPicOriginalSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicFitSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicCircumvolveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicCircumvolveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicOverturnLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicOverturnUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPicSaveOther = new System.Windows.Forms.ToolStripMenuItem();
            this.PicBoxView1 = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolButtonPicOriginalSize = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicFitSize = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicCircumvolveRight = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicCircumvolveLeft = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicOverturnLeft = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicOverturnUp = new System.Windows.Forms.ToolStripButton();
            this.toolButtonPicPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuPic.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(210, 256);
            this.listBox1.TabIndex = 6;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Size = new System.Drawing.Size(642, 424);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 7;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.listBox1);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Size = new System.Drawing.Size(210, 424);
            this.splitContainer2.SplitterDistance = 259;
            this.splitContainer2.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbStatus);
            this.groupBox1.Controls.Add(this.txtMemo);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 161);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "审核情况";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(44, 14);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(86, 20);
            this.cmbStatus.TabIndex = 0;
            // 
            // txtMemo
            // 
            this.txtMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMemo.Location = new System.Drawing.Point(4, 37);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMemo.Size = new System.Drawing.Size(201, 120);
            this.txtMemo.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(136, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "状态:";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.ContextMenuStrip = this.contextMenuPic;
            this.panel1.Controls.Add(this.PicBoxView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 424);
            this.panel1.TabIndex = 39;
            // 
            // contextMenuPic
            // 
            this.contextMenuPic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemPicOriginalSize,
            this.MenuItemPicFitSize,
            this.MenuItemPicZoomOut,
            this.MenuItemPicZoomIn,
            this.MenuItemPicCircumvolveRight,
            this.MenuItemPicCircumvolveLeft,
            this.MenuItemPicOverturnLeft,
            this.MenuItemPicOverturnUp,
            this.MenuItemPicPrint,
            this.MenuItemPicSaveOther});
            this.contextMenuPic.Name = "contextMenuPic";
            this.contextMenuPic.Size = new System.Drawing.Size(131, 224);
            // 
            // MenuItemPicOriginalSize
            // 
            this.MenuItemPicOriginalSize.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sjdx;
            this.MenuItemPicOriginalSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicOriginalSize.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicOriginalSize.Name = "MenuItemPicOriginalSize";
            this.MenuItemPicOriginalSize.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicOriginalSize.Text = "实际大小";
            this.MenuItemPicOriginalSize.Click += new System.EventHandler(this.MenuItemPicOriginalSize_Click);
            // 
            // MenuItemPicFitSize
            // 
            this.MenuItemPicFitSize.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_zshdx;
            this.MenuItemPicFitSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicFitSize.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicFitSize.Name = "MenuItemPicFitSize";
            this.MenuItemPicFitSize.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicFitSize.Text = "最适合大小";
            this.MenuItemPicFitSize.Click += new System.EventHandler(this.MenuItemPicFitSize_Click);
            // 
            // MenuItemPicZoomOut
            // 
            this.MenuItemPicZoomOut.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_fd;
            this.MenuItemPicZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicZoomOut.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicZoomOut.Name = "MenuItemPicZoomOut";
            this.MenuItemPicZoomOut.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicZoomOut.Text = "放大图片";
            this.MenuItemPicZoomOut.Click += new System.EventHandler(this.MenuItemPicZoomOut_Click);
            // 
            // MenuItemPicZoomIn
            // 
            this.MenuItemPicZoomIn.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sx;
            this.MenuItemPicZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicZoomIn.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicZoomIn.Name = "MenuItemPicZoomIn";
            this.MenuItemPicZoomIn.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicZoomIn.Text = "缩小图片";
            this.MenuItemPicZoomIn.Click += new System.EventHandler(this.MenuItemPicZoomIn_Click);
            // 
            // MenuItemPicCircumvolveRight
            // 
            this.MenuItemPicCircumvolveRight.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sszxz;
            this.MenuItemPicCircumvolveRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicCircumvolveRight.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicCircumvolveRight.Name = "MenuItemPicCircumvolveRight";
            this.MenuItemPicCircumvolveRight.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicCircumvolveRight.Text = "顺时针旋转";
            this.MenuItemPicCircumvolveRight.Click += new System.EventHandler(this.MenuItemPicCircumvolveRight_Click);
            // 
            // MenuItemPicCircumvolveLeft
            // 
            this.MenuItemPicCircumvolveLeft.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_lszxz;
            this.MenuItemPicCircumvolveLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicCircumvolveLeft.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicCircumvolveLeft.Name = "MenuItemPicCircumvolveLeft";
            this.MenuItemPicCircumvolveLeft.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicCircumvolveLeft.Text = "逆时针旋转";
            this.MenuItemPicCircumvolveLeft.Click += new System.EventHandler(this.MenuItemPicCircumvolveLeft_Click);
            // 
            // MenuItemPicOverturnLeft
            // 
            this.MenuItemPicOverturnLeft.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_zyfz;
            this.MenuItemPicOverturnLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicOverturnLeft.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicOverturnLeft.Name = "MenuItemPicOverturnLeft";
            this.MenuItemPicOverturnLeft.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicOverturnLeft.Text = "左右翻转";
            this.MenuItemPicOverturnLeft.Click += new System.EventHandler(this.MenuItemPicOverturnLeft_Click);
            // 
            // MenuItemPicOverturnUp
            // 
            this.MenuItemPicOverturnUp.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sxfz;
            this.MenuItemPicOverturnUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicOverturnUp.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicOverturnUp.Name = "MenuItemPicOverturnUp";
            this.MenuItemPicOverturnUp.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicOverturnUp.Text = "上下翻转";
            this.MenuItemPicOverturnUp.Click += new System.EventHandler(this.MenuItemPicOverturnUp_Click);
            // 
            // MenuItemPicPrint
            // 
            this.MenuItemPicPrint.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_print;
            this.MenuItemPicPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicPrint.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicPrint.Name = "MenuItemPicPrint";
            this.MenuItemPicPrint.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicPrint.Text = "打印图片";
            this.MenuItemPicPrint.Click += new System.EventHandler(this.MenuItemPicPrint_Click);
            // 
            // MenuItemPicSaveOther
            // 
            this.MenuItemPicSaveOther.Image = global::Fenbevel.ImageManage.Properties.Resources.save;
            this.MenuItemPicSaveOther.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemPicSaveOther.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.MenuItemPicSaveOther.Name = "MenuItemPicSaveOther";
            this.MenuItemPicSaveOther.Size = new System.Drawing.Size(130, 22);
            this.MenuItemPicSaveOther.Text = "另存为...";
            this.MenuItemPicSaveOther.Click += new System.EventHandler(this.MenuItemPicSaveOther_Click);
            // 
            // PicBoxView1
            // 
            this.PicBoxView1.Location = new System.Drawing.Point(0, 0);
            this.PicBoxView1.Name = "PicBoxView1";
            this.PicBoxView1.Size = new System.Drawing.Size(100, 23);
            this.PicBoxView1.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonPicOriginalSize,
            this.toolButtonPicFitSize,
            this.toolButtonPicZoomOut,
            this.toolButtonPicZoomIn,
            this.toolButtonPicCircumvolveRight,
            this.toolButtonPicCircumvolveLeft,
            this.toolButtonPicOverturnLeft,
            this.toolButtonPicOverturnUp,
            this.toolButtonPicPrint,
            this.toolStripButtonSave});
            this.toolStrip2.Location = new System.Drawing.Point(404, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(24, 424);
            this.toolStrip2.TabIndex = 38;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolButtonPicOriginalSize
            // 
            this.toolButtonPicOriginalSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicOriginalSize.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sjdx;
            this.toolButtonPicOriginalSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicOriginalSize.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicOriginalSize.Name = "toolButtonPicOriginalSize";
            this.toolButtonPicOriginalSize.Size = new System.Drawing.Size(21, 19);
            this.toolButtonPicOriginalSize.Text = "实际大小";
            this.toolButtonPicOriginalSize.Click += new System.EventHandler(this.MenuItemPicOriginalSize_Click);
            // 
            // toolButtonPicFitSize
            // 
            this.toolButtonPicFitSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicFitSize.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_zshdx;
            this.toolButtonPicFitSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicFitSize.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicFitSize.Name = "toolButtonPicFitSize";
            this.toolButtonPicFitSize.Size = new System.Drawing.Size(21, 19);
            this.toolButtonPicFitSize.Text = "最适合大小";
            this.toolButtonPicFitSize.Click += new System.EventHandler(this.MenuItemPicFitSize_Click);
            // 
            // toolButtonPicZoomOut
            // 
            this.toolButtonPicZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicZoomOut.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_fd;
            this.toolButtonPicZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicZoomOut.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicZoomOut.Name = "toolButtonPicZoomOut";
            this.toolButtonPicZoomOut.Size = new System.Drawing.Size(21, 20);
            this.toolButtonPicZoomOut.Text = "放大图片";
            this.toolButtonPicZoomOut.Click += new System.EventHandler(this.MenuItemPicZoomOut_Click);
            // 
            // toolButtonPicZoomIn
            // 
            this.toolButtonPicZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicZoomIn.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sx;
            this.toolButtonPicZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicZoomIn.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicZoomIn.Name = "toolButtonPicZoomIn";
            this.toolButtonPicZoomIn.Size = new System.Drawing.Size(21, 20);
            this.toolButtonPicZoomIn.Text = "缩小图片";
            this.toolButtonPicZoomIn.Click += new System.EventHandler(this.MenuItemPicZoomIn_Click);
            // 
            // toolButtonPicCircumvolveRight
            // 
            this.toolButtonPicCircumvolveRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicCircumvolveRight.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sszxz;
            this.toolButtonPicCircumvolveRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicCircumvolveRight.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicCircumvolveRight.Name = "toolButtonPicCircumvolveRight";
            this.toolButtonPicCircumvolveRight.Size = new System.Drawing.Size(21, 19);
            this.toolButtonPicCircumvolveRight.Text = "顺时针旋转";
            this.toolButtonPicCircumvolveRight.Click += new System.EventHandler(this.MenuItemPicCircumvolveRight_Click);
            // 
            // toolButtonPicCircumvolveLeft
            // 
            this.toolButtonPicCircumvolveLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicCircumvolveLeft.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_lszxz;
            this.toolButtonPicCircumvolveLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicCircumvolveLeft.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicCircumvolveLeft.Name = "toolButtonPicCircumvolveLeft";
            this.toolButtonPicCircumvolveLeft.Size = new System.Drawing.Size(21, 19);
            this.toolButtonPicCircumvolveLeft.Text = "逆时针旋转";
            this.toolButtonPicCircumvolveLeft.Click += new System.EventHandler(this.MenuItemPicCircumvolveLeft_Click);
            // 
            // toolButtonPicOverturnLeft
            // 
            this.toolButtonPicOverturnLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicOverturnLeft.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_zyfz;
            this.toolButtonPicOverturnLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicOverturnLeft.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicOverturnLeft.Name = "toolButtonPicOverturnLeft";
            this.toolButtonPicOverturnLeft.Size = new System.Drawing.Size(21, 19);
            this.toolButtonPicOverturnLeft.Text = "左右翻转";
            this.toolButtonPicOverturnLeft.Click += new System.EventHandler(this.MenuItemPicOverturnLeft_Click);
            // 
            // toolButtonPicOverturnUp
            // 
            this.toolButtonPicOverturnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicOverturnUp.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_sxfz;
            this.toolButtonPicOverturnUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicOverturnUp.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicOverturnUp.Name = "toolButtonPicOverturnUp";
            this.toolButtonPicOverturnUp.Size = new System.Drawing.Size(21, 19);
            this.toolButtonPicOverturnUp.Text = "上下翻转";
            this.toolButtonPicOverturnUp.Click += new System.EventHandler(this.MenuItemPicOverturnUp_Click);
            // 
            // toolButtonPicPrint
            // 
            this.toolButtonPicPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButtonPicPrint.Image = global::Fenbevel.ImageManage.Properties.Resources.pic_print;
            this.toolButtonPicPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolButtonPicPrint.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolButtonPicPrint.Name = "toolButtonPicPrint";
            this.toolButtonPicPrint.Size = new System.Drawing.Size(21, 20);
            this.toolButtonPicPrint.Text = "打印图片";
            this.toolButtonPicPrint.Click += new System.EventHandler(this.MenuItemPicPrint_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = global::Fenbevel.ImageManage.Properties.Resources.save;
            this.toolStripButtonSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(21, 19);
            this.toolStripButtonSave.Text = "另存为";
            this.toolStripButtonSave.Click += new System.EventHandler(this.MenuItemPicSaveOther_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // FrmShowImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 424);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmShowImage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看电子档案";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmShowImage_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuPic.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 方法
        /// <summary>
        /// Names are matched case-insensitively against the value at the same index, so inputValue
        /// must be at least as long as inputName. A repeated name overwrites the earlier value. For
        /// example, {"CAPITAL_ACCOUNT"} paired with {"123"} sets cap_acc to "123".
        /// </summary>
        public void SetParams(string[] inputName,string[] inputValue)
        {
            //设置权限
            Fenbevel.Venture.PostilFunc p = new Fenbevel.Venture.PostilFunc();
            // Enables saving only when the right check for the logged-in user passes.
            btnSave.Enabled = p.CheckPostilRight(ClientInfo.user_code);
            string branch_code="";
            string customer_no="";
            for (int i = 0; i < inputName.Length;i++ )
            {
                if (inputName[i].ToLower().Equals("branch_code"))
                {
                    branch_code = inputValue[i];
                    continue;
                }
                if (inputName[i].ToLower().Equals("capital_account"))
                {
                    cap_acc = inputValue[i];
                    continue;
                }
                if (inputName[i].ToLower().Equals("customer_no"))
                {
                    customer_no = inputValue[i];
                    continue;
                }
            }
            // Without an account the method throws before any worker starts, so the list and audit
            // box stay empty.
            if (cap_acc.Length == 0)
                throw new Exception("没有获取到客户的资金帐号");
            // The combo is filled before the audit worker starts, so when that worker completes,
            // setting SelectedValue has items to match.
            Services.WSDataDictionary.ListDataBind(StatusTable.DefaultView, cmbStatus);

            this.Text += " - " + cap_acc;
            // The message is keyed by worker 1's hash code, and the completion handler and
            // FormClosing use the same key to replace it.
            StatusMessage.ShowDynamicMessage(backgroundWorker1.GetHashCode(), "正在获取电子档案信息,请稍候...");
            // RunWorkerAsync throws InvalidOperationException while a worker is busy, so calling
            // SetParams again before both finish fails here.
            backgroundWorker1.RunWorkerAsync();
            backgroundWorker2.RunWorkerAsync();

        }
        
        /// <summary>
        /// SelectedValue is null when nothing is selected or the list is not yet bound. Load
        /// failures, such as a missing file, are shown to the user rather than propagated.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedValue == null) return;
                ShowNewImage(GetOriginalImage());
            }
            catch (Exception ee)
            { ClientInfo.ShowError(ee); }
        }
        //获取图片原图
        private Image GetOriginalImage()
        {
            // This value is the selected row's path column, because ValueMember is set to "path"
            // when the list is bound.
            string file_url = listBox1.SelectedValue.ToString();
            if (File.Exists(file_url))
            {
                FileInfo fi = new FileInfo(file_url);
                FileStream fs = fi.OpenRead();
                // A 32-bit copy: Mono draws a 24-bit image (a JPEG) on the double-buffered label as nothing.
                System.Drawing.Image originalImage = new Bitmap(System.Drawing.Image.FromStream(fs));
                // Image.FromStream needs its stream kept open, but the Bitmap copy no longer
                // depends on it, so closing here is safe for the displayed image.
                fs.Close();
                return originalImage;
            }
            else
                throw new Exception("图片不存在！");
        }
        //重新计算显示图片大小
        private void ShowNewImage(Image originalImage)
        {
            // The label takes the image's exact size, so the panel's AutoScroll can scroll over
            // large images. A null image shrinks the label to 1×1.
            PicBoxView1.Image = originalImage;
            if (originalImage != null)
            {
                PicBoxView1.Width = PicBoxView1.Image.Width;
                PicBoxView1.Height = PicBoxView1.Image.Height;
            }
            else
            {
                PicBoxView1.Width = 1;
                PicBoxView1.Height = 1;
            
            }
        }
        //实际大小
        private void MenuItemPicOriginalSize_Click(object sender, EventArgs e)
        {
            // Reloads the file at its original size, discarding any zoom, rotation or flip. The
            // handler ignores sender and args, so passing nulls is fine.
            listBox1_SelectedIndexChanged(null, null ); 
        }
        //最适合大小
        private void MenuItemPicFitSize_Click(object sender, EventArgs e)
        {
            // Needs an image on screen, then reloads the original so repeated fits do not degrade
            // quality. If the original already fits the panel, the method returns and the current
            // zoom stays as it is.
            if (PicBoxView1.Image == null) return;
           
            try
            {
                
                Image originalImage = GetOriginalImage();
                if (originalImage.Height <= panel1.Height && originalImage.Width <= panel1.Width)
                    return;
                //图片宽比值
                double x = Convert.ToDouble(originalImage.Width) / (panel1.Width - 4);
                //图片高比值
                double y = Convert.ToDouble(originalImage.Height) / (panel1.Height - 4);
                // Dividing by the larger ratio makes both sides fit. For a 1600×900 image in a
                // 404×424 panel: x = 1600/400 = 4 and y = 900/420 ≈ 2.14, so x stays 4 and the
                // result is 400×225.
                if (y > x)
                    x = y;
                Image newImage = new Bitmap(originalImage, Convert.ToInt32(originalImage.Width / x), Convert.ToInt32(originalImage.Height / x));
                ShowNewImage(newImage);
            }
            catch (Exception ex)
            { ClientInfo.ShowError(ex); }
        }
        //放大
        private void MenuItemPicZoomOut_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            // Enlarges the displayed image by 20%, for example 500×300 becomes 600×360. Each step
            // resamples the already resampled image, so repeated zooms compound.
            Image newImage = new Bitmap(PicBoxView1.Image, Convert.ToInt32(PicBoxView1.Image.Width * 1.2), Convert.ToInt32(PicBoxView1.Image.Height * 1.2));
            ShowNewImage(newImage);
        }
        //缩小
        private void MenuItemPicZoomIn_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            // Shrinks by 20%, for example 500×300 becomes 400×240. A side of 1 px stays 1, since
            // Convert.ToInt32(0.8) rounds to 1.
            Image newImage = new Bitmap(PicBoxView1.Image, Convert.ToInt32(PicBoxView1.Image.Width * 0.8), Convert.ToInt32(PicBoxView1.Image.Height * 0.8));
            ShowNewImage(newImage);
        }
        //顺时针旋转
        private void MenuItemPicCircumvolveRight_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            // Rotates the displayed image in place, then passes a copy so the label resizes to the
            // swapped dimensions, for example 600×400 becomes 400×600.
            PicBoxView1.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            Image newImage = new Bitmap(PicBoxView1.Image);
            ShowNewImage(newImage);
        }
        //逆时针旋转
        private void MenuItemPicCircumvolveLeft_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            // A 270° clockwise turn is a quarter turn counterclockwise.
            PicBoxView1.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            Image newImage = new Bitmap(PicBoxView1.Image);
            ShowNewImage(newImage);
        }
        //左右翻转
        private void MenuItemPicOverturnLeft_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            // Mono leaves a bitmap that has been drawn unflipped: flip a fresh clone.
            PicBoxView1.Image = (Image)PicBoxView1.Image.Clone();
            // Mirrors left to right; the size is unchanged.
            PicBoxView1.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
            Image newImage = new Bitmap(PicBoxView1.Image);
            ShowNewImage(newImage);
        }
        //上下反转
        private void MenuItemPicOverturnUp_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            // Rotating 180° and then mirroring on X gives a top-to-bottom flip.
            // Mono leaves a bitmap that has been drawn unflipped: flip a fresh clone.
            PicBoxView1.Image = (Image)PicBoxView1.Image.Clone();
            PicBoxView1.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
            Image newImage = new Bitmap(PicBoxView1.Image);
            ShowNewImage(newImage);
        }
        //打印
        private void MenuItemPicPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (PicBoxView1.Image == null) 
                {
                    Fenbevel.Client.ClientInfo.ShowError("没有图片可以打印!");
                    return;
                }
                // Uses default printer settings. The page handler never sets HasMorePages, so
                // exactly one page prints.
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
                pd.Print();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        //打印图片
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Prints what is on screen, including zoom and rotation, unscaled at offset (30,30) in
            // page units.
            g.DrawImage(PicBoxView1.Image, new Point(30, 30));  
        }
       //另存为
        private void MenuItemPicSaveOther_Click(object sender, EventArgs e)
        {
            try
            {
                if (PicBoxView1.Image == null) 
                {
                    Fenbevel.Client.ClientInfo.ShowError("没有文件可以保存!");
                    return;
                }
                // Copies the source file from disk rather than the displayed image, so transforms
                // are not saved. The filter repeats the extension; for ".jpg" it is "*.jpg|*.jpg".
                // An existing target is overwritten.
                FileInfo fi = new FileInfo(listBox1.SelectedValue.ToString());
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "另存为";
                sfd.Filter = "*" + fi.Extension + "|*" + fi.Extension;
                sfd.DefaultExt = fi.Extension;
                if (sfd.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
                {
                    fi.CopyTo(sfd.FileName, true);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Set by SetParams, read by both worker threads and by btnSave_Click; empty until
        /// SetParams runs.
        /// </summary>
        private string cap_acc="";
        #region 后台事件
        /// <summary>
        /// Runs off the UI thread. A failure while cancellation is pending is swallowed and
        /// reported as cancelled; otherwise it is rethrown and arrives in RunWorkerCompleted as
        /// e.Error. The finally block marks a cancellation requested during the call even when the
        /// call succeeded, so the result is discarded.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try{
                e.Result=ImageInterFace.GetImage( cap_acc, "");
            }
            catch(Exception ex){
                if(backgroundWorker1.CancellationPending)return;
                throw ex;
            }
            finally{
                if(backgroundWorker1.CancellationPending){
                    e.Cancel = true;                
                }
            }
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The status message is reset before the cancel check, so it is cleared however the
            // worker ends.
            Fenbevel.Client.StatusMessage.ShowStaticMessage(backgroundWorker1.GetHashCode(), "就绪");
            if(e.Cancelled)return;
            if (e.Error != null)
            {
                ClientInfo.ShowError(e.Error.Message);
            }
            else
            {
                try
                {
                    DataTable dt = (DataTable)e.Result;
                    if (dt != null)
                    {
                        // The members are set before DataSource, so binding uses "sort" for
                        // display and "path" for SelectedValue. A null table leaves the list
                        // empty.
                        this.listBox1.DisplayMember = "sort";
                        this.listBox1.ValueMember = "path";
                        this.listBox1.DataSource = dt;
                    }

                }
                catch (Exception ex)
                {
                    ClientInfo.ShowError(ex);
                }
            }
        }
        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Uses the same cancellation pattern as worker 1, but for the audit record.
                e.Result = ImageInterFace.GetimageAuditInfo(cap_acc);
            }
            catch (Exception ex)
            {
                if (backgroundWorker2.CancellationPending) return;
                throw ex;
            }
            finally
            {
                if (backgroundWorker2.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }
        private void backgroundWorker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) return;
            if (e.Error != null)
            {
                ClientInfo.ShowError(e.Error.Message);
            }
            else
            {
                try
                {
                    DataTable dt = (DataTable)e.Result;
                    // Only the first row is used. Its status string is matched against the combo's
                    // values, and an empty table leaves the audit box unchanged.
                    if (dt.Rows.Count > 0)
                    {
                        cmbStatus.SelectedValue = dt.Rows[0]["status"].ToString();
                        txtMemo.Text = dt.Rows[0]["memo"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    ClientInfo.ShowError(ex);
                }
            }
        }
        #endregion
        #endregion
        #region 属性
        /// <summary>
        /// A static cache shared by every form instance, built on first access.
        /// </summary>
        private static DataTable dtstatulist = null;
        public static DataTable StatusTable
        {
            get
            {
                if (dtstatulist == null)
                {
                    dtstatulist = new DataTable();
                    dtstatulist.Columns.Add("value");
                    dtstatulist.Columns.Add("text");
                    dtstatulist.Rows.Add(new object[] { "0", "未审核"});
                    dtstatulist.Rows.Add(new object[] { "1", "合格" });
                    dtstatulist.Rows.Add(new object[] { "2", "不合格"});
                    // Marks the three rows unchanged, so the table holds no pending edits.
                    dtstatulist.AcceptChanges();
                }
                return dtstatulist;
            }
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the account, the selected status value and the memo. The success message
                // appears only if the call returns without throwing.
                ImageInterFace.ImageAuditCheck(cap_acc, cmbStatus.SelectedValue.ToString(), txtMemo.Text);   
                ClientInfo.ShowInfo("保存成功！");
            }
            catch (Exception ex)
            {
                ClientInfo.ShowError(ex);
            }
        }

        private void FrmShowImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only raises a flag and cannot interrupt a service call in progress.
            // DoWork notices the flag once its call returns, and the completed handler then exits
            // early. The status message is reset here so it is cleared right away.
            if(backgroundWorker1.IsBusy){
                backgroundWorker1.CancelAsync ();
                StatusMessage.ShowStaticMessage(backgroundWorker1.GetHashCode(), "就绪");
            }
            if(backgroundWorker2.IsBusy){
                backgroundWorker2.CancelAsync ();
            }
        }
    }
}
