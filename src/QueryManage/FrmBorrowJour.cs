/*
 * This form shows and edits one entry of a file-borrowing register. A caller passes a record to
 * SetData, which copies it into the controls and keeps the record and its serial key in fields.
 * The main button's caption selects the save path. When it reads "添加" (add), the inputs are
 * validated and a new record is built and added. Otherwise the record with the kept serial is
 * rebuilt from the controls and updated. Printing feeds the kept record's table to a report form,
 * so SetData must run before print is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.Data;

namespace Fenbevel.ImageManage.QueryManage
{
	/// <summary>
	/// FrmBorrowJour 的摘要说明。
	/// </summary>
	public class FrmBorrowJour : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label LabTxtUseType2;
		private System.Windows.Forms.Label LabBorrReason;
		private System.Windows.Forms.Label LabReturnDate;
		private System.Windows.Forms.Label LabBorrUserSign;
		private System.Windows.Forms.Label LabLawDeptAdvice;
		private System.Windows.Forms.Label LabFileNo;
		private System.Windows.Forms.Label LabBorrName;
		private System.Windows.Forms.Label LabDeptAdvice;
		private System.Windows.Forms.Label LabLawDeptUser;
		private System.Windows.Forms.Label LabHeaderAdvice;
		private System.Windows.Forms.Label LabBorrDate;
		private System.Windows.Forms.Label LabBorrDept;
		private System.Windows.Forms.Label LabBorrUser;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label LabFilePages;
		private System.Windows.Forms.Label LabFileRoll;
		private System.Windows.Forms.Label LabNumber;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label LabLimitDays2;
		private System.Windows.Forms.Label LabUseType1;

		DataSet dset=new DataSet();
		/// <summary>
		/// Record passed to SetData; btnPrt_Click reads its Table, so it is null until SetData has
		/// run.
		/// </summary>
		InfoBorrowJour _vibj=null;

		protected System.Windows.Forms.TextBox TxmLawDeptAdvice;
		protected System.Windows.Forms.TextBox TxmHeaderAdvice;
		protected System.Windows.Forms.TextBox TxmDeptAdvice;
		protected System.Windows.Forms.TextBox TxtLawDeptUser;
		protected System.Windows.Forms.TextBox TxtBorrUserSign;
		protected System.Windows.Forms.TextBox TxmBorrReason;
		protected System.Windows.Forms.DateTimePicker DtpReturnDate;
		protected System.Windows.Forms.DateTimePicker DtpBorrDate;
		protected System.Windows.Forms.TextBox TxtBorrName;
		protected System.Windows.Forms.TextBox TxtFileNo;
		protected System.Windows.Forms.TextBox TxtBorrDept;
		protected System.Windows.Forms.TextBox TxtBorrUser;
		protected System.Windows.Forms.Button btnCan;
		protected System.Windows.Forms.Button btnQue;
		protected System.Windows.Forms.TextBox TxtFilePages;
		protected System.Windows.Forms.TextBox TxtFileRoll;
		protected System.Windows.Forms.TextBox TxtLimitDays;
		protected System.Windows.Forms.TextBox TxtUseType2;
		protected System.Windows.Forms.TextBox TxtUseType1;
		/// <summary>
		/// Serial copied from the record in SetData; the update path writes it back so Update
		/// targets the same entry.
		/// </summary>
		protected string borrow_serial=null;
		protected string borr_user=null;
		protected string law_dept_user=null;
		protected System.Windows.Forms.Button btnPrt;


		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmBorrowJour()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Fills every box and both date pickers from the record and keeps the record, its serial
		/// and both signer names in fields for the save and print handlers.
		/// </summary>
		public void SetData(InfoBorrowJour vibj)
		{
			_vibj=vibj;
			borrow_serial=vibj.BORROW_SERIAL;
			TxtBorrDept.Text=vibj.BORR_DEPT;
			TxtBorrUser.Text=vibj.BORR_USER;
			TxtFileNo.Text=vibj.FILE_NO;
			TxtFilePages.Text=vibj.FILE_PAGES;
			TxtFileRoll.Text=vibj.FILE_ROLL;
			TxtBorrName.Text=vibj.BORR_NAME;
			TxmDeptAdvice.Text=vibj.DEPT_ADVICE;
			TxmLawDeptAdvice.Text=vibj.LAW_DEPT_ADVICE;
			TxmHeaderAdvice.Text=vibj.HEADER_ADVICE;
			TxmBorrReason.Text=vibj.BORR_REASON;
			TxtLimitDays.Text=vibj.LIMIT_DAYS;
			
			// Stored dates are strings, converted here for the pickers; both save paths convert
			// them back with DateFormat.
			DtpBorrDate.Value=ClientInfo.StrToDataTime(vibj.BORR_DATE);
			DtpReturnDate.Value=ClientInfo.StrToDataTime(vibj.RETURN_DATE);
			
			// The borrower signature box repeats the borrower name; nothing else fills it.
			TxtBorrUserSign.Text=vibj.BORR_USER;
			borr_user=vibj.BORR_USER;
			TxtLawDeptUser.Text=vibj.LAW_DEPT_USER;
			law_dept_user=vibj.LAW_DEPT_USER;

			// Only a non-empty area replaces the box's text, so an empty value leaves whatever the
			// box held before; a null value would throw here.
			if (vibj.IN_AERA.Length!=0)
			{
				
				TxtUseType1.Text=vibj.IN_AERA;
			}
			if (vibj.OUT_AERA.Length!=0)
			{
				TxtUseType2.Text=vibj.OUT_AERA;
			}
		}
		protected void submit_Click(object sender, System.EventArgs e)
		{

			// The mode comes from the button caption, which the designer sets to the add text, so
			// the form opens in add mode unless the caller changes the caption.
			if (btnQue.Text.Equals("添加"))
			{
				// Checks run in order, and only the first failure shows a message and focuses its
				// field; nothing is saved until all of them pass.
				if (TxtBorrUser.Text.Trim().Length==0)
				{
					ClientInfo.ShowError("借阅人是必输内容！");
					TxtBorrUser.Focus();
				}
				else if( !ClientInfo.IsInt(TxtFileNo.Text.Trim())&&TxtFileNo.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("档案卷号或文件号需要填写数值类型！");
					TxtFileNo.Focus();
				}
				else if (!ClientInfo.IsInt(TxtFileRoll.Text.Trim())&&TxtFileRoll.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("卷号需要填写数值类型！");
					TxtFileRoll.Focus();
				}
				else if (!ClientInfo.IsInt(TxtFilePages.Text.Trim())&&TxtFilePages.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("页数需要填写数值类型！");
					TxtFilePages.Focus();
				}
				else if (!ClientInfo.IsInt(TxtLimitDays.Text.Trim())&&TxtLimitDays.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("借出时限需要填写数值类型！");
					TxtLimitDays.Focus();
				}
				else if (ClientInfo.DateFormat(DtpBorrDate.Value).CompareTo(ClientInfo.DateFormat(DtpReturnDate.Value))>0)
				{
					ClientInfo.ShowError("借阅日期必须小于等于归还日期！");
					DtpReturnDate.Focus();
				}
				else if (TxtUseType1.Text.Trim().Length!=0&&TxtUseType2.Text.Trim().Length!=0)
				{
					ClientInfo.ShowError("借出地域限选一项！");
					TxtUseType1.Focus();
				}
				else
				{
					try
					{
						InfoBorrowJour vibj=new InfoBorrowJour();

						// Both areas default to empty strings so a new record never carries null
						// here, which matters because SetData reads their Length.
						vibj.IN_AERA="";
						vibj.OUT_AERA="";

						if (TxtUseType1.Text.Trim().Length!=0)
						{
							// The length test trims the text, but the untrimmed text is what gets
							// stored.
							vibj.IN_AERA=TxtUseType1.Text;
						}

						if (TxtUseType2.Text.Trim().Length!=0)
						{
							vibj.OUT_AERA=TxtUseType2.Text;
						}
						vibj.BORR_DATE=ClientInfo.DateFormat(DtpBorrDate.Value);
						vibj.BORR_DEPT=TxtBorrDept.Text;
						vibj.BORR_NAME=TxtBorrName.Text;
						vibj.BORR_REASON=TxmBorrReason.Text;
						vibj.BORR_USER=TxtBorrUser.Text;
						vibj.FILE_NO=TxtFileNo.Text;
						vibj.FILE_PAGES=TxtFilePages.Text;
						vibj.FILE_ROLL=TxtFileRoll.Text;
						vibj.LIMIT_DAYS=TxtLimitDays.Text;
						vibj.RETURN_DATE=ClientInfo.DateFormat(DtpReturnDate.Value);
						// If Add throws, the catch shows the error and the form stays open with
						// its input intact.
						vibj.Add();

						ClientInfo.ShowInfo("添加信息成功！");

	

						this.Close();
					}
					catch (Exception ex)
					{
						ClientInfo.ShowError(ex);
					}
				}
			
				
			}
			else
			{
				try
				{
					// The update path skips every check of the add path and also saves the advice
					// fields and the legal-department signer that the add path leaves out.
					InfoBorrowJour vibj=new InfoBorrowJour();
				
					vibj.BORROW_SERIAL=borrow_serial;
					vibj.BORR_DATE=ClientInfo.DateFormat(DtpBorrDate.Value);
					vibj.BORR_DEPT=TxtBorrDept.Text;
					vibj.BORR_NAME=TxtBorrName.Text;
					vibj.BORR_REASON=TxmBorrReason.Text;
					vibj.BORR_USER=TxtBorrUser.Text;
					vibj.DEPT_ADVICE=TxmDeptAdvice.Text;
					vibj.FILE_NO=TxtFileNo.Text;
					vibj.FILE_PAGES=TxtFilePages.Text;
					vibj.FILE_ROLL=TxtFileRoll.Text;
					vibj.HEADER_ADVICE=TxmHeaderAdvice.Text;
					vibj.LAW_DEPT_ADVICE=TxmLawDeptAdvice.Text;
					vibj.LAW_DEPT_USER=TxtLawDeptUser.Text;
					vibj.LIMIT_DAYS=TxtLimitDays.Text;
					vibj.RETURN_DATE=ClientInfo.DateFormat(DtpReturnDate.Value);

					vibj.IN_AERA=TxtUseType1.Text;
					vibj.OUT_AERA=TxtUseType2.Text;
					vibj.Update();
					
					// The message depends on whether the signer box was made editable. The
					// designer sets it read-only, so the signature message appears only if a
					// caller unlocks that box.
					if(!this.TxtLawDeptUser.ReadOnly)
					{
						ClientInfo.ShowInfo("保存签名成功！");
					}
					else
					{
						ClientInfo.ShowInfo("保存意见成功！");
					}
						this.Close();
					}
				catch (Exception ex)
				{
					ClientInfo.ShowError(ex);
				}
			}
		}

		private void btnPrt_Click(object sender, System.EventArgs e)
		{
			// The return date in the first row of the record's table is overwritten with the
			// picker's value, as yyyyMMdd like the register's other dates, before printing. This
			// requires SetData to have been called and the table to hold at least one row.
			_vibj.Table.Rows[0]["RETURN_DATE"]=ClientInfo.DateFormat(this.DtpReturnDate.Value);
		
			Fenbevel.Reports.IndiReport ir;
			Fenbevel.Reports.FrmCReport frmrpt;
			// The report is built from the record's table and shown before this form closes, then
			// focused so it comes to the front.
			try
			{
				//案卷借阅台账
				ir=new Fenbevel.Reports.IndiReport("CrptBorrowJour");
				ir.SetDataSource(_vibj.Table);
				
				frmrpt=new Fenbevel.Reports.FrmCReport();
				frmrpt.SetReportSource(ir);
				frmrpt.Show();
				this.Close();
				frmrpt.Focus();
			}
			catch(Exception ex)
			{
				ClientInfo.ShowError(ex);
			}
			// This line also runs after a failure, so the form closes whether or not the report
			// opened.
			this.Close();
		}

		private void btnCan_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// MdiParent must be set before the form loads, or the Refresh call throws.
		/// </summary>
		private void FrmBorrowJour_Load(object sender, System.EventArgs e)
		{
			this.WindowState=FormWindowState.Normal;
			this.MdiParent.Refresh();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose; the base class releases the
			// form itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.LabLimitDays2 = new System.Windows.Forms.Label();
			this.TxtLimitDays = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.LabFilePages = new System.Windows.Forms.Label();
			this.TxtFilePages = new System.Windows.Forms.TextBox();
			this.LabFileRoll = new System.Windows.Forms.Label();
			this.TxtFileRoll = new System.Windows.Forms.TextBox();
			this.LabNumber = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.TxtUseType2 = new System.Windows.Forms.TextBox();
			this.TxtUseType1 = new System.Windows.Forms.TextBox();
			this.LabUseType1 = new System.Windows.Forms.Label();
			this.LabTxtUseType2 = new System.Windows.Forms.Label();
			this.TxmBorrReason = new System.Windows.Forms.TextBox();
			this.LabBorrReason = new System.Windows.Forms.Label();
			this.DtpReturnDate = new System.Windows.Forms.DateTimePicker();
			this.DtpBorrDate = new System.Windows.Forms.DateTimePicker();
			this.TxmLawDeptAdvice = new System.Windows.Forms.TextBox();
			this.LabReturnDate = new System.Windows.Forms.Label();
			this.TxmHeaderAdvice = new System.Windows.Forms.TextBox();
			this.TxmDeptAdvice = new System.Windows.Forms.TextBox();
			this.LabBorrUserSign = new System.Windows.Forms.Label();
			this.LabLawDeptAdvice = new System.Windows.Forms.Label();
			this.LabFileNo = new System.Windows.Forms.Label();
			this.TxtBorrName = new System.Windows.Forms.TextBox();
			this.TxtFileNo = new System.Windows.Forms.TextBox();
			this.TxtLawDeptUser = new System.Windows.Forms.TextBox();
			this.TxtBorrUserSign = new System.Windows.Forms.TextBox();
			this.LabBorrName = new System.Windows.Forms.Label();
			this.LabDeptAdvice = new System.Windows.Forms.Label();
			this.LabLawDeptUser = new System.Windows.Forms.Label();
			this.LabHeaderAdvice = new System.Windows.Forms.Label();
			this.LabBorrDate = new System.Windows.Forms.Label();
			this.TxtBorrDept = new System.Windows.Forms.TextBox();
			this.LabBorrDept = new System.Windows.Forms.Label();
			this.TxtBorrUser = new System.Windows.Forms.TextBox();
			this.LabBorrUser = new System.Windows.Forms.Label();
			this.btnCan = new System.Windows.Forms.Button();
			this.btnQue = new System.Windows.Forms.Button();
			this.btnPrt = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.TxmBorrReason);
			this.groupBox1.Controls.Add(this.LabBorrReason);
			this.groupBox1.Controls.Add(this.DtpReturnDate);
			this.groupBox1.Controls.Add(this.DtpBorrDate);
			this.groupBox1.Controls.Add(this.TxmLawDeptAdvice);
			this.groupBox1.Controls.Add(this.LabReturnDate);
			this.groupBox1.Controls.Add(this.TxmHeaderAdvice);
			this.groupBox1.Controls.Add(this.TxmDeptAdvice);
			this.groupBox1.Controls.Add(this.LabLawDeptAdvice);
			this.groupBox1.Controls.Add(this.LabFileNo);
			this.groupBox1.Controls.Add(this.TxtBorrName);
			this.groupBox1.Controls.Add(this.TxtFileNo);
			this.groupBox1.Controls.Add(this.TxtLawDeptUser);
			this.groupBox1.Controls.Add(this.TxtBorrUserSign);
			this.groupBox1.Controls.Add(this.LabBorrName);
			this.groupBox1.Controls.Add(this.LabDeptAdvice);
			this.groupBox1.Controls.Add(this.LabLawDeptUser);
			this.groupBox1.Controls.Add(this.LabHeaderAdvice);
			this.groupBox1.Controls.Add(this.LabBorrDate);
			this.groupBox1.Controls.Add(this.TxtBorrDept);
			this.groupBox1.Controls.Add(this.LabBorrDept);
			this.groupBox1.Controls.Add(this.TxtBorrUser);
			this.groupBox1.Controls.Add(this.LabBorrUser);
			this.groupBox1.Controls.Add(this.LabBorrUserSign);
			this.groupBox1.Location = new System.Drawing.Point(5, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(402, 390);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "借阅利用登记单";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.LabLimitDays2);
			this.groupBox4.Controls.Add(this.TxtLimitDays);
			this.groupBox4.Location = new System.Drawing.Point(185, 272);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(71, 54);
			this.groupBox4.TabIndex = 12;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "借出时限";
			// 
			// LabLimitDays2
			// 
			this.LabLimitDays2.AutoSize = true;
			this.LabLimitDays2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabLimitDays2.Location = new System.Drawing.Point(52, 32);
			this.LabLimitDays2.Name = "LabLimitDays2";
			this.LabLimitDays2.Size = new System.Drawing.Size(17, 12);
			this.LabLimitDays2.TabIndex = 166;
			this.LabLimitDays2.Text = "天";
			// 
			// TxtLimitDays
			// 
			this.TxtLimitDays.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtLimitDays.Location = new System.Drawing.Point(4, 28);
			this.TxtLimitDays.Name = "TxtLimitDays";
			this.TxtLimitDays.ReadOnly = true;
			this.TxtLimitDays.Size = new System.Drawing.Size(47, 21);
			this.TxtLimitDays.TabIndex = 13;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.LabFilePages);
			this.groupBox3.Controls.Add(this.TxtFilePages);
			this.groupBox3.Controls.Add(this.LabFileRoll);
			this.groupBox3.Controls.Add(this.TxtFileRoll);
			this.groupBox3.Controls.Add(this.LabNumber);
			this.groupBox3.Location = new System.Drawing.Point(183, 37);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(210, 54);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "数　量";
			// 
			// LabFilePages
			// 
			this.LabFilePages.AutoSize = true;
			this.LabFilePages.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabFilePages.Location = new System.Drawing.Point(191, 24);
			this.LabFilePages.Name = "LabFilePages";
			this.LabFilePages.Size = new System.Drawing.Size(17, 12);
			this.LabFilePages.TabIndex = 163;
			this.LabFilePages.Text = "件";
			// 
			// TxtFilePages
			// 
			this.TxtFilePages.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtFilePages.Location = new System.Drawing.Point(105, 20);
			this.TxtFilePages.Name = "TxtFilePages";
			this.TxtFilePages.ReadOnly = true;
			this.TxtFilePages.Size = new System.Drawing.Size(83, 21);
			this.TxtFilePages.TabIndex = 6;
			// 
			// LabFileRoll
			// 
			this.LabFileRoll.AutoSize = true;
			this.LabFileRoll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabFileRoll.Location = new System.Drawing.Point(89, 24);
			this.LabFileRoll.Name = "LabFileRoll";
			this.LabFileRoll.Size = new System.Drawing.Size(17, 12);
			this.LabFileRoll.TabIndex = 162;
			this.LabFileRoll.Text = "卷";
			// 
			// TxtFileRoll
			// 
			this.TxtFileRoll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtFileRoll.Location = new System.Drawing.Point(6, 20);
			this.TxtFileRoll.Name = "TxtFileRoll";
			this.TxtFileRoll.ReadOnly = true;
			this.TxtFileRoll.Size = new System.Drawing.Size(83, 21);
			this.TxtFileRoll.TabIndex = 5;
			// 
			// LabNumber
			// 
			this.LabNumber.AutoSize = true;
			this.LabNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabNumber.Location = new System.Drawing.Point(13, 24);
			this.LabNumber.Name = "LabNumber";
			this.LabNumber.Size = new System.Drawing.Size(0, 12);
			this.LabNumber.TabIndex = 159;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.TxtUseType2);
			this.groupBox2.Controls.Add(this.TxtUseType1);
			this.groupBox2.Controls.Add(this.LabUseType1);
			this.groupBox2.Controls.Add(this.LabTxtUseType2);
			this.groupBox2.Location = new System.Drawing.Point(260, 272);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(130, 55);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "借出地域";
			// 
			// TxtUseType2
			// 
			this.TxtUseType2.Location = new System.Drawing.Point(55, 29);
			this.TxtUseType2.Name = "TxtUseType2";
			this.TxtUseType2.ReadOnly = true;
			this.TxtUseType2.Size = new System.Drawing.Size(71, 21);
			this.TxtUseType2.TabIndex = 16;
			// 
			// TxtUseType1
			// 
			this.TxtUseType1.Location = new System.Drawing.Point(6, 29);
			this.TxtUseType1.Name = "TxtUseType1";
			this.TxtUseType1.ReadOnly = true;
			this.TxtUseType1.Size = new System.Drawing.Size(39, 21);
			this.TxtUseType1.TabIndex = 15;
			// 
			// LabUseType1
			// 
			this.LabUseType1.AutoSize = true;
			this.LabUseType1.Location = new System.Drawing.Point(12, 16);
			this.LabUseType1.Name = "LabUseType1";
			this.LabUseType1.Size = new System.Drawing.Size(29, 12);
			this.LabUseType1.TabIndex = 120;
			this.LabUseType1.Text = "市内";
			// 
			// LabTxtUseType2
			// 
			this.LabTxtUseType2.AutoSize = true;
			this.LabTxtUseType2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabTxtUseType2.Location = new System.Drawing.Point(57, 16);
			this.LabTxtUseType2.Name = "LabTxtUseType2";
			this.LabTxtUseType2.Size = new System.Drawing.Size(65, 12);
			this.LabTxtUseType2.TabIndex = 119;
			this.LabTxtUseType2.Text = "外省市名称";
			// 
			// TxmBorrReason
			// 
			this.TxmBorrReason.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxmBorrReason.Location = new System.Drawing.Point(66, 269);
			this.TxmBorrReason.Multiline = true;
			this.TxmBorrReason.Name = "TxmBorrReason";
			this.TxmBorrReason.ReadOnly = true;
			this.TxmBorrReason.Size = new System.Drawing.Size(106, 65);
			this.TxmBorrReason.TabIndex = 11;
			// 
			// LabBorrReason
			// 
			this.LabBorrReason.AutoSize = true;
			this.LabBorrReason.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabBorrReason.Location = new System.Drawing.Point(13, 281);
			this.LabBorrReason.Name = "LabBorrReason";
			this.LabBorrReason.Size = new System.Drawing.Size(53, 36);
			this.LabBorrReason.TabIndex = 159;
			this.LabBorrReason.Text = "档案借出\r\n理    由\t\r\n\t\r\n";
			this.LabBorrReason.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DtpReturnDate
			// 
			this.DtpReturnDate.Enabled = false;
			this.DtpReturnDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.DtpReturnDate.Location = new System.Drawing.Point(284, 337);
			this.DtpReturnDate.Name = "DtpReturnDate";
			this.DtpReturnDate.Size = new System.Drawing.Size(108, 21);
			this.DtpReturnDate.TabIndex = 18;
			// 
			// DtpBorrDate
			// 
			this.DtpBorrDate.Enabled = false;
			this.DtpBorrDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.DtpBorrDate.Location = new System.Drawing.Point(66, 337);
			this.DtpBorrDate.Name = "DtpBorrDate";
			this.DtpBorrDate.Size = new System.Drawing.Size(106, 21);
			this.DtpBorrDate.TabIndex = 17;
			// 
			// TxmLawDeptAdvice
			// 
			this.TxmLawDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxmLawDeptAdvice.Location = new System.Drawing.Point(286, 116);
			this.TxmLawDeptAdvice.Multiline = true;
			this.TxmLawDeptAdvice.Name = "TxmLawDeptAdvice";
			this.TxmLawDeptAdvice.ReadOnly = true;
			this.TxmLawDeptAdvice.Size = new System.Drawing.Size(104, 78);
			this.TxmLawDeptAdvice.TabIndex = 9;
			// 
			// LabReturnDate
			// 
			this.LabReturnDate.AutoSize = true;
			this.LabReturnDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabReturnDate.Location = new System.Drawing.Point(233, 341);
			this.LabReturnDate.Name = "LabReturnDate";
			this.LabReturnDate.Size = new System.Drawing.Size(53, 12);
			this.LabReturnDate.TabIndex = 148;
			this.LabReturnDate.Text = "归还日期";
			this.LabReturnDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TxmHeaderAdvice
			// 
			this.TxmHeaderAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxmHeaderAdvice.Location = new System.Drawing.Point(66, 200);
			this.TxmHeaderAdvice.Multiline = true;
			this.TxmHeaderAdvice.Name = "TxmHeaderAdvice";
			this.TxmHeaderAdvice.ReadOnly = true;
			this.TxmHeaderAdvice.Size = new System.Drawing.Size(326, 66);
			this.TxmHeaderAdvice.TabIndex = 10;
			// 
			// TxmDeptAdvice
			// 
			this.TxmDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxmDeptAdvice.Location = new System.Drawing.Point(66, 118);
			this.TxmDeptAdvice.Multiline = true;
			this.TxmDeptAdvice.Name = "TxmDeptAdvice";
			this.TxmDeptAdvice.ReadOnly = true;
			this.TxmDeptAdvice.Size = new System.Drawing.Size(104, 78);
			this.TxmDeptAdvice.TabIndex = 8;
			// 
			// LabBorrUserSign
			// 
			this.LabBorrUserSign.AutoSize = true;
			this.LabBorrUserSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabBorrUserSign.Location = new System.Drawing.Point(2, 366);
			this.LabBorrUserSign.Name = "LabBorrUserSign";
			this.LabBorrUserSign.Size = new System.Drawing.Size(65, 12);
			this.LabBorrUserSign.TabIndex = 147;
			this.LabBorrUserSign.Text = "借阅人签名";
			// 
			// LabLawDeptAdvice
			// 
			this.LabLawDeptAdvice.AutoSize = true;
			this.LabLawDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabLawDeptAdvice.Location = new System.Drawing.Point(196, 142);
			this.LabLawDeptAdvice.Name = "LabLawDeptAdvice";
			this.LabLawDeptAdvice.Size = new System.Drawing.Size(77, 24);
			this.LabLawDeptAdvice.TabIndex = 146;
			this.LabLawDeptAdvice.Text = "法律及合规部\r\n负责人意见";
			this.LabLawDeptAdvice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabFileNo
			// 
			this.LabFileNo.AutoSize = true;
			this.LabFileNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabFileNo.Location = new System.Drawing.Point(12, 55);
			this.LabFileNo.Name = "LabFileNo";
			this.LabFileNo.Size = new System.Drawing.Size(53, 24);
			this.LabFileNo.TabIndex = 145;
			this.LabFileNo.Text = "档案卷号\r\n或文件号";
			// 
			// TxtBorrName
			// 
			this.TxtBorrName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtBorrName.Location = new System.Drawing.Point(66, 94);
			this.TxtBorrName.Name = "TxtBorrName";
			this.TxtBorrName.ReadOnly = true;
			this.TxtBorrName.Size = new System.Drawing.Size(326, 21);
			this.TxtBorrName.TabIndex = 7;
			// 
			// TxtFileNo
			// 
			this.TxtFileNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtFileNo.Location = new System.Drawing.Point(66, 56);
			this.TxtFileNo.Name = "TxtFileNo";
			this.TxtFileNo.ReadOnly = true;
			this.TxtFileNo.Size = new System.Drawing.Size(104, 21);
			this.TxtFileNo.TabIndex = 3;
			// 
			// TxtLawDeptUser
			// 
			this.TxtLawDeptUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtLawDeptUser.Location = new System.Drawing.Point(284, 362);
			this.TxtLawDeptUser.Name = "TxtLawDeptUser";
			this.TxtLawDeptUser.ReadOnly = true;
			this.TxtLawDeptUser.Size = new System.Drawing.Size(108, 21);
			this.TxtLawDeptUser.TabIndex = 20;
			// 
			// TxtBorrUserSign
			// 
			this.TxtBorrUserSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtBorrUserSign.Location = new System.Drawing.Point(66, 362);
			this.TxtBorrUserSign.Name = "TxtBorrUserSign";
			this.TxtBorrUserSign.ReadOnly = true;
			this.TxtBorrUserSign.Size = new System.Drawing.Size(104, 21);
			this.TxtBorrUserSign.TabIndex = 19;
			// 
			// LabBorrName
			// 
			this.LabBorrName.AutoSize = true;
			this.LabBorrName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabBorrName.Location = new System.Drawing.Point(10, 96);
			this.LabBorrName.Name = "LabBorrName";
			this.LabBorrName.Size = new System.Drawing.Size(53, 12);
			this.LabBorrName.TabIndex = 138;
			this.LabBorrName.Text = "名    称";
			this.LabBorrName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabDeptAdvice
			// 
			this.LabDeptAdvice.AutoSize = true;
			this.LabDeptAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabDeptAdvice.Location = new System.Drawing.Point(2, 142);
			this.LabDeptAdvice.Name = "LabDeptAdvice";
			this.LabDeptAdvice.Size = new System.Drawing.Size(65, 24);
			this.LabDeptAdvice.TabIndex = 137;
			this.LabDeptAdvice.Text = "部门负责人\r\n 意    见";
			this.LabDeptAdvice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabLawDeptUser
			// 
			this.LabLawDeptUser.AutoSize = true;
			this.LabLawDeptUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabLawDeptUser.Location = new System.Drawing.Point(210, 360);
			this.LabLawDeptUser.Name = "LabLawDeptUser";
			this.LabLawDeptUser.Size = new System.Drawing.Size(77, 24);
			this.LabLawDeptUser.TabIndex = 136;
			this.LabLawDeptUser.Text = "法律及合规部\r\n  经手人签名";
			this.LabLawDeptUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabHeaderAdvice
			// 
			this.LabHeaderAdvice.AutoSize = true;
			this.LabHeaderAdvice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabHeaderAdvice.Location = new System.Drawing.Point(12, 219);
			this.LabHeaderAdvice.Name = "LabHeaderAdvice";
			this.LabHeaderAdvice.Size = new System.Drawing.Size(53, 24);
			this.LabHeaderAdvice.TabIndex = 135;
			this.LabHeaderAdvice.Text = "公司相关\r\n领导意见";
			this.LabHeaderAdvice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabBorrDate
			// 
			this.LabBorrDate.AutoSize = true;
			this.LabBorrDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabBorrDate.Location = new System.Drawing.Point(12, 341);
			this.LabBorrDate.Name = "LabBorrDate";
			this.LabBorrDate.Size = new System.Drawing.Size(53, 12);
			this.LabBorrDate.TabIndex = 134;
			this.LabBorrDate.Text = "借出日期";
			// 
			// TxtBorrDept
			// 
			this.TxtBorrDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtBorrDept.Location = new System.Drawing.Point(235, 19);
			this.TxtBorrDept.Name = "TxtBorrDept";
			this.TxtBorrDept.ReadOnly = true;
			this.TxtBorrDept.Size = new System.Drawing.Size(157, 21);
			this.TxtBorrDept.TabIndex = 2;
			// 
			// LabBorrDept
			// 
			this.LabBorrDept.AutoSize = true;
			this.LabBorrDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabBorrDept.Location = new System.Drawing.Point(183, 22);
			this.LabBorrDept.Name = "LabBorrDept";
			this.LabBorrDept.Size = new System.Drawing.Size(53, 12);
			this.LabBorrDept.TabIndex = 132;
			this.LabBorrDept.Text = "所属单位";
			this.LabBorrDept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TxtBorrUser
			// 
			this.TxtBorrUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.TxtBorrUser.Location = new System.Drawing.Point(66, 19);
			this.TxtBorrUser.Name = "TxtBorrUser";
			this.TxtBorrUser.ReadOnly = true;
			this.TxtBorrUser.Size = new System.Drawing.Size(104, 21);
			this.TxtBorrUser.TabIndex = 1;
			// 
			// LabBorrUser
			// 
			this.LabBorrUser.AutoSize = true;
			this.LabBorrUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.LabBorrUser.Location = new System.Drawing.Point(25, 23);
			this.LabBorrUser.Name = "LabBorrUser";
			this.LabBorrUser.Size = new System.Drawing.Size(41, 12);
			this.LabBorrUser.TabIndex = 130;
			this.LabBorrUser.Text = "借阅人";
			this.LabBorrUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCan
			// 
			this.btnCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCan.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnCan.Location = new System.Drawing.Point(342, 399);
			this.btnCan.Name = "btnCan";
			this.btnCan.Size = new System.Drawing.Size(65, 23);
			this.btnCan.TabIndex = 23;
			this.btnCan.Text = "取消";
			this.btnCan.UseVisualStyleBackColor = true;
			this.btnCan.Click += new System.EventHandler(this.btnCan_Click);
			// 
			// btnQue
			// 
			this.btnQue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnQue.Location = new System.Drawing.Point(271, 399);
			this.btnQue.Name = "btnQue";
			this.btnQue.Size = new System.Drawing.Size(65, 23);
			this.btnQue.TabIndex = 22;
			this.btnQue.Text = "添加";
			this.btnQue.UseVisualStyleBackColor = true;
			this.btnQue.Click += new System.EventHandler(this.submit_Click);
			// 
			// btnPrt
			// 
			this.btnPrt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnPrt.Location = new System.Drawing.Point(200, 399);
			this.btnPrt.Name = "btnPrt";
			this.btnPrt.Size = new System.Drawing.Size(65, 23);
			this.btnPrt.TabIndex = 21;
			this.btnPrt.Text = "打印";
			this.btnPrt.UseVisualStyleBackColor = true;
			this.btnPrt.Visible = false;
			this.btnPrt.Click += new System.EventHandler(this.btnPrt_Click);
			// 
			// FrmBorrowJour
			// 
			this.AcceptButton = this.btnQue;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCan;
			this.ClientSize = new System.Drawing.Size(410, 424);
			this.Controls.Add(this.btnPrt);
			this.Controls.Add(this.btnCan);
			this.Controls.Add(this.btnQue);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmBorrowJour";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "借阅利用登记单";
			this.Load += new System.EventHandler(this.FrmBorrowJour_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
