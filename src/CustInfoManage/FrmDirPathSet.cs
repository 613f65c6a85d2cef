/*
 * Edits the cache directory, user name and password held by a CacheDirPath object. The boxes are
 * filled from that object when the dialog is built. OK writes the values back and calls Save, and
 * only a successful save sets DialogResult and closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenbevel.Client;

namespace Fenbevel.ImageManage.CustInfoManage
{
    /// <summary>
    /// 缓存目录设置
    /// </summary>
    public class FrmDirPathSet : Form
    {
        private CacheDirPath cdp = new CacheDirPath();
        private TextBox TxtDirPath = new TextBox();
        private TextBox TxtUserName = new TextBox();
        private TextBox TxtPassword = new TextBox();
        private Button btnBrowse = new Button();
        private Button btnOk = new Button();
        private Button btnCancel = new Button();

        public FrmDirPathSet()
        {
            Text = "缓存目录设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 150);
            AddRow("缓存目录:", TxtDirPath, 12);
            AddRow("用户名:", TxtUserName, 44);
            AddRow("口令:", TxtPassword, 76);
            // AddRow sets every box to 310, so this box is narrowed afterwards. Then 90 + 230 =
            // 320 leaves room for the browse button at x = 330.
            TxtDirPath.Width = 230;
            TxtPassword.PasswordChar = '*';
            btnBrowse.Text = "浏览...";
            btnBrowse.Location = new Point(330, 10);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnOk.Text = "确定";
            btnOk.Location = new Point(240, 112);
            // btnOk has no DialogResult of its own, so neither a click nor Enter closes the dialog
            // except through this handler.
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(330, 112);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btnBrowse, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            TxtDirPath.Text = cdp.DirPath;
            TxtUserName.Text = cdp.Username;
            TxtPassword.Text = cdp.Password;
        }

        private void AddRow(string caption, TextBox box, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            // The label sits 3 px lower than its box so that the texts line up.
            label.Location = new Point(12, top + 3);
            box.Location = new Point(90, top);
            box.Width = 310;
            Controls.Add(label);
            Controls.Add(box);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Cancelling the folder dialog leaves the typed path unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
                TxtDirPath.Text = dialog.SelectedPath;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A path that is empty or only whitespace is rejected before anything is written.
            if (TxtDirPath.Text.Trim().Length == 0)
            {
                ClientInfo.ShowInfo("请输入缓存目录!");
                TxtDirPath.Focus();
                return;
            }
            try
            {
                // Only the directory is trimmed; the user name and password are stored exactly as
                // typed.
                cdp.DirPath = TxtDirPath.Text.Trim();
                cdp.Username = TxtUserName.Text;
                cdp.Password = TxtPassword.Text;
                cdp.Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception error)
            {
                // The dialog stays open with its entries after a failed save.
                ClientInfo.ShowError(error);
            }
        }
    }
}
