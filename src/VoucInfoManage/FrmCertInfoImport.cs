/*
 * Collects ID-document images for one cert type and number and saves them through picViewBox1.
 * Each path that loads pictures first calls picViewBox1.InitCertInfo with the selected type, the
 * entered number and storageType. A file chosen with the browse button, or scanned pictures opened
 * in PicForm windows that are given TxtFileName as their output control, feed TxtFileName. Its
 * TextChanged handler then converts the picture and adds it to the box. While a scan runs, the
 * form is an application message filter, so TWAIN messages reach PreFilterMessage until EndingScan
 * removes it. Closing with unsaved pictures asks whether to save first.
 */
namespace Fenbevel.ImageManage.VoucInfoManage
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections;
    using TwainGui.TwainLib;
    using TwainGui;
    using Fenbevel.Services;
    using Fenbevel.ImageManage.InfoType;
    using Fenbevel.ImageManage.CustInfoManage;
    using Fenbevel.ImageManage.Operate;
    using Fenbevel.Client;

    /// <summary>
    /// 证件信息采集
    /// </summary>
    public class FrmCertInfoImport : System.Windows.Forms.Form,System.Windows.Forms.IMessageFilter
    {
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                // A scan still open when the form closes leaves no filter on the closed form.
                if(msgfilter) Application.RemoveMessageFilter(this);
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout: the query row is docked on top, the file-source row under it, and
        /// picViewBox1 fills the rest. AcceptButton is btnQuery, so Enter runs the query. Load and
        /// FormClosing are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.combCertType = new System.Windows.Forms.ComboBox();
            this.txtCertID = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnScan = new System.Windows.Forms.Button();
            this.MenuStripEquipment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemEquipment = new System.Windows.Forms.ToolStripMenuItem();
            this.TxtFileName = new System.Windows.Forms.TextBox();
            this.BtnUpload = new System.Windows.Forms.Button();
            this.BtnView = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.picViewBox1 = new Fenbevel.ImageManage.CustInfoManage.PicViewBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.MenuStripEquipment.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.combCertType);
            this.groupBox1.Controls.Add(this.txtCertID);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(710, 42);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "营业部信息";
            // 
            // combCertType
            // 
            this.combCertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combCertType.FormattingEnabled = true;
            this.combCertType.Location = new System.Drawing.Point(73, 14);
            this.combCertType.Name = "combCertType";
            this.combCertType.Size = new System.Drawing.Size(178, 20);
            this.combCertType.TabIndex = 2;
            // 
            // txtCertID
            // 
            this.txtCertID.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtCertID.Location = new System.Drawing.Point(313, 13);
            this.txtCertID.Name = "txtCertID";
            this.txtCertID.Size = new System.Drawing.Size(206, 21);
            this.txtCertID.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(525, 12);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "本地查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "证件类别：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(259, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 44;
            this.label4.Text = "证件号：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtnScan);
            this.groupBox2.Controls.Add(this.TxtFileName);
            this.groupBox2.Controls.Add(this.BtnUpload);
            this.groupBox2.Controls.Add(this.BtnView);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(710, 42);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "资料来源";
            // 
            // BtnScan
            // 
            this.BtnScan.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.BtnScan.ContextMenuStrip = this.MenuStripEquipment;
            this.BtnScan.Location = new System.Drawing.Point(553, 14);
            this.BtnScan.Name = "BtnScan";
            this.BtnScan.Size = new System.Drawing.Size(75, 22);
            this.BtnScan.TabIndex = 3;
            this.BtnScan.Text = "扫描/拍摄";
            this.BtnScan.UseVisualStyleBackColor = true;
            this.BtnScan.Click += new System.EventHandler(this.BtnScan_Click);
            // 
            // MenuStripEquipment
            // 
            this.MenuStripEquipment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemEquipment});
            this.MenuStripEquipment.Name = "MenuStripEquipment";
            this.MenuStripEquipment.Size = new System.Drawing.Size(137, 26);
            // 
            // MenuItemEquipment
            // 
            this.MenuItemEquipment.Name = "MenuItemEquipment";
            this.MenuItemEquipment.Size = new System.Drawing.Size(136, 22);
            this.MenuItemEquipment.Text = "选择设备...";
            this.MenuItemEquipment.Click += new System.EventHandler(this.MenuItemEquipment_Click);
            // 
            // TxtFileName
            // 
            this.TxtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFileName.BackColor = System.Drawing.SystemColors.Window;
            this.TxtFileName.Location = new System.Drawing.Point(56, 14);
            this.TxtFileName.Name = "TxtFileName";
            this.TxtFileName.ReadOnly = true;
            this.TxtFileName.Size = new System.Drawing.Size(414, 21);
            this.TxtFileName.TabIndex = 0;
            this.TxtFileName.TextChanged += new System.EventHandler(this.TxtFileName_TextChanged);
            // 
            // BtnUpload
            // 
            this.BtnUpload.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.BtnUpload.Location = new System.Drawing.Point(629, 14);
            this.BtnUpload.Name = "BtnUpload";
            this.BtnUpload.Size = new System.Drawing.Size(75, 22);
            this.BtnUpload.TabIndex = 5;
            this.BtnUpload.Text = "本地保存";
            this.BtnUpload.UseVisualStyleBackColor = true;
            this.BtnUpload.Click += new System.EventHandler(this.BtnUpload_Click);
            // 
            // BtnView
            // 
            this.BtnView.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.BtnView.Location = new System.Drawing.Point(476, 14);
            this.BtnView.Name = "BtnView";
            this.BtnView.Size = new System.Drawing.Size(75, 22);
            this.BtnView.TabIndex = 1;
            this.BtnView.Text = "浏览...";
            this.BtnView.UseVisualStyleBackColor = true;
            this.BtnView.Click += new System.EventHandler(this.BtnView_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "文件名：";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "全部文件(*.*)|*.*|Bitmap文件(*.bmp)|*.bmp|TIFF文件(*.tif)|*.tif;*.tiff|JPEG文件(*.jpg)|*" +
                ".jpg|PNG文件(*.png)|*.png|GIF文件(*.gif)|*.gif";
            this.openFileDialog1.Title = "打开图片";
            // 
            // picViewBox1
            // 
            this.picViewBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picViewBox1.Location = new System.Drawing.Point(0, 84);
            this.picViewBox1.Name = "picViewBox1";
            this.picViewBox1.ReadOnly = false;
            this.picViewBox1.Size = new System.Drawing.Size(710, 476);
            this.picViewBox1.TabIndex = 5;
            this.picViewBox1.ImageZoomChanged += new Fenbevel.ImageManage.CustInfoManage.ImageZoomChangedEventHandler(this.picViewBox1_ImageZoomChanged);
            this.picViewBox1.InfoTypeChanged += new Fenbevel.ImageManage.CustInfoManage.InfoTypeChangedEventHandler(this.picViewBox1_InfoTypeChanged);
            this.picViewBox1.ImageCountChanged += new Fenbevel.ImageManage.CustInfoManage.ImageCountChangedEventHandler(this.picViewBox1_ImageCountChanged);
            // 
            // FrmCertInfoImport
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 560);
            this.Controls.Add(this.picViewBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmCertInfoImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开户影像资料采集";
            this.Load += new System.EventHandler(FrmCertInfoImport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmCertInfoImport_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.MenuStripEquipment.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 组件设计器变量

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Used by TxtFileName_TextChanged to find the item for the box's selected info type, which
        /// converts a picture file before it is added.
        /// </summary>
        private InfoType.ImageInfoType imgtype = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Button BtnScan;
        private TextBox TxtFileName;
        private Button BtnUpload;
        private Button BtnView;
        private Label label7;
        private PicViewBox picViewBox1;
        private OpenFileDialog openFileDialog1;
        private ContextMenuStrip MenuStripEquipment;
        private ToolStripMenuItem MenuItemEquipment;
        private TextBox txtCertID;
        private ComboBox combCertType;
        private Label label3;
        private Label label4;
        private Button btnQuery;

        /// <summary>
        /// 类型表
        /// </summary>
        private static DataTable tableCertType = null;
        /// <summary>
        /// Passed to every InitCertInfo call; any value other than "0" set through SetParams also
        /// shortens the two button captions.
        /// </summary>
        private string storageType = "0";

        /// <summary>
        /// If the image types cannot be built or the cert-type list cannot be bound, the whole form
        /// is disabled, so no button can run against an unbound list.
        /// </summary>
        public FrmCertInfoImport()
        {
            InitializeComponent();
            try
            {
                imgtype = new Fenbevel.ImageManage.InfoType.ImageInfoType();

                WSDataDictionary.ListDataBind(FrmCertInfoImport.viewCertType, combCertType);
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
                this.Enabled = false;
            }
        }
        private void FrmCertInfoImport_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs on first show with whatever SetParams put into the combo and text box,
                // which may be an empty number; a null SelectedValue throws and is reported.
                picViewBox1.InitCertInfo(combCertType.SelectedValue.ToString(), txtCertID.Text, storageType);
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        public void SetParams(string storage_type)
        {
            storageType = storage_type;
            // The first two characters of each caption are dropped, e.g. "本地查询" becomes "查询" and
            // "本地保存" becomes "保存".
            if (!storageType.Equals("0"))
            {
                btnQuery.Text = btnQuery.Text.Substring(2);
                BtnUpload.Text = BtnUpload.Text.Substring(2);
            }
        }
        /// <summary>
        /// An empty string or the literal "cust_no" sets only the storage type. If a '_' appears
        /// after the first character, the string is split at the first '_': the type before it,
        /// the number after, as in the local file names type_id_NN. Otherwise the whole string
        /// is the cert_id, with cert_type "0".
        /// </summary>
        public void SetParams(string storage_type, string cust_cert)
        {
            //从主菜单中调入，cert_id 可能为空，或者为cust_no，或者为证件类别+证件号码
            if ((cust_cert.Length == 0) || (cust_cert.Equals("cust_no")))
            {//找不到客户号 或者 已经生成客户号但是找不到证件类型和证件号
                SetParams(storage_type);
            }
            else
            {//找到证件号码
                int i = cust_cert.IndexOf('_');
                // Example: "2_1234" gives type "2" and number "1234". "_1234" has the '_' at index
                // 0, so the whole string becomes the number with type "0".
                if (i > 0)
                    SetParams(storage_type, cust_cert.Substring(0, i), cust_cert.Substring(i + 1));
                else
                    SetParams(storage_type, "0", cust_cert);
            }
        }
        public void SetParams(string storage_type, string cert_type, string cert_id)
        {
            SetParams(storage_type);
            combCertType.SelectedValue = cert_type;
            // A cert_type that matches no item leaves SelectedValue null, so the first item is
            // selected instead.
            if (combCertType.SelectedValue == null)
                combCertType.SelectedIndex = 0;

            // The placeholder text "cert_id" is not copied in, so the number box keeps its current
            // text.
            if (!cert_id.Equals("cert_id"))
                txtCertID.Text = cert_id;
        }

        /// <summary>
        /// 返回类型
        /// </summary>
        public static DataView viewCertType
        {
            get
            {
                // The table is static, so it is loaded once and shared by every instance of this
                // form.
                if (tableCertType == null)
                {
                    tableCertType = new ParamsConf().GetTable("CertType");

                    // When no table comes back, a one-row table with empty value and text keeps
                    // the "value"/"text" columns that binding needs.
                    if (tableCertType == null)
                    {
                        tableCertType = new DataTable();
                        tableCertType.Columns.Add("value");
                        tableCertType.Columns.Add("text");
                        tableCertType.Rows.Add(new object[] { "", "" });
                    }
                }
                return tableCertType.DefaultView;
            }
        }
        /// <summary>
        /// Refuses a blank number (spaces count as blank) and otherwise reloads the box for the
        /// chosen type and number.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtCertID.Text.Trim().Length == 0)
                {
                    ClientInfo.ShowError("请输入证件号码"); txtCertID.Focus(); return;
                }
                picViewBox1.InitCertInfo(combCertType.SelectedValue.ToString(), txtCertID.Text, storageType);
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
        /// <summary>
        /// The number is checked and the box is reloaded before the file dialog opens, so the
        /// picture is added under the current type and number.
        /// </summary>
        private void BtnView_Click(object sender, EventArgs e)
        {
            try
            {
                //判断是否可以上传 
                if (!picViewBox1.CanUp)
                {
                    ClientInfo.ShowInfo("请选择一个可以上传图片的类别!"); return;
                }
                if (txtCertID.Text.Trim().Length == 0)
                {
                    ClientInfo.ShowError("请输入证件号码"); txtCertID.Focus(); return;
                }
                picViewBox1.InitCertInfo(combCertType.SelectedValue.ToString(), txtCertID.Text, storageType);

                if (openFileDialog1.ShowDialog().Equals(DialogResult.OK))
                {
                    //判断文件是否存在
                    if (!System.IO.File.Exists(openFileDialog1.FileName))
                    {
                        ClientInfo.ShowError("文件不存在！");
                        return;
                    }
                    //判断文件大小
                    if (new System.IO.FileInfo(openFileDialog1.FileName).Length > ImageInfoTypeItem.SYS_MAXSIZE * 1024)
                    {
                        ClientInfo.ShowError("文件大小超过系统设定的最大限制值" + ImageInfoTypeItem.SYS_MAXSIZE + "KB！");
                        return;
                    }
                    // Setting the path raises TxtFileName_TextChanged, which converts the file and
                    // adds it to the box.
                    TxtFileName.Text = openFileDialog1.FileName;
                }
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
        /// <summary>
        /// Created at most once by InitTW and reused for device selection and every later scan.
        /// </summary>
        TwainGui.TwainLib.Twain tw = null;
        private void InitTW()
        {
            if (tw == null)
            {
                #region 新加-用于解决Twain无法扫描图片和设备的选择的bug调整
                // At a screen depth below 15 bits no session is created and tw stays null; both
                // callers check for that.
                if (TwainGui.TwainLib.Twain.ScreenBitDepth < 15)
                {
                    ClientInfo.ShowError("您的显示分辨率太低了!");
                    return;
                }
                #endregion
                // The session is bound to this form's window handle.
                tw = new Twain(); tw.Init(this.Handle);
            }
        }
        private void BtnScan_Click(object sender, EventArgs e)
        {
            //判断是否可以上传 
            if (!picViewBox1.CanUp)
            {
                ClientInfo.ShowInfo("请选择一个可以上传图片的类别!"); return;
            }
            if (txtCertID.Text.Trim().Length == 0)
            {
                ClientInfo.ShowError("请输入证件号码"); txtCertID.Focus(); return;
            }
            picViewBox1.InitCertInfo(combCertType.SelectedValue.ToString(), txtCertID.Text, storageType);
            InitTW();
            // No scanner session (the display's colour is too low): nothing to scan with.
            if (tw == null) return;
            // The filter is added only once; msgfilter records it so EndingScan and Dispose remove
            // it exactly once.
            if (!msgfilter)
            {
                msgfilter = true; Application.AddMessageFilter(this);
            }
            // Clearing is ignored by the TextChanged handler, since it skips blank text.
            // Afterwards a path written into the box counts as a change.
            TxtFileName.Text = "";
            // When Acquire fails, the filter is removed at once, because no TWAIN message will
            // arrive to end the scan.
            if (!tw.Acquire()) { EndingScan(); ClientInfo.ShowError("外部设备不正确或操作被取消!"); }
        }
        bool msgfilter = false;
        bool System.Windows.Forms.IMessageFilter.PreFilterMessage(ref Message m)
        {
            // Each queued message is offered to the session. Messages not meant for it return
            // false and go through normal dispatch; all others return true and are consumed.
            TwainCommand cmd = tw.PassMessage(ref m);
            if (cmd == TwainCommand.Not)
                return false;

            switch (cmd)
            {
                case TwainCommand.CloseRequest:
                    {
                        EndingScan();
                        tw.CloseSrc();
                        break;
                    }
                case TwainCommand.CloseOk:
                    {
                        EndingScan();
                        tw.CloseSrc();
                        break;
                    }
                // Device events are consumed with no action, and the scan stays open.
                case TwainCommand.DeviceEvent:
                    {
                        break;
                    }
                case TwainCommand.TransferReady:
                    {
                        // Pictures are fetched first; then the filter is removed and the source
                        // closed, before any window opens.
                        System.Collections.ArrayList pics = tw.TransferPictures();
                        EndingScan();
                        tw.CloseSrc();
                        for (int i = 0; i < pics.Count; ++i)
                        {
                            // Each entry is a picture handle, shown in its own PicForm titled
                            // "图片1", "图片2" and so on, under this form's MDI parent.
                            IntPtr img = (IntPtr)pics[i];
                            PicForm frmPic = new PicForm(img);
                            frmPic.OutPutControl = TxtFileName;
                            frmPic.MdiParent = MdiParent;
                            frmPic.Text = "图片" + (i + 1).ToString();
                            frmPic.Show();
                        }
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Safe to call repeatedly: after the first call msgfilter is false and nothing happens.
        /// When it does run, the form is reactivated.
        /// </summary>
        private void EndingScan()
        {
            if (msgfilter)
            {
                Application.RemoveMessageFilter(this); msgfilter = false; Activate();
            }
        }


        private void TxtFileName_TextChanged(object sender, EventArgs e)
        {
            //读取图片，在控件上显示
            if (TxtFileName.Text.Trim().Length > 0)
            {
                try
                {
                    ImageInfoTypeItem imgInfoType = imgtype.GetImageInfoTypeItem(picViewBox1.SelectedInfoType);
                    picViewBox1.AddPic(imgInfoType.ConvertPicture(TxtFileName.Text));
                }
                catch (Exception error)
                {
                    ClientInfo.ShowError(error);
                }
            }
        }

        /// <summary>
        /// When a picture is removed, the file name is cleared so it no longer points at a removed
        /// picture.
        /// </summary>
        private void picViewBox1_ImageCountChanged(bool isAdd)
        {
            try
            {
                if (!isAdd)
                    TxtFileName.Text = "";
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
        private void picViewBox1_ImageZoomChanged(bool isZoom)
        {
            // Zooming hides only the query row; the file-source row stays visible.
            groupBox1.Visible = !isZoom;
        }
        private void picViewBox1_InfoTypeChanged(string info_type)
        {
            // A different info type clears the name, so the next file is converted with the new
            // type.
            TxtFileName.Text = "";
        }



        private void BtnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                picViewBox1.Upload();
                // Cleared only after Upload returns; if Upload throws, the name stays and the
                // error is shown.
                TxtFileName.Text = "";
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
        private void FrmCertInfoImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (picViewBox1.HasUnUpload)
                {
                    // Yes saves and still cancels the close, leaving the form open. Cancel cancels
                    // the close without saving. No lets the form close and drops the unsaved
                    // pictures.
                    DialogResult ret = MessageBox.Show("有图片未保存，是否要保存？", "询问", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (ret.Equals(DialogResult.Yes))
                    {
                        BtnUpload_Click(BtnUpload, null);
                    }
                    if (!ret.Equals(DialogResult.No))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        private void MenuItemEquipment_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device chooser; nothing happens if the screen depth kept the session
                // from being created.
                InitTW(); if (tw != null) tw.Select();
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
    }
}
