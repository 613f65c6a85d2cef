/*
 * Shows one usage-registration record in a fixed-size dialog and submits it through the button at
 * the bottom. SetData copies an InfoQueryJour record into the controls and keeps the record and
 * its serial. The button's caption chooses what submit_Click does: "添加" builds a new record and
 * calls Add, "修改" builds one with the kept serial and calls Update, and any other caption prints
 * the kept record through a report window. All three paths close the form when they finish.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Fenbevel.Client;
using Fenbevel.Reports;
using Fenbevel.Venture;

namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// Summary description for frmQueryJour.
    /// </summary>
    public class FrmQueryJour : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labQueryUserSign;
		private System.Windows.Forms.Label labUseAchieve;
		private System.Windows.Forms.Label labLawDeptAdvice;
		private System.Windows.Forms.Label labFileNo;
		protected System.Windows.Forms.TextBox TxbUseAchieve;
		protected System.Windows.Forms.DateTimePicker DtpQueryDate;
		protected System.Windows.Forms.TextBox TxbHeaderAdvice;
		protected System.Windows.Forms.TextBox TxbLawDeptAdvice;
		protected System.Windows.Forms.TextBox TxbDeptAdvice;
		protected System.Windows.Forms.Button btnCan;
		protected System.Windows.Forms.Button btnQue;
		protected System.Windows.Forms.TextBox TxtQueryName;
		protected System.Windows.Forms.TextBox TxtFileNo;
		protected System.Windows.Forms.TextBox TxtLawDeptUser;
		protected System.Windows.Forms.TextBox TxtQueryUserSign;
		private System.Windows.Forms.Label labQueryName;
		private System.Windows.Forms.Label labDeptAdvice;
		private System.Windows.Forms.Label labLawDeptUser;
		private System.Windows.Forms.Label labHeaderAdvice;
		private System.Windows.Forms.Label labQueryDate;
		protected System.Windows.Forms.TextBox TxtQueryDept;
		private System.Windows.Forms.Label labQueryDept;
		protected System.Windows.Forms.TextBox TxtQueryUser;
		private System.Windows.Forms.Label labQueryUser;
		private System.Windows.Forms.GroupBox groupBox2;
		protected System.Windows.Forms.TextBox TxtFilePages;
		protected System.Windows.Forms.TextBox TxtFileRoll;
		private System.Windows.Forms.Label labFilePages;
		private System.Windows.Forms.Label labFileRoll;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label labUseTypeCopy;
		private System.Windows.Forms.Label labUseTypeLookup;
		protected System.Windows.Forms.RadioButton RdoUsetypeLookup;
		protected System.Windows.Forms.RadioButton RdoUsetypeCopy;
		private System.ComponentModel.IContainer components = null;
		private DataSet dset = new DataSet();
		/// <summary>
		/// Record passed to SetData. Only the print branch reads it, through its Table, so that
		/// branch needs SetData to have run first.
		/// </summary>
		private InfoQueryJour _viqj = null;
		/// <summary>
		/// Serial copied in SetData. The update branch sends it back so Update targets the record
		/// that was loaded.
		/// </summary>
		protected string query_serial = null;
		protected string query_user = null;
	
		
		#region 构造
		public FrmQueryJour()
		{
			InitializeComponent();
		}     
   
		#endregion

		#region 重载清理资源
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} 
		#endregion

		#region 设置窗体数据
		/// <summary>
		/// Fills every control from the record. The requester name goes into both the requester box
		/// and the signature box. USE_TYPE "0" checks the copy button, and any other value, such as
		/// "1", checks the lookup button.
		/// </summary>
		public void SetData(InfoQueryJour viqj)
		{
			_viqj = viqj;
            query_serial = viqj.QUERY_SERIAL;
			TxtQueryUser.Text = viqj.QUERY_USER;
			TxtQueryDept.Text = viqj.QUERY_DEPT;
			TxtFileNo.Text = viqj.FILE_NO;
			TxtFilePages.Text = viqj.FILE_PAGES;
			TxtFileRoll.Text = viqj.FILE_ROLL;
			TxtQueryName.Text = viqj.QUERY_NAME;
			TxbDeptAdvice.Text = viqj.DEPT_ADVICE;
			TxbLawDeptAdvice.Text = viqj.LAW_DEPT_ADVICE;
			TxbHeaderAdvice.Text = viqj.HEADER_ADVICE;
			DtpQueryDate.Value = ClientInfo.StrToDataTime(viqj.QUERY_DATE);
			TxtQueryUserSign.Text = viqj.QUERY_USER;
			query_user = viqj.QUERY_USER;
			TxtLawDeptUser.Text = viqj.LAW_DEPT_USER;
			TxbUseAchieve.Text = viqj.USE_ACHIEVE;		
			if(viqj.USE_TYPE.Equals("0"))
			{
				RdoUsetypeCopy.Checked = true;
			}
			else
			{
				RdoUsetypeLookup.Checked = true;
			}
		}
		#endregion
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.RdoUsetypeLookup = new System.Windows.Forms.RadioButton();
			this.RdoUsetypeCopy = new System.Windows.Forms.RadioButton();
			this.labUseTypeCopy = new System.Windows.Forms.Label();
			this.labUseTypeLookup = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labFilePages = new System.Windows.Forms.Label();
			this.labFileRoll = new System.Windows.Forms.Label();
			this.TxtFilePages = new System.Windows.Forms.TextBox();
			this.TxtFileRoll = new System.Windows.Forms.TextBox();
			this.TxbUseAchieve = new System.Windows.Forms.TextBox();
			this.DtpQueryDate = new System.Windows.Forms.DateTimePicker();
			this.TxbHeaderAdvice = new System.Windows.Forms.TextBox();
			this.TxbLawDeptAdvice = new System.Windows.Forms.TextBox();
			this.TxbDeptAdvice = new System.Windows.Forms.TextBox();
			this.labQueryUserSign = new System.Windows.Forms.Label();
			this.labUseAchieve = new System.Windows.Forms.Label();
			this.labLawDeptAdvice = new System.Windows.Forms.Label();
			this.labFileNo = new System.Windows.Forms.Label();
			this.TxtQueryName = new System.Windows.Forms.TextBox();
			this.TxtFileNo = new System.Windows.Forms.TextBox();
			this.TxtLawDeptUser = new System.Windows.Forms.TextBox();
			this.TxtQueryUserSign = new System.Windows.Forms.TextBox();
			this.labQueryName = new System.Windows.Forms.Label();
			this.labDeptAdvice = new System.Windows.Forms.Label();
			this.labLawDeptUser = new System.Windows.Forms.Label();
			this.labHeaderAdvice = new System.Windows.Forms.Label();
			this.labQueryDate = new System.Windows.Forms.Label();
			this.TxtQueryDept = new System.Windows.Forms.TextBox();
			this.labQueryDept = new System.Windows.Forms.Label();
			this.TxtQueryUser = new System.Windows.Forms.TextBox();
			this.labQueryUser = new System.Windows.Forms.Label();
			this.btnCan = new System.Windows.Forms.Button();
			this.btnQue = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.TxbUseAchieve);
			this.groupBox1.Controls.Add(this.DtpQueryDate);
			this.groupBox1.Controls.Add(this.TxbHeaderAdvice);
			this.groupBox1.Controls.Add(this.TxbLawDeptAdvice);
			this.groupBox1.Controls.Add(this.TxbDeptAdvice);
			this.groupBox1.Controls.Add(this.labQueryUserSign);
			this.groupBox1.Controls.Add(this.labUseAchieve);
			this.groupBox1.Controls.Add(this.labLawDeptAdvice);
			this.groupBox1.Controls.Add(this.labFileNo);
			this.groupBox1.Controls.Add(this.TxtQueryName);
			this.groupBox1.Controls.Add(this.TxtFileNo);
			this.groupBox1.Controls.Add(this.TxtLawDeptUser);
			this.groupBox1.Controls.Add(this.TxtQueryUserSign);
			this.groupBox1.Controls.Add(this.labQueryName);
			this.groupBox1.Controls.Add(this.labDeptAdvice);
			this.groupBox1.Controls.Add(this.labLawDeptUser);
			this.groupBox1.Controls.Add(this.labHeaderAdvice);
			this.groupBox1.Controls.Add(this.labQueryDate);
			this.groupBox1.Controls.Add(this.TxtQueryDept);
			this.groupBox1.Controls.Add(this.labQueryDept);
			this.groupBox1.Controls.Add(this.TxtQueryUser);
			this.groupBox1.Controls.Add(this.labQueryUser);
			this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox1.Location = new System.Drawing.Point(4, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(400, 378);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "查阅利用登记单";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.RdoUsetypeLookup);
			this.groupBox3.Controls.Add(this.RdoUsetypeCopy);
			this.groupBox3.Controls.Add(this.labUseTypeCopy);
			this.groupBox3.Controls.Add(this.labUseTypeLookup);
			this.groupBox3.Location = new System.Drawing.Point(283, 311);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(109, 57);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "借阅方式";
			// 
			// RdoUsetypeLookup
			// 
			this.RdoUsetypeLookup.AutoSize = true;
			this.RdoUsetypeLookup.Checked = true;
			this.RdoUsetypeLookup.Enabled = false;
			this.RdoUsetypeLookup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.RdoUsetypeLookup.Location = new System.Drawing.Point(65, 37);
			this.RdoUsetypeLookup.Name = "RdoUsetypeLookup";
			this.RdoUsetypeLookup.Size = new System.Drawing.Size(14, 13);
			this.RdoUsetypeLookup.TabIndex = 17;
			this.RdoUsetypeLookup.TabStop = true;
			this.RdoUsetypeLookup.UseVisualStyleBackColor = true;
			// 
			// RdoUsetypeCopy
			// 
			this.RdoUsetypeCopy.AutoSize = true;
			this.RdoUsetypeCopy.Enabled = false;
			this.RdoUsetypeCopy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.RdoUsetypeCopy.Location = new System.Drawing.Point(26, 37);
			this.RdoUsetypeCopy.Name = "RdoUsetypeCopy";
			this.RdoUsetypeCopy.Size = new System.Drawing.Size(14, 13);
			this.RdoUsetypeCopy.TabIndex = 16;
			this.RdoUsetypeCopy.UseVisualStyleBackColor = true;
			// 
			// labUseTypeCopy
			// 
			this.labUseTypeCopy.AutoSize = true;
			this.labUseTypeCopy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labUseTypeCopy.Location = new System.Drawing.Point(20, 18);
			this.labUseTypeCopy.Name = "labUseTypeCopy";
			this.labUseTypeCopy.Size = new System.Drawing.Size(29, 12);
			this.labUseTypeCopy.TabIndex = 113;
			this.labUseTypeCopy.Text = "复制";
			// 
			// labUseTypeLookup
			// 
			this.labUseTypeLookup.AutoSize = true;
			this.labUseTypeLookup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labUseTypeLookup.Location = new System.Drawing.Point(59, 18);
			this.labUseTypeLookup.Name = "labUseTypeLookup";
			this.labUseTypeLookup.Size = new System.Drawing.Size(29, 12);
			this.labUseTypeLookup.TabIndex = 112;
			this.labUseTypeLookup.Text = "查阅";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labFilePages);
			this.groupBox2.Controls.Add(this.labFileRoll);
			this.groupBox2.Controls.Add(this.TxtFilePages);
			this.groupBox2.Controls.Add(this.TxtFileRoll);
			this.groupBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox2.Location = new System.Drawing.Point(179, 44);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(215, 39);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "数    量";
			// 
			// labFilePages
			// 
			this.labFilePages.AutoSize = true;
			this.labFilePages.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labFilePages.Location = new System.Drawing.Point(193, 17);
			this.labFilePages.Name = "labFilePages";
			this.labFilePages.Size = new System.Drawing.Size(17, 12);
			this.labFilePages.TabIndex = 112;
			this.labFilePages.Text = "件";
			// 
			// labFileRoll
			// 
			this.labFileRoll.AutoSize = true;
			this.labFileRoll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labFileRoll.Location = new System.Drawing.Point(88, 17);
			this.labFileRoll.Name = "labFileRoll";
			this.labFileRoll.Size = new System.Drawing.Size(17, 12);
			this.labFileRoll.TabIndex = 111;
			this.labFileRoll.Text = "卷";
			// 
			// TxtFilePages
			// 
			this.TxtFilePages.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtFilePages.Location = new System.Drawing.Point(107, 12);
			this.TxtFilePages.Name = "TxtFilePages";
			this.TxtFilePages.ReadOnly = true;
			this.TxtFilePages.Size = new System.Drawing.Size(83, 21);
			this.TxtFilePages.TabIndex = 6;
			// 
			// TxtFileRoll
			// 
			this.TxtFileRoll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtFileRoll.Location = new System.Drawing.Point(4, 12);
			this.TxtFileRoll.Name = "TxtFileRoll";
			this.TxtFileRoll.ReadOnly = true;
			this.TxtFileRoll.Size = new System.Drawing.Size(83, 21);
			this.TxtFileRoll.TabIndex = 5;
			// 
			// TxbUseAchieve
			// 
			this.TxbUseAchieve.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxbUseAchieve.Location = new System.Drawing.Point(68, 306);
			this.TxbUseAchieve.Multiline = true;
			this.TxbUseAchieve.Name = "TxbUseAchieve";
			this.TxbUseAchieve.ReadOnly = true;
			this.TxbUseAchieve.Size = new System.Drawing.Size(210, 65);
			this.TxbUseAchieve.TabIndex = 14;
			// 
			// DtpQueryDate
			// 
			this.DtpQueryDate.Enabled = false;
			this.DtpQueryDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.DtpQueryDate.Location = new System.Drawing.Point(67, 259);
			this.DtpQueryDate.Name = "DtpQueryDate";
			this.DtpQueryDate.Size = new System.Drawing.Size(112, 21);
			this.DtpQueryDate.TabIndex = 11;
			// 
			// TxbHeaderAdvice
			// 
			this.TxbHeaderAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxbHeaderAdvice.Location = new System.Drawing.Point(65, 190);
			this.TxbHeaderAdvice.Multiline = true;
			this.TxbHeaderAdvice.Name = "TxbHeaderAdvice";
			this.TxbHeaderAdvice.ReadOnly = true;
			this.TxbHeaderAdvice.Size = new System.Drawing.Size(324, 66);
			this.TxbHeaderAdvice.TabIndex = 10;
			// 
			// TxbLawDeptAdvice
			// 
			this.TxbLawDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxbLawDeptAdvice.Location = new System.Drawing.Point(287, 110);
			this.TxbLawDeptAdvice.Multiline = true;
			this.TxbLawDeptAdvice.Name = "TxbLawDeptAdvice";
			this.TxbLawDeptAdvice.ReadOnly = true;
			this.TxbLawDeptAdvice.Size = new System.Drawing.Size(104, 78);
			this.TxbLawDeptAdvice.TabIndex = 9;
			// 
			// TxbDeptAdvice
			// 
			this.TxbDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxbDeptAdvice.Location = new System.Drawing.Point(65, 110);
			this.TxbDeptAdvice.Multiline = true;
			this.TxbDeptAdvice.Name = "TxbDeptAdvice";
			this.TxbDeptAdvice.ReadOnly = true;
			this.TxbDeptAdvice.Size = new System.Drawing.Size(104, 78);
			this.TxbDeptAdvice.TabIndex = 8;
			// 
			// labQueryUserSign
			// 
			this.labQueryUserSign.AutoSize = true;
			this.labQueryUserSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labQueryUserSign.Location = new System.Drawing.Point(3, 286);
			this.labQueryUserSign.Name = "labQueryUserSign";
			this.labQueryUserSign.Size = new System.Drawing.Size(65, 12);
			this.labQueryUserSign.TabIndex = 101;
			this.labQueryUserSign.Text = "查阅人签名";
			// 
			// labUseAchieve
			// 
			this.labUseAchieve.AutoSize = true;
			this.labUseAchieve.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labUseAchieve.Location = new System.Drawing.Point(3, 316);
			this.labUseAchieve.Name = "labUseAchieve";
			this.labUseAchieve.Size = new System.Drawing.Size(65, 36);
			this.labUseAchieve.TabIndex = 100;
			this.labUseAchieve.Text = "利用目的和\r\n 效     果\t\r\n\t\r\n";
			// 
			// labLawDeptAdvice
			// 
			this.labLawDeptAdvice.AutoSize = true;
			this.labLawDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labLawDeptAdvice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labLawDeptAdvice.Location = new System.Drawing.Point(211, 131);
			this.labLawDeptAdvice.Name = "labLawDeptAdvice";
			this.labLawDeptAdvice.Size = new System.Drawing.Size(77, 24);
			this.labLawDeptAdvice.TabIndex = 99;
			this.labLawDeptAdvice.Text = "法律及合规部\r\n  负责人意见";
			this.labLawDeptAdvice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labFileNo
			// 
			this.labFileNo.AutoSize = true;
			this.labFileNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labFileNo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labFileNo.Location = new System.Drawing.Point(12, 56);
			this.labFileNo.Name = "labFileNo";
			this.labFileNo.Size = new System.Drawing.Size(53, 24);
			this.labFileNo.TabIndex = 98;
			this.labFileNo.Text = "档案卷号\r\n或文件号";
			// 
			// TxtQueryName
			// 
			this.TxtQueryName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtQueryName.Location = new System.Drawing.Point(67, 86);
			this.TxtQueryName.Name = "TxtQueryName";
			this.TxtQueryName.ReadOnly = true;
			this.TxtQueryName.Size = new System.Drawing.Size(326, 21);
			this.TxtQueryName.TabIndex = 7;
			// 
			// TxtFileNo
			// 
			this.TxtFileNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtFileNo.Location = new System.Drawing.Point(67, 56);
			this.TxtFileNo.Name = "TxtFileNo";
			this.TxtFileNo.ReadOnly = true;
			this.TxtFileNo.Size = new System.Drawing.Size(104, 21);
			this.TxtFileNo.TabIndex = 3;
			// 
			// TxtLawDeptUser
			// 
			this.TxtLawDeptUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtLawDeptUser.Location = new System.Drawing.Point(289, 282);
			this.TxtLawDeptUser.Name = "TxtLawDeptUser";
			this.TxtLawDeptUser.ReadOnly = true;
			this.TxtLawDeptUser.Size = new System.Drawing.Size(104, 21);
			this.TxtLawDeptUser.TabIndex = 13;
			// 
			// TxtQueryUserSign
			// 
			this.TxtQueryUserSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtQueryUserSign.Location = new System.Drawing.Point(67, 283);
			this.TxtQueryUserSign.Name = "TxtQueryUserSign";
			this.TxtQueryUserSign.ReadOnly = true;
			this.TxtQueryUserSign.Size = new System.Drawing.Size(112, 21);
			this.TxtQueryUserSign.TabIndex = 12;
			// 
			// labQueryName
			// 
			this.labQueryName.AutoSize = true;
			this.labQueryName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labQueryName.Location = new System.Drawing.Point(14, 91);
			this.labQueryName.Name = "labQueryName";
			this.labQueryName.Size = new System.Drawing.Size(53, 12);
			this.labQueryName.TabIndex = 91;
			this.labQueryName.Text = "名    称";
			// 
			// labDeptAdvice
			// 
			this.labDeptAdvice.AutoSize = true;
			this.labDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labDeptAdvice.Location = new System.Drawing.Point(2, 131);
			this.labDeptAdvice.Name = "labDeptAdvice";
			this.labDeptAdvice.Size = new System.Drawing.Size(65, 24);
			this.labDeptAdvice.TabIndex = 90;
			this.labDeptAdvice.Text = "部门负责人\r\n 意    见";
			// 
			// labLawDeptUser
			// 
			this.labLawDeptUser.AutoSize = true;
			this.labLawDeptUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labLawDeptUser.Location = new System.Drawing.Point(214, 278);
			this.labLawDeptUser.Name = "labLawDeptUser";
			this.labLawDeptUser.Size = new System.Drawing.Size(77, 24);
			this.labLawDeptUser.TabIndex = 89;
			this.labLawDeptUser.Text = "法律及合规部\r\n  经手人签名";
			// 
			// labHeaderAdvice
			// 
			this.labHeaderAdvice.AutoSize = true;
			this.labHeaderAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labHeaderAdvice.Location = new System.Drawing.Point(13, 205);
			this.labHeaderAdvice.Name = "labHeaderAdvice";
			this.labHeaderAdvice.Size = new System.Drawing.Size(53, 24);
			this.labHeaderAdvice.TabIndex = 88;
			this.labHeaderAdvice.Text = "公司相关\r\n领导意见";
			// 
			// labQueryDate
			// 
			this.labQueryDate.AutoSize = true;
			this.labQueryDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labQueryDate.Location = new System.Drawing.Point(12, 265);
			this.labQueryDate.Name = "labQueryDate";
			this.labQueryDate.Size = new System.Drawing.Size(53, 12);
			this.labQueryDate.TabIndex = 87;
			this.labQueryDate.Text = "查阅日期";
			// 
			// TxtQueryDept
			// 
			this.TxtQueryDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtQueryDept.Location = new System.Drawing.Point(233, 23);
			this.TxtQueryDept.Name = "TxtQueryDept";
			this.TxtQueryDept.ReadOnly = true;
			this.TxtQueryDept.Size = new System.Drawing.Size(157, 21);
			this.TxtQueryDept.TabIndex = 2;
			// 
			// labQueryDept
			// 
			this.labQueryDept.AutoSize = true;
			this.labQueryDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labQueryDept.Location = new System.Drawing.Point(181, 26);
			this.labQueryDept.Name = "labQueryDept";
			this.labQueryDept.Size = new System.Drawing.Size(53, 12);
			this.labQueryDept.TabIndex = 85;
			this.labQueryDept.Text = "所属单位";
			// 
			// TxtQueryUser
			// 
			this.TxtQueryUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtQueryUser.Location = new System.Drawing.Point(67, 23);
			this.TxtQueryUser.Name = "TxtQueryUser";
			this.TxtQueryUser.ReadOnly = true;
			this.TxtQueryUser.Size = new System.Drawing.Size(104, 21);
			this.TxtQueryUser.TabIndex = 1;
			// 
			// labQueryUser
			// 
			this.labQueryUser.AutoSize = true;
			this.labQueryUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.labQueryUser.Location = new System.Drawing.Point(26, 25);
			this.labQueryUser.Name = "labQueryUser";
			this.labQueryUser.Size = new System.Drawing.Size(41, 12);
			this.labQueryUser.TabIndex = 83;
			this.labQueryUser.Text = "查阅人";
			// 
			// btnCan
			// 
			this.btnCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCan.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnCan.Location = new System.Drawing.Point(339, 389);
			this.btnCan.Name = "btnCan";
			this.btnCan.Size = new System.Drawing.Size(65, 23);
			this.btnCan.TabIndex = 19;
			this.btnCan.Text = "取消";
			this.btnCan.UseVisualStyleBackColor = true;
			this.btnCan.Click += new System.EventHandler(this.btnCan_Click);
			// 
			// btnQue
			// 
			this.btnQue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnQue.Location = new System.Drawing.Point(268, 389);
			this.btnQue.Name = "btnQue";
			this.btnQue.Size = new System.Drawing.Size(65, 23);
			this.btnQue.TabIndex = 18;
			this.btnQue.Text = "添加";
			this.btnQue.UseVisualStyleBackColor = true;
			this.btnQue.Click += new System.EventHandler(this.submit_Click);
			// 
			// FrmQueryJour
			// 
			this.AcceptButton = this.btnQue;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCan;
			this.ClientSize = new System.Drawing.Size(406, 414);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnQue);
			this.Controls.Add(this.btnCan);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmQueryJour";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查阅利用登记单";
			this.Load += new System.EventHandler(this.FrmQueryJour_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#region 提交添加
		/// <summary>
		/// Chooses the action by comparing the button caption to fixed strings. The designer sets
		/// "添加", so add is the default. Add and update show a message and close on success. On an
		/// exception they show the error and leave the form open.
		/// </summary>
		protected void submit_Click(object sender, System.EventArgs e)
		{			
			if(btnQue.Text.Equals("添加"))
			{
				// Only the requester is required; every other field may be blank.
				if(TxtQueryUser.Text.Trim()=="")
				{
					ClientInfo.ShowError("查阅人是必输内容！");
					TxtQueryUser.Focus();
					return;
				}			
				// A blank value passes, and a non-blank value must pass IsInt. For example, "" is
				// accepted, while "12a" shows the error, focuses this box and stops the submit.
				// The roll and page checks below follow the same rule.
				if(!ClientInfo.IsInt(TxtFileNo.Text.Trim()) && TxtFileNo.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("档案卷号或文件号需要填写数值类型！");
					TxtFileNo.Focus();
					return;
				}
				if(!ClientInfo.IsInt(TxtFileRoll.Text.Trim()) && TxtFileRoll.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("卷号需要填写数值类型！");
					TxtFileRoll.Focus();
					return;
				}
				if(!ClientInfo.IsInt(TxtFilePages.Text.Trim()) && TxtFilePages.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("页数需要填写数值类型！");
					TxtFilePages.Focus();
					return;
				}
				try
				{
					InfoQueryJour viqj = new InfoQueryJour();
					// Copy is stored as "0" and lookup as "1", the same mapping SetData reads
					// back.
					viqj.USE_TYPE = "0";
					if(RdoUsetypeLookup.Checked)
					{
						viqj.USE_TYPE = "1";
					}
					viqj.DEPT_ADVICE = TxbDeptAdvice.Text;
					viqj.HEADER_ADVICE = TxbHeaderAdvice.Text;
					viqj.LAW_DEPT_ADVICE = TxbLawDeptAdvice.Text;
					viqj.USE_ACHIEVE = TxbUseAchieve.Text;
					viqj.FILE_NO = TxtFileNo.Text;
					viqj.FILE_PAGES = TxtFilePages.Text;
					viqj.FILE_ROLL = TxtFileRoll.Text;
					viqj.LAW_DEPT_USER = TxtLawDeptUser.Text;
					viqj.QUERY_DATE = ClientInfo.DateFormat(DtpQueryDate.Value);
					viqj.QUERY_DEPT = TxtQueryDept.Text;
					viqj.QUERY_NAME = TxtQueryName.Text;
					viqj.QUERY_USER = TxtQueryUser.Text;
					viqj.Add();
					ClientInfo.ShowInfo("添加信息成功！");
					this.Close();
				}
				catch(Exception _ex)
				{
					ClientInfo.ShowError(_ex);
				}
			}
			else if(btnQue.Text.Equals("修改"))
			{
				try
				{
					// Builds a fresh record rather than editing the loaded one. Every field is
					// rewritten from the controls, and only the serial carries over from SetData.
					InfoQueryJour viqj = new InfoQueryJour();
					if(RdoUsetypeLookup.Checked)
					{
						viqj.USE_TYPE = "1";
					}
					else
					{
						viqj.USE_TYPE = "0";
					}
	                viqj.QUERY_SERIAL = query_serial;
					viqj.DEPT_ADVICE = TxbDeptAdvice.Text;
					viqj.HEADER_ADVICE = TxbHeaderAdvice.Text;
					viqj.LAW_DEPT_ADVICE = TxbLawDeptAdvice.Text;
					viqj.USE_ACHIEVE = TxbUseAchieve.Text;
					viqj.FILE_NO = TxtFileNo.Text;
					viqj.FILE_PAGES = TxtFilePages.Text;
					viqj.FILE_ROLL = TxtFileRoll.Text;
					viqj.LAW_DEPT_USER = TxtLawDeptUser.Text;
					viqj.QUERY_DATE = ClientInfo.DateFormat(DtpQueryDate.Value);
					viqj.QUERY_DEPT = TxtQueryDept.Text;
					viqj.QUERY_NAME = TxtQueryName.Text;
					viqj.QUERY_USER = TxtQueryUser.Text;
					viqj.Update();
					// The message depends only on whether the handler box is read-only. The
					// designer makes it read-only, which gives the advice-saved text.
					if(TxtLawDeptUser.ReadOnly)
					{				
						ClientInfo.ShowInfo("保存意见成功！");
					}
					else
					{
						ClientInfo.ShowInfo("保存签名成功！");
					}
					this.Close();
				}
				catch(Exception _ex)
				{
					ClientInfo.ShowError(_ex);
				}			
			}
			else
			{
				try
				{
	                // Binds the loaded record's table to the named report and opens it in a
	                // separate window. Close sits outside the try, so the form closes even when
	                // the report fails.
	                IndiReport report = new IndiReport("CrptQueryJour");
	                report.SetDataSource(_viqj.Table);
	                FrmCReport crv = new FrmCReport();
	                crv.SetReportSource(report);
	                crv.Show();
				}
				catch(Exception _ex)
				{
					ClientInfo.ShowError(_ex);
				}
                this.Close();
			}
		}
		#endregion

		#region 取消
		/// <summary>
		/// The button also has DialogResult Cancel and is the form's CancelButton, so Esc closes
		/// the form the same way.
		/// </summary>
		private void btnCan_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		/// <summary>
		/// Restores the normal window state and repaints the parent form. MdiParent is used
		/// directly, so the form must be shown as an MDI child.
		/// </summary>
		private void FrmQueryJour_Load(object sender, System.EventArgs e)
		{
			WindowState= FormWindowState.Normal;
			this.MdiParent.Refresh();
		}	
	}   
}
