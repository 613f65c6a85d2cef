/*
 * A dialog that asks how many records to sample for a random check, either as a count or as a
 * percentage of the total the caller passes to SetParams. btnOk_Click validates whichever input is
 * set and stores the result in rndCount. It sets DialogResult to OK only when every check passes,
 * and the caller reads RndCount afterwards. The two inputs clear each other, so at most one is in
 * use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenbevel.Services;
using Fenbevel.Client;
using Fenbevel.Venture;
using Fenbevel.Reports;

namespace Fenbevel.ImageManage.CustInfoCheck
{
	public class FrmRndCheckDialog : Form
	{
		private Label label1;
		private Label label2;
		private TextBox txtCount;
		private Label label3;
		private ComboBox comScale;
		private Button btnCancel;
		private Button btnOk;
		private Label labCount;

		private bool haveError=false;

		private int rndCount=0;

		private System.ComponentModel.IContainer components = null;
		public FrmRndCheckDialog()
		{
			InitializeComponent();

			// Index 0 is a blank entry meaning no percentage. Indices 1–100 hold "1%" to "100%",
			// which btnOk_Click parses by dropping the last character.
			this.comScale.Items.Add("");
			for(int i=1;i<=100;++i)
			{
				this.comScale.Items.Add(i.ToString()+"%");
			}
			this.comScale.SelectedIndex=0;
		}

		public int RndCount
		{
			get
			{
				return rndCount;
			}
		}

		public void SetParams(int allcount)
		{
			// The total lives only in this label's text; btnOk_Click parses it back for its range
			// checks.
			this.labCount.Text=allcount.ToString();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			haveError=false;

			if(this.txtCount.TextLength>0)
			{
				if(ClientInfo.IsInt(this.txtCount.Text))
				{
					rndCount=int.Parse(this.txtCount.Text);
					if(rndCount<=0)
					{
						ClientInfo.ShowError("抽样的数量不能小于等于0！");
						haveError=true;
						return;
					}
					if(rndCount>=1000)
					{
						ClientInfo.ShowError("抽样的数量不能大于等于1000！");
						haveError=true;
						return;
					}
					if(int.Parse(this.labCount.Text)<rndCount)
					{
						ClientInfo.ShowError("抽样的数量不能大于总数量！");
						haveError=true;
						return;
					}
				}
				else
				{
					ClientInfo.ShowError("数量输入错误！");
					haveError=true;
					return;
				}
			}
			else
			{
				if(this.comScale.Text.Length==0)
				{
					ClientInfo.ShowError("数量或比例至少要输入一项！");
					haveError=true;
					return;
				}
				int allCount=int.Parse(this.labCount.Text);
				// Integer arithmetic truncates: a total of 250 at 3% gives 750/100 = 7, while 20
				// at 4% gives 0 and is rejected below.
				rndCount=allCount*int.Parse(this.comScale.Text.Substring(0,this.comScale.Text.Length-1))/100;
				if(rndCount<1)
				{
					ClientInfo.ShowError("比例太小！");
					haveError=true;
					return;
				}
				if(rndCount>=1000)
				{
					ClientInfo.ShowError("抽样的数量不能大于等于1000！");
					haveError=true;
					return;
				}
			}
			this.DialogResult=DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void FrmRndCheckDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// btnOk_Click sets OK only once its check passes (Mono closes as soon as OK is set).
			if(this.DialogResult.Equals(DialogResult.OK) && haveError)
			{
				e.Cancel=true;
			}
		}

		private void txtCount_TextChanged(object sender, System.EventArgs e)
		{
			// Clearing the other input keeps the two modes exclusive. Setting it to blank
			// re-enters the other handler, which then finds nothing to clear.
			if(this.txtCount.TextLength>0 &&  this.comScale.SelectedIndex>0)
				this.comScale.SelectedIndex=0;
		}

		private void comScale_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.comScale.SelectedIndex>0 && this.txtCount.TextLength>0)
				this.txtCount.Text="";
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCount = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comScale = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.labCount = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(26, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "所有的记录数：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "随机抽取的数量：";
			// 
			// txtCount
			// 
			this.txtCount.Location = new System.Drawing.Point(120, 34);
			this.txtCount.Name = "txtCount";
			this.txtCount.Size = new System.Drawing.Size(100, 21);
			this.txtCount.TabIndex = 2;
			this.txtCount.TextChanged += new System.EventHandler(this.txtCount_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(62, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "或比例：";
			// 
			// comScale
			// 
			this.comScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comScale.FormattingEnabled = true;
			this.comScale.Location = new System.Drawing.Point(121, 65);
			this.comScale.Name = "comScale";
			this.comScale.Size = new System.Drawing.Size(100, 20);
			this.comScale.TabIndex = 4;
			this.comScale.SelectedIndexChanged += new System.EventHandler(this.comScale_SelectedIndexChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(120, 95);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Text = "关闭";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(39, 95);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 15;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// labCount
			// 
			this.labCount.AutoSize = true;
			this.labCount.Location = new System.Drawing.Point(119, 9);
			this.labCount.Name = "labCount";
			this.labCount.Size = new System.Drawing.Size(11, 12);
			this.labCount.TabIndex = 17;
			this.labCount.Text = "0";
			// 
			// FrmRndCheckDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(234, 124);
			this.Controls.Add(this.labCount);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.comScale);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtCount);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmRndCheckDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "随机抽样复核";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRndCheckDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
