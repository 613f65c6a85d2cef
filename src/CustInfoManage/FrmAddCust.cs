/*
 * Collects a branch, an account number and a client type, then creates the customer through
 * CustBaseInfo.AddCustBase and exposes the returned table as CustDataTable. The constructor fills
 * both drop-down lists. The account box is read-only, so its text comes from SetParams, which a
 * caller invokes before showing the form. btnOk_Click checks the three fields in turn and sets
 * DialogResult.OK and closes only after AddCustBase returns, so callers should read CustDataTable
 * only on that result.
 */
namespace Fenbevel.ImageManage.CustInfoManage
{
    using Fenbevel.Client;
    using Fenbevel.ImageManage.InfoType;
    using Fenbevel.Services;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmAddCust : Form
    {
        private IContainer components = null;
        private CustBaseInfo cbi = null;
        private ComboBox CbxClientType;
        /// <summary>
        /// Starts as an empty table and is replaced only by AddCustBase's result, so a cancelled or
        /// failed dialog leaves it empty.
        /// </summary>
        private DataTable cust_data = new DataTable();
        private Button btnCancel;
        private Button btnOk;
        private ComboBox CmxBranchCode;
        private Label label1;
        private Label label10;
        private Label label2;
        private TextBox TxtCustNo;

        public FrmAddCust()
        {
            this.InitializeComponent();
            this.cbi = new CustBaseInfo();
            GroupFunc func = new GroupFunc();
            DataView branchView = func.GetBranchCode();
            DataDictoinaryBuilder.Build().DataBind(branchView, this.CmxBranchCode);
            DataDictoinaryBuilder.Build().DataBind(ImageInfoType.BusinessCategory, this.CbxClientType);
        }

        public DataTable CustDataTable
        {
            get
            {
                return this.cust_data;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first empty field is reported and focused, and the form stays open so
                // the user can correct it.
                if (this.CmxBranchCode.SelectedValue == null)
                {
                    ClientInfo.ShowError("营业部不能为空");
                    this.CmxBranchCode.Focus();
                }
                else if (this.TxtCustNo.TextLength == 0)
                {
                    ClientInfo.ShowError("资金帐号不能为空");
                    this.TxtCustNo.Focus();
                }
                else if (this.CbxClientType.SelectedValue == null)
                {
                    ClientInfo.ShowError("客户类型不能为空");
                    this.CbxClientType.Focus();
                }
                else
                {
                    // If AddCustBase throws, the catch shows the error and the form stays open
                    // with cust_data unchanged.
                    this.cust_data = this.cbi.AddCustBase(this.CmxBranchCode.SelectedValue.ToString(), this.TxtCustNo.Text, "1", this.CbxClientType.SelectedValue.ToString());
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                ClientInfo.ShowError(exception);
            }
        }

        public void SetParams(string branch_code, string capital_account)
        {
            this.CmxBranchCode.SelectedValue = branch_code;
            this.TxtCustNo.Text = capital_account;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk keeps DialogResult.None so that pressing Enter or clicking it does not close the
        /// form before the checks run; btnOk_Click closes the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.CmxBranchCode = new ComboBox();
            this.TxtCustNo = new TextBox();
            this.label2 = new Label();
            this.CbxClientType = new ComboBox();
            this.label10 = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "营业部";
            this.CmxBranchCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmxBranchCode.FormattingEnabled = true;
            this.CmxBranchCode.Location = new Point(72, 7);
            this.CmxBranchCode.Name = "CmxBranchCode";
            this.CmxBranchCode.Size = new Size(141, 20);
            this.CmxBranchCode.TabIndex = 9;
            this.TxtCustNo.BackColor = SystemColors.Window;
            this.TxtCustNo.ImeMode = ImeMode.Close;
            this.TxtCustNo.Location = new Point(72, 34);
            this.TxtCustNo.MaxLength = 20;
            this.TxtCustNo.Name = "TxtCustNo";
            this.TxtCustNo.ReadOnly = true;
            this.TxtCustNo.Size = new Size(141, 21);
            this.TxtCustNo.TabIndex = 10;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 39);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "资金帐号";
            this.CbxClientType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbxClientType.FormattingEnabled = true;
            this.CbxClientType.Location = new Point(72, 61);
            this.CbxClientType.Name = "CbxClientType";
            this.CbxClientType.Size = new Size(141, 20);
            this.CbxClientType.TabIndex = 15;
            this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(13, 65);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "客户类型";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(124, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.DialogResult = DialogResult.None;
            this.btnOk.Location = new Point(43, 87);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(226, 114);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.CbxClientType);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.CmxBranchCode);
            base.Controls.Add(this.TxtCustNo);
            base.Controls.Add(this.label2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmAddCust";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "手工添加客户";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
