namespace Fenbevel.ImageManage.CustInfoManage
{
    partial class FrmCustInfoImport
    {
        protected override void Dispose(bool disposing)
        {
            // A scan still open when the form closes leaves no filter on the closed form.
            if (disposing && msgfilter) System.Windows.Forms.Application.RemoveMessageFilter(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DgvCustList = new System.Windows.Forms.DataGridView();
            this.BRANCH_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUST_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CAPITAL_ACCOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnDelList = new System.Windows.Forms.Button();
            this.BtnAddList = new System.Windows.Forms.Button();
            this.TabCon = new System.Windows.Forms.TabControl();
            this.handwrite = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.LabExistFlag = new System.Windows.Forms.Label();
            this.CmxBranchCode = new System.Windows.Forms.ComboBox();
            this.TxtCustNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fromexcel = new System.Windows.Forms.TabPage();
            this.TxtfName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.picViewBox1 = new PicViewBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnScan = new System.Windows.Forms.Button();
            this.MenuStripEquipment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemEquipment = new System.Windows.Forms.ToolStripMenuItem();
            this.TxtFileName = new System.Windows.Forms.TextBox();
            this.BtnUpload = new System.Windows.Forms.Button();
            this.BtnView = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbxCustRM = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.BtnFull = new System.Windows.Forms.Button();
            this.RadBtn2 = new System.Windows.Forms.RadioButton();
            this.RadBtn1 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TxtBranchName = new System.Windows.Forms.TextBox();
            this.TbxCapitalAcc = new System.Windows.Forms.TextBox();
            this.TbxClientName = new System.Windows.Forms.TextBox();
            this.CbxClientType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.Ofd = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvCustList)).BeginInit();
            this.panel1.SuspendLayout();
            this.TabCon.SuspendLayout();
            this.handwrite.SuspendLayout();
            this.fromexcel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.MenuStripEquipment.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1MinSize = 0;
            this.splitContainer1.Panel2.Controls.Add(this.picViewBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox5);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(778, 598);
            this.splitContainer1.SplitterDistance = 187;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.DgvCustList);
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Controls.Add(this.TabCon);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(187, 598);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "客户列表";
            // 
            // DgvCustList
            // 
            this.DgvCustList.AllowUserToAddRows = false;
            this.DgvCustList.AllowUserToDeleteRows = false;
            this.DgvCustList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.DgvCustList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvCustList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgvCustList.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvCustList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgvCustList.ColumnHeadersHeight = 21;
            this.DgvCustList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvCustList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BRANCH_CODE,
            this.CUST_NAME,
            this.CAPITAL_ACCOUNT});
            this.DgvCustList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvCustList.Location = new System.Drawing.Point(3, 137);
            this.DgvCustList.MultiSelect = false;
            this.DgvCustList.Name = "DgvCustList";
            this.DgvCustList.ReadOnly = true;
            this.DgvCustList.RowHeadersWidth = 21;
            this.DgvCustList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvCustList.RowTemplate.Height = 21;
            this.DgvCustList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvCustList.Size = new System.Drawing.Size(181, 458);
            this.DgvCustList.TabIndex = 59;
            this.DgvCustList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvCustList_CellMouseClick);
            // 
            // BRANCH_CODE
            // 
            this.BRANCH_CODE.DataPropertyName = "BRANCH_CODE";
            this.BRANCH_CODE.HeaderText = "营业部";
            this.BRANCH_CODE.Name = "BRANCH_CODE";
            this.BRANCH_CODE.ReadOnly = true;
            this.BRANCH_CODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BRANCH_CODE.Visible = false;
            this.BRANCH_CODE.Width = 47;
            // 
            // CUST_NAME
            // 
            this.CUST_NAME.DataPropertyName = "CUST_NAME";
            this.CUST_NAME.HeaderText = "姓名";
            this.CUST_NAME.Name = "CUST_NAME";
            this.CUST_NAME.ReadOnly = true;
            this.CUST_NAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CUST_NAME.Width = 35;
            // 
            // CAPITAL_ACCOUNT
            // 
            this.CAPITAL_ACCOUNT.DataPropertyName = "CAPITAL_ACCOUNT";
            this.CAPITAL_ACCOUNT.HeaderText = "资金帐号";
            this.CAPITAL_ACCOUNT.Name = "CAPITAL_ACCOUNT";
            this.CAPITAL_ACCOUNT.ReadOnly = true;
            this.CAPITAL_ACCOUNT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CAPITAL_ACCOUNT.Width = 59;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnDelList);
            this.panel1.Controls.Add(this.BtnAddList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 109);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(181, 28);
            this.panel1.TabIndex = 58;
            // 
            // BtnDelList
            // 
            this.BtnDelList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDelList.Location = new System.Drawing.Point(132, 1);
            this.BtnDelList.Name = "BtnDelList";
            this.BtnDelList.Size = new System.Drawing.Size(49, 23);
            this.BtnDelList.TabIndex = 25;
            this.BtnDelList.Text = "移除";
            this.BtnDelList.UseVisualStyleBackColor = true;
            this.BtnDelList.Click += new System.EventHandler(this.BtnDelList_Click);
            // 
            // BtnAddList
            // 
            this.BtnAddList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAddList.Location = new System.Drawing.Point(78, 2);
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Size = new System.Drawing.Size(49, 23);
            this.BtnAddList.TabIndex = 24;
            this.BtnAddList.Text = "添加";
            this.BtnAddList.UseVisualStyleBackColor = true;
            this.BtnAddList.Click += new System.EventHandler(this.BtnAddList_Click);
            // 
            // TabCon
            // 
            this.TabCon.Controls.Add(this.handwrite);
            this.TabCon.Controls.Add(this.fromexcel);
            this.TabCon.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabCon.Location = new System.Drawing.Point(3, 17);
            this.TabCon.Name = "TabCon";
            this.TabCon.SelectedIndex = 0;
            this.TabCon.Size = new System.Drawing.Size(181, 92);
            this.TabCon.TabIndex = 57;
            // 
            // handwrite
            // 
            this.handwrite.Controls.Add(this.label1);
            this.handwrite.Controls.Add(this.LabExistFlag);
            this.handwrite.Controls.Add(this.CmxBranchCode);
            this.handwrite.Controls.Add(this.TxtCustNo);
            this.handwrite.Controls.Add(this.label2);
            this.handwrite.Location = new System.Drawing.Point(4, 21);
            this.handwrite.Name = "handwrite";
            this.handwrite.Padding = new System.Windows.Forms.Padding(3);
            this.handwrite.Size = new System.Drawing.Size(173, 67);
            this.handwrite.TabIndex = 0;
            this.handwrite.Text = "手工添加";
            this.handwrite.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "营业部";
            // 
            // LabExistFlag
            // 
            this.LabExistFlag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.LabExistFlag.AutoSize = true;
            this.LabExistFlag.Location = new System.Drawing.Point(25, 84);
            this.LabExistFlag.Name = "LabExistFlag";
            this.LabExistFlag.Size = new System.Drawing.Size(0, 12);
            this.LabExistFlag.TabIndex = 13;
            this.LabExistFlag.Tag = "";
            // 
            // CmxBranchCode
            // 
            this.CmxBranchCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CmxBranchCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmxBranchCode.FormattingEnabled = true;
            this.CmxBranchCode.Location = new System.Drawing.Point(57, 10);
            this.CmxBranchCode.Name = "CmxBranchCode";
            this.CmxBranchCode.Size = new System.Drawing.Size(112, 20);
            this.CmxBranchCode.TabIndex = 2;
            // 
            // TxtCustNo
            // 
            this.TxtCustNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtCustNo.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.TxtCustNo.Location = new System.Drawing.Point(57, 37);
            this.TxtCustNo.MaxLength = 20;
            this.TxtCustNo.Name = "TxtCustNo";
            this.TxtCustNo.Size = new System.Drawing.Size(112, 21);
            this.TxtCustNo.TabIndex = 6;
            this.TxtCustNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCustNo_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "资金帐号";
            // 
            // fromexcel
            // 
            this.fromexcel.Controls.Add(this.TxtfName);
            this.fromexcel.Controls.Add(this.btnBrowse);
            this.fromexcel.Controls.Add(this.label6);
            this.fromexcel.Controls.Add(this.label5);
            this.fromexcel.Location = new System.Drawing.Point(4, 21);
            this.fromexcel.Name = "fromexcel";
            this.fromexcel.Padding = new System.Windows.Forms.Padding(3);
            this.fromexcel.Size = new System.Drawing.Size(173, 67);
            this.fromexcel.TabIndex = 1;
            this.fromexcel.Text = "从Excel导入";
            this.fromexcel.UseVisualStyleBackColor = true;
            // 
            // TxtfName
            // 
            this.TxtfName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtfName.BackColor = System.Drawing.SystemColors.Window;
            this.TxtfName.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.TxtfName.Location = new System.Drawing.Point(3, 27);
            this.TxtfName.Name = "TxtfName";
            this.TxtfName.ReadOnly = true;
            this.TxtfName.ShortcutsEnabled = false;
            this.TxtfName.Size = new System.Drawing.Size(170, 21);
            this.TxtfName.TabIndex = 12;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(117, 2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(56, 23);
            this.btnBrowse.TabIndex = 33;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 12);
            this.label6.TabIndex = 100;
            this.label6.Text = "(格式:营业部,资金帐号)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "文件路径：";
            // 
            // picViewBox1
            // 
            this.picViewBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picViewBox1.Location = new System.Drawing.Point(0, 150);
            this.picViewBox1.Name = "picViewBox1";
            this.picViewBox1.ReadOnly = false;
            this.picViewBox1.Size = new System.Drawing.Size(589, 448);
            this.picViewBox1.TabIndex = 0;
            this.picViewBox1.ImageZoomChanged += new ImageZoomChangedEventHandler(this.picViewBox1_ImageZoomChanged);
            this.picViewBox1.InfoTypeChanged += new InfoTypeChangedEventHandler(this.picViewBox1_InfoTypeChanged);
            this.picViewBox1.ImageCountChanged += new ImageCountChangedEventHandler(this.picViewBox1_ImageCountChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtnScan);
            this.groupBox2.Controls.Add(this.TxtFileName);
            this.groupBox2.Controls.Add(this.BtnUpload);
            this.groupBox2.Controls.Add(this.BtnView);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 108);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(589, 42);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "资料来源";
            // 
            // BtnScan
            // 
            this.BtnScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnScan.ContextMenuStrip = this.MenuStripEquipment;
            this.BtnScan.Enabled = false;
            this.BtnScan.Location = new System.Drawing.Point(432, 14);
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
            this.MenuStripEquipment.Size = new System.Drawing.Size(135, 26);
            // 
            // MenuItemEquipment
            // 
            this.MenuItemEquipment.Name = "MenuItemEquipment";
            this.MenuItemEquipment.Size = new System.Drawing.Size(134, 22);
            this.MenuItemEquipment.Text = "选择设备...";
            this.MenuItemEquipment.Click += new System.EventHandler(this.MenuItemEquipment_Click);
            // 
            // TxtFileName
            // 
            this.TxtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFileName.BackColor = System.Drawing.SystemColors.Window;
            this.TxtFileName.Location = new System.Drawing.Point(56, 14);
            this.TxtFileName.Name = "TxtFileName";
            this.TxtFileName.ReadOnly = true;
            this.TxtFileName.Size = new System.Drawing.Size(293, 21);
            this.TxtFileName.TabIndex = 0;
            this.TxtFileName.TextChanged += new System.EventHandler(this.TxtFileName_TextChanged);
            // 
            // BtnUpload
            // 
            this.BtnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUpload.Enabled = false;
            this.BtnUpload.Location = new System.Drawing.Point(508, 14);
            this.BtnUpload.Name = "BtnUpload";
            this.BtnUpload.Size = new System.Drawing.Size(75, 22);
            this.BtnUpload.TabIndex = 5;
            this.BtnUpload.Text = "上传";
            this.BtnUpload.UseVisualStyleBackColor = true;
            this.BtnUpload.Click += new System.EventHandler(this.BtnUpload_Click);
            // 
            // BtnView
            // 
            this.BtnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnView.Enabled = false;
            this.BtnView.Location = new System.Drawing.Point(355, 14);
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
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbxCustRM);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.BtnFull);
            this.groupBox5.Controls.Add(this.RadBtn2);
            this.groupBox5.Controls.Add(this.RadBtn1);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 42);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(589, 66);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "客户电子档案上传情况";
            // 
            // tbxCustRM
            // 
            this.tbxCustRM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxCustRM.Location = new System.Drawing.Point(66, 14);
            this.tbxCustRM.Name = "tbxCustRM";
            this.tbxCustRM.Size = new System.Drawing.Size(517, 21);
            this.tbxCustRM.TabIndex = 24;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 25;
            this.label17.Text = "客户备注：";
            // 
            // BtnFull
            // 
            this.BtnFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFull.Enabled = false;
            this.BtnFull.Location = new System.Drawing.Point(508, 39);
            this.BtnFull.Name = "BtnFull";
            this.BtnFull.Size = new System.Drawing.Size(75, 22);
            this.BtnFull.TabIndex = 22;
            this.BtnFull.Text = "确认";
            this.BtnFull.UseVisualStyleBackColor = true;
            this.BtnFull.Click += new System.EventHandler(this.BtnFull_Click);
            // 
            // RadBtn2
            // 
            this.RadBtn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RadBtn2.AutoSize = true;
            this.RadBtn2.Checked = true;
            this.RadBtn2.Location = new System.Drawing.Point(342, 42);
            this.RadBtn2.Name = "RadBtn2";
            this.RadBtn2.Size = new System.Drawing.Size(83, 16);
            this.RadBtn2.TabIndex = 21;
            this.RadBtn2.TabStop = true;
            this.RadBtn2.Text = "资料不完整";
            this.RadBtn2.UseVisualStyleBackColor = true;
            // 
            // RadBtn1
            // 
            this.RadBtn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RadBtn1.AutoSize = true;
            this.RadBtn1.Location = new System.Drawing.Point(431, 42);
            this.RadBtn1.Name = "RadBtn1";
            this.RadBtn1.Size = new System.Drawing.Size(71, 16);
            this.RadBtn1.TabIndex = 20;
            this.RadBtn1.Text = "资料完整";
            this.RadBtn1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(269, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "说明：确认客户所有资料完整后将提交总部复核．";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TxtBranchName);
            this.groupBox1.Controls.Add(this.TbxCapitalAcc);
            this.groupBox1.Controls.Add(this.TbxClientName);
            this.groupBox1.Controls.Add(this.CbxClientType);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(589, 42);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "客户基本信息";
            // 
            // TxtBranchName
            // 
            this.TxtBranchName.BackColor = System.Drawing.SystemColors.Window;
            this.TxtBranchName.Location = new System.Drawing.Point(51, 14);
            this.TxtBranchName.Name = "TxtBranchName";
            this.TxtBranchName.ReadOnly = true;
            this.TxtBranchName.Size = new System.Drawing.Size(113, 21);
            this.TxtBranchName.TabIndex = 1;
            // 
            // TbxCapitalAcc
            // 
            this.TbxCapitalAcc.BackColor = System.Drawing.SystemColors.Window;
            this.TbxCapitalAcc.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.TbxCapitalAcc.Location = new System.Drawing.Point(227, 14);
            this.TbxCapitalAcc.Name = "TbxCapitalAcc";
            this.TbxCapitalAcc.ReadOnly = true;
            this.TbxCapitalAcc.Size = new System.Drawing.Size(79, 21);
            this.TbxCapitalAcc.TabIndex = 3;
            // 
            // TbxClientName
            // 
            this.TbxClientName.BackColor = System.Drawing.SystemColors.Window;
            this.TbxClientName.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.TbxClientName.Location = new System.Drawing.Point(349, 14);
            this.TbxClientName.Name = "TbxClientName";
            this.TbxClientName.ReadOnly = true;
            this.TbxClientName.Size = new System.Drawing.Size(69, 21);
            this.TbxClientName.TabIndex = 5;
            // 
            // CbxClientType
            // 
            this.CbxClientType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.CbxClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbxClientType.Enabled = false;
            this.CbxClientType.FormattingEnabled = true;
            this.CbxClientType.Location = new System.Drawing.Point(486, 15);
            this.CbxClientType.Name = "CbxClientType";
            this.CbxClientType.Size = new System.Drawing.Size(70, 20);
            this.CbxClientType.TabIndex = 7;
            this.CbxClientType.SelectedIndexChanged += new System.EventHandler(this.CbxClientType_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(427, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "客户类型";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(317, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "姓名";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(171, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "资金帐号";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "营业部";
            // 
            // Ofd
            // 
            this.Ofd.DefaultExt = "xls";
            this.Ofd.Filter = "Excel 文件|*.xls";
            this.Ofd.Title = "请选择 Excel 文件...";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "全部文件(*.*)|*.*|Bitmap文件(*.bmp)|*.bmp|TIFF文件(*.tif)|*.tif;*.tiff|JPEG文件(*.jpg)|*.jpg|PNG文件(*.png)|*.png|GIF文件(*.gif)|*.gif";
            this.openFileDialog1.Title = "打开图片";
            // 
            // FrmCustInfoImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 598);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmCustInfoImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户电子档案录入";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCustInfoImport_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvCustList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.TabCon.ResumeLayout(false);
            this.handwrite.ResumeLayout(false);
            this.handwrite.PerformLayout();
            this.fromexcel.ResumeLayout(false);
            this.fromexcel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.MenuStripEquipment.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView DgvCustList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BtnDelList;
        private System.Windows.Forms.Button BtnAddList;
        private System.Windows.Forms.TabControl TabCon;
        private System.Windows.Forms.TabPage handwrite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LabExistFlag;
        private System.Windows.Forms.ComboBox CmxBranchCode;
        private System.Windows.Forms.TextBox TxtCustNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage fromexcel;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TbxCapitalAcc;
        private System.Windows.Forms.TextBox TbxClientName;
        private System.Windows.Forms.ComboBox CbxClientType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbxCustRM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button BtnFull;
        private System.Windows.Forms.RadioButton RadBtn2;
        private System.Windows.Forms.RadioButton RadBtn1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BtnScan;
        private System.Windows.Forms.TextBox TxtFileName;
        private System.Windows.Forms.Button BtnUpload;
        private System.Windows.Forms.Button BtnView;
        private System.Windows.Forms.Label label7;
        private PicViewBox picViewBox1;
        private System.Windows.Forms.OpenFileDialog Ofd;
        private System.Windows.Forms.TextBox TxtfName;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip MenuStripEquipment;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEquipment;
        private System.Windows.Forms.TextBox TxtBranchName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BRANCH_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUST_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAPITAL_ACCOUNT;
    }
}
