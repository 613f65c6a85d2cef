/*
 * A maintenance dialog that renames or deletes a capital account within a chosen branch. The
 * constructor fills the branch list and the client-type list. btnQue_Click and btnDel_Click each
 * read the branch and account boxes, validate them, ask for confirmation and then make one service
 * call. Each reports either success or the exception in a message box. Nothing is kept between
 * clicks; every value is read fresh from the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenbevel.Services;
using Fenbevel.Client;
using Fenbevel.Venture;
using System.Data;
using Fenbevel.Reports;
using Fenbevel.ImageManage.InfoType;

namespace Fenbevel.ImageManage.CustInfoChange
{
	public class FrmCapitalAccountChange : System.Windows.Forms.Form
	{		
		private TextBox txtOldCapitalAcc;
		private Label label2;
		private TextBox txtNewCapitalAcc;
		private Label label1;
		private GroupBox groupBox1;
		protected Button btnCan;
		protected Button btnQue;
		private Label label3;
		private ComboBox CmxBranchCode;
		protected Button btnDel;
		private ComboBox CbxClientType;
		private Label label10;

		protected override void Dispose( bool disposing )
		{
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
			this.txtOldCapitalAcc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtNewCapitalAcc = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CmxBranchCode = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnCan = new System.Windows.Forms.Button();
			this.btnQue = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.CbxClientType = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtOldCapitalAcc
			// 
			this.txtOldCapitalAcc.Location = new System.Drawing.Point(93, 47);
			this.txtOldCapitalAcc.Name = "txtOldCapitalAcc";
			this.txtOldCapitalAcc.Size = new System.Drawing.Size(136, 21);
			this.txtOldCapitalAcc.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 12);
			this.label2.TabIndex = 15;
			this.label2.Text = "原资金帐号:";
			// 
			// txtNewCapitalAcc
			// 
			this.txtNewCapitalAcc.Location = new System.Drawing.Point(93, 74);
			this.txtNewCapitalAcc.Name = "txtNewCapitalAcc";
			this.txtNewCapitalAcc.Size = new System.Drawing.Size(136, 21);
			this.txtNewCapitalAcc.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 78);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 12);
			this.label1.TabIndex = 17;
			this.label1.Text = "新资金帐号:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.CbxClientType);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.CmxBranchCode);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtNewCapitalAcc);
			this.groupBox1.Controls.Add(this.txtOldCapitalAcc);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(7, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(244, 132);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "资金帐号信息";
			// 
			// CmxBranchCode
			// 
			this.CmxBranchCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmxBranchCode.FormattingEnabled = true;
			this.CmxBranchCode.Location = new System.Drawing.Point(93, 20);
			this.CmxBranchCode.Name = "CmxBranchCode";
			this.CmxBranchCode.Size = new System.Drawing.Size(137, 20);
			this.CmxBranchCode.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(40, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 12);
			this.label3.TabIndex = 19;
			this.label3.Text = "营业部:";
			// 
			// btnCan
			// 
			this.btnCan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCan.Location = new System.Drawing.Point(172, 144);
			this.btnCan.Name = "btnCan";
			this.btnCan.Size = new System.Drawing.Size(75, 23);
			this.btnCan.TabIndex = 7;
			this.btnCan.Text = "取消";
			this.btnCan.UseVisualStyleBackColor = true;
			this.btnCan.Click += new System.EventHandler(this.btnCan_Click);
			// 
			// btnQue
			// 
			this.btnQue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnQue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnQue.Location = new System.Drawing.Point(12, 144);
			this.btnQue.Name = "btnQue";
			this.btnQue.Size = new System.Drawing.Size(75, 23);
			this.btnQue.TabIndex = 5;
			this.btnQue.Text = "修改";
			this.btnQue.UseVisualStyleBackColor = true;
			this.btnQue.Click += new System.EventHandler(this.btnQue_Click);
			// 
			// btnDel
			// 
			this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDel.Location = new System.Drawing.Point(92, 144);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(75, 23);
			this.btnDel.TabIndex = 6;
			this.btnDel.Text = "删除";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// CbxClientType
			// 
			this.CbxClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbxClientType.FormattingEnabled = true;
			this.CbxClientType.Location = new System.Drawing.Point(93, 101);
			this.CbxClientType.Name = "CbxClientType";
			this.CbxClientType.Size = new System.Drawing.Size(136, 20);
			this.CbxClientType.TabIndex = 21;
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 105);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(71, 12);
			this.label10.TabIndex = 20;
			this.label10.Text = "新客户类型:";
			// 
			// FrmCapitalAccountChange
			// 
			this.AcceptButton = this.btnQue;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCan;
			this.ClientSize = new System.Drawing.Size(259, 171);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnQue);
			this.Controls.Add(this.btnCan);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCapitalAccountChange";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "资金帐号变更维护";
			this.Load += new System.EventHandler(this.FrmCapitalAccountChange_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;



		public FrmCapitalAccountChange()
		{
			InitializeComponent();

			try
			{
				// If either lookup fails, the error is shown and the whole form is disabled, so
				// neither button can send a request built from half-filled lists.
				GroupFunc srvGroupfunc = new GroupFunc();
				DataView dvBranchCode = srvGroupfunc.GetBranchCode();
				Fenbevel.Services.DataDictoinaryBuilder.Build().DataBind(dvBranchCode,CmxBranchCode);
				WSDataDictionary.ListDataBindAll(DataDictoinaryBuilder.Build()[ImageInfoType.BusinessCategory].DefaultView,CbxClientType,true,"","不修改");
			}
			catch (Exception ex)
			{
				ClientInfo.ShowError(ex);
				this.Enabled = false;
			}
		}

		private void btnQue_Click(object sender, System.EventArgs e)
		{
			// With no branch selected the click does nothing and shows no message. Account texts
			// are trimmed, so an entry of only spaces counts as empty.
			if(CmxBranchCode.SelectedValue==null)return;

			string branch_code = CmxBranchCode.SelectedValue.ToString();
			string oldcapitalAcc = txtOldCapitalAcc.Text.Trim();
			string newcapitalAcc = txtNewCapitalAcc.Text.Trim();
			if(oldcapitalAcc.Length==0)
			{
				ClientInfo.ShowInfo("请输入旧的资金帐号。");
				txtOldCapitalAcc.Focus();
			}
			else if(newcapitalAcc.Length==0)
			{
				ClientInfo.ShowInfo("请输入新的资金帐号。");
				txtNewCapitalAcc.Focus();
			}
			else
			{
				DialogResult = MessageBox.Show("确定更改该帐号吗？","确认框",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
				if (DialogResult == DialogResult.Yes)
				{
					try
					{
						// The chosen client type is sent along with the two accounts. Failures
						// from the service are shown and swallowed, leaving the form open for
						// another try.
						BaseService.service.ImgManCapitalModify(branch_code,oldcapitalAcc,newcapitalAcc,CbxClientType.SelectedValue.ToString());
						ClientInfo.ShowInfo("修改成功");
					}
					catch (Exception ex)
					{
						ClientInfo.ShowError(ex);
					}
				}
			}

		}

		private void btnCan_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if(CmxBranchCode.SelectedValue==null)return;

			string branch_code = CmxBranchCode.SelectedValue.ToString();
			// Deletion uses only the old-account box; the new-account and client-type fields are
			// ignored here.
			string capitalAcc = txtOldCapitalAcc.Text.Trim();

			if(capitalAcc.Length==0)
			{
				ClientInfo.ShowInfo("请输入要删除的资金帐号。");
				txtOldCapitalAcc.Focus();
			}
			else
			{
				DialogResult = MessageBox.Show("确定删除该帐号吗？","确认框",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
				if (DialogResult == DialogResult.Yes)
				{
					try
					{
						BaseService.service.ImgManCapitalDelete(branch_code,capitalAcc);
						ClientInfo.ShowInfo("资金帐号"+capitalAcc+"已被成功删除。");
					}
					catch (Exception ex)
					{
						ClientInfo.ShowError(ex);
					}
				}
			}
		}
		private void FrmCapitalAccountChange_Load(object sender, System.EventArgs e)
		{
			this.WindowState=FormWindowState.Normal;				
			this.MdiParent.Refresh();
		}
	}
}
