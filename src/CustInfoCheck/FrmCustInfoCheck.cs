/*
 * Shows a customer's archive by hosting a FrmSimDis form inside this one, and collects a review
 * verdict and a remark in a strip along the bottom. SetParams must be called before the form is
 * shown. It stores the branch, account and check flag, passes the branch and account to the
 * embedded form, and adds the account to the title. The save button sends those three fields,
 * CheckState and the remark text to ImageInfoCheck.CustInfoCheck. A successful save sets
 * DialogResult to OK; a failure shows the error and keeps the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.ImageManage.CustInfoManage;

namespace Fenbevel.ImageManage.CustInfoCheck
{
    /// <summary>
    /// 电子档案复核：只读显示客户资料和影像，保存复核结果和备注
    /// </summary>
    public class FrmCustInfoCheck : Form
    {
        protected FrmSimDis simdis = new FrmSimDis();
        protected RadioButton RadPass = new RadioButton();
        protected RadioButton RadFail = new RadioButton();
        protected TextBox TxtRemark = new TextBox();
        protected Button btnSave = new Button();
        private Button btnCancel = new Button();
        protected string branch_code = "";
        protected string capital_account = "";
        /// <summary>
        /// Sent to CustInfoCheck on save exactly as stored, so a subclass can replace it after
        /// SetParams.
        /// </summary>
        protected string check_flag = "";

        public FrmCustInfoCheck()
        {
            SuspendLayout();
            Text = "电子档案复核";
            // 与FrmSimDis同样按字体缩放，内嵌的客户资料才放得下
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 680);
            StartPosition = FormStartPosition.CenterScreen;
            // A Form can be placed inside another control only when it is not top-level, so this
            // must be set before the Controls.Add below.
            simdis.TopLevel = false;
            simdis.FormBorderStyle = FormBorderStyle.None;
            simdis.Dock = DockStyle.Fill;
            Panel panel = new Panel();
            panel.Dock = DockStyle.Bottom;
            panel.Height = 40;
            Label label = new Label();
            label.Text = "复核结果:";
            label.AutoSize = true;
            label.Location = new Point(8, 12);
            RadPass.Text = "通过";
            // Pass is preselected, so saving without touching the radio buttons records "1".
            RadPass.Checked = true;
            RadPass.Location = new Point(76, 9);
            RadPass.Width = 56;
            RadFail.Text = "不通过";
            RadFail.Location = new Point(136, 9);
            RadFail.Width = 70;
            Label labelRemark = new Label();
            labelRemark.Text = "备注:";
            labelRemark.AutoSize = true;
            labelRemark.Location = new Point(212, 12);
            TxtRemark.Location = new Point(252, 8);
            TxtRemark.Width = 320;
            btnSave.Text = "保存";
            btnSave.Location = new Point(590, 7);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(672, 7);
            // On a modal form this closes it with DialogResult.Cancel, and as CancelButton it also
            // answers the Esc key.
            btnCancel.DialogResult = DialogResult.Cancel;
            panel.Controls.AddRange(new Control[] { label, RadPass, RadFail, labelRemark, TxtRemark, btnSave, btnCancel });
            // The filled form is added before the panel so the panel docks to the bottom first and
            // the embedded form takes only the space that is left.
            Controls.Add(simdis);
            Controls.Add(panel);
            CancelButton = btnCancel;
            // A non-top-level form stays hidden until it is shown.
            simdis.Show();
            // Mono禁用模态对话框以外所有打开的窗体，内嵌的这个也在内；显示后恢复，才能浏览影像
            Shown += delegate { simdis.Enabled = true; };
            ResumeLayout(false);
        }

        public virtual void SetParams(string branch_code, string capital_account, string check_flag)
        {
            this.branch_code = branch_code;
            this.capital_account = capital_account;
            this.check_flag = check_flag;
            simdis.SetParams(branch_code, capital_account);
            // For example, an account of 12345 gives the title "电子档案复核 - 12345".
            Text = Text + " - " + capital_account;
        }

        /// <summary>
        /// 复核状态：1 通过，0 不通过
        /// </summary>
        protected string CheckState
        {
            get { return RadPass.Checked ? "1" : "0"; }
        }

        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                new ImageInfoCheck().CustInfoCheck(branch_code, capital_account, CheckState, TxtRemark.Text, check_flag);
                // Setting DialogResult closes the form when it was opened with ShowDialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception error)
            {
                // The form stays open with its entries, so the user can retry.
                ClientInfo.ShowError(error);
            }
        }
    }
}
