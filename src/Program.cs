/*
 * Starts the client and builds its MDI main window, where each menu entry holds a factory that
 * creates a form when clicked. If the factory returns null, for example after a cancelled customer
 * prompt, nothing opens. Otherwise a public SetParams(string) on the form is invoked with the
 * entry's function id when one is given, and the form opens as an MDI child. Two entries first ask
 * for a customer through PromptCustomer and pass the answer to the form's own array overload of
 * SetParams. Errors from creating the form, calling SetParams or showing it are reported, and the
 * main window keeps running.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.Services;
using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.ImageManage.CustInfoCheck;
using Fenbevel.ImageManage.LorveRel;
using Fenbevel.ImageManage.QueryManage;
using Fenbevel.ImageManage.CustInfoChange;
using Fenbevel.ImageManage.VoucInfoManage;

namespace Fenbevel.ImageManage
{
    /// <summary>
    /// 程序入口
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for COM-based parts such as
        /// common dialogs and the clipboard.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }

    /// <summary>
    /// 主窗口：每个功能一个菜单项
    /// </summary>
    public class FrmMain : Form
    {
        public MenuStrip MainMenu = new MenuStrip();
        private StatusStrip statusStrip = new StatusStrip();

        public FrmMain()
        {
            Text = "电子档案管理 - " + ClientInfo.user_code;
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            StatusMessage.Label = new ToolStripStatusLabel("就绪");
            statusStrip.Items.Add(StatusMessage.Label);
            // Null means no menu item lists the open MDI children.
            MainMenu.MdiWindowListItem = null;

            ToolStripMenuItem archive = AddMenu("电子档案(&A)");
            // Entries with a function id pass it to the form's SetParams(string) after
            // construction; entries with null skip that call.
            AddEntry(archive, "电子档案查询", delegate { return new FrmCustInfoQuery(); }, "820101");
            AddEntry(archive, "电子档案录入", delegate { return new FrmImportCustQuery(); }, "820102");
            AddEntry(archive, "电子档案批量录入", delegate { return new FrmBatImportQuery(); }, "820103");
            AddEntry(archive, "缓存影像上传", delegate { return new FrmImageUpload(); }, null);
            AddEntry(archive, "电子档案复核", delegate { return new FrmCheckCustQuery(); }, "820104");
            AddEntry(archive, "客户电子档案查看", delegate
            {
                string[] values = PromptCustomer(true);
                if (values == null) return null;
                FrmSimDis frm = new FrmSimDis();
                // PromptCustomer(true) returns branch then account, matching the order of these
                // parameter names.
                frm.SetParams(new string[] { "branch_code", "capital_account" }, values);
                return frm;
            }, null);

            ToolStripMenuItem cert = AddMenu("帐号与证件(&C)");
            AddEntry(cert, "资金帐号变更维护", delegate { return new FrmCapitalAccountChange(); }, null);
            AddEntry(cert, "证件影像采集(本地目录)", delegate
            {
                FrmCertInfoImport frm = new FrmCertInfoImport();
                // The two certificate entries build the same form and differ only in this first
                // argument.
                frm.SetParams("0", "");
                return frm;
            }, null);
            AddEntry(cert, "证件影像采集(服务器)", delegate
            {
                FrmCertInfoImport frm = new FrmCertInfoImport();
                frm.SetParams("1", "");
                return frm;
            }, null);

            ToolStripMenuItem imagesys = AddMenu("影像系统(&I)");
            AddEntry(imagesys, "影像系统电子档案", delegate
            {
                string[] values = PromptCustomer(false);
                if (values == null) return null;
                FrmShowImage frm = new FrmShowImage();
                // Without a branch prompt the result holds only the account.
                frm.SetParams(new string[] { "capital_account" }, values);
                return frm;
            }, null);

            ToolStripMenuItem register = AddMenu("档案登记(&R)");
            AddEntry(register, "查阅利用登记", delegate { return new FrmQueryJourAdd(); }, null);
            AddEntry(register, "查阅登记-部门负责人意见", delegate { return new FrmQueryDeptAdvice(); }, "820502");
            AddEntry(register, "查阅登记-法律及合规部负责人意见", delegate { return new FrmQueryLawDeptAdvice(); }, "820503");
            AddEntry(register, "查阅登记-经手人签名", delegate { return new FrmQueryLawDeptUser(); }, "820504");
            AddEntry(register, "查阅登记-查阅人签名", delegate { return new FrmQueryQueryUser(); }, "820505");
            AddEntry(register, "查阅利用登记单查询", delegate { return new FrmQueryJourQuery(); }, FrmQueryJourQuery.DefaultFunctionId);
            // The separator splits the query-register entries from the borrow entries.
            register.DropDownItems.Add(new ToolStripSeparator());
            AddEntry(register, "借阅利用登记", delegate { return new FrmBorrowJourAdd(); }, null);
            AddEntry(register, "借阅登记-部门负责人意见", delegate { return new FrmBorrowDeptAdvice(); }, "820602");
            AddEntry(register, "借阅登记-法律及合规部负责人意见", delegate { return new FrmBorrowLawDeptAdvice(); }, "820603");
            AddEntry(register, "借阅登记-经手人签名", delegate { return new FrmBorrowLawDeptUser(); }, "820604");
            AddEntry(register, "借阅登记-借阅人签名", delegate { return new FrmBorrowQueryUser(); }, "820605");
            // Passing the list's own default id makes SetParams re-run the same query and reset
            // the title from the query result.
            AddEntry(register, "借阅利用登记单查询", delegate { return new FrmBorrowJourQuery(); }, FrmBorrowJourQuery.DefaultFunctionId);

            // Setting MainMenuStrip lets the menus of MDI children merge into this menu.
            MainMenuStrip = MainMenu;
            Controls.Add(MainMenu);
            Controls.Add(statusStrip);
        }

        private ToolStripMenuItem AddMenu(string text)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            MainMenu.Items.Add(menu);
            return menu;
        }

        /// <summary>
        /// 加一个菜单项：建立窗体，有SetParams(function_id)的调用它，作为子窗体显示
        /// </summary>
        private void AddEntry(ToolStripMenuItem menu, string text, Func<Form> create, string function_id)
        {
            // The handler runs the factory on every click, so each click opens a new form.
            menu.DropDownItems.Add(text, null, delegate
            {
                try
                {
                    Form frm = create();
                    if (frm == null) return;
                    // With an explicit type array, GetMethod finds only a public method taking
                    // exactly one string. Overloads such as (string, string, string) or (string[],
                    // string[]) are not matched.
                    MethodInfo setParams = frm.GetType().GetMethod("SetParams", new Type[] { typeof(string) });
                    if (function_id != null && setParams != null)
                        setParams.Invoke(frm, new object[] { function_id });
                    // MdiParent is set before Show so the form opens inside the main window.
                    frm.MdiParent = this;
                    frm.Show();
                }
                catch (TargetInvocationException error)
                {
                    // Invoke wraps anything SetParams throws in TargetInvocationException;
                    // unwrapping it shows the real error.
                    ClientInfo.ShowError(error.InnerException);
                }
                catch (Exception error)
                {
                    ClientInfo.ShowError(error);
                }
            });
        }

        /// <summary>
        /// 输入客户的营业部(可选)和资金帐号，取消时为null
        /// </summary>
        public static string[] PromptCustomer(bool withBranch)
        {
            Form dialog = new Form();
            dialog.Text = "输入客户";
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.MaximizeBox = dialog.MinimizeBox = false;
            // The branch row needs 30 px more height.
            dialog.ClientSize = new Size(300, withBranch ? 110 : 80);
            ComboBox branch = new ComboBox();
            branch.DropDownStyle = ComboBoxStyle.DropDownList;
            TextBox account = new TextBox();
            int top = 12;
            if (withBranch)
            {
                AddPromptRow(dialog, "营业部:", branch, top);
                DataDictoinaryBuilder.Build().DataBind(new GroupFunc().GetBranchCode(), branch);
                // With a branch the account row moves from 12 to 42, and OK sits at 74, inside the
                // 110 px client area.
                top += 30;
            }
            AddPromptRow(dialog, "资金帐号:", account, top);
            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(210, top + 32);
            dialog.Controls.Add(ok);
            dialog.AcceptButton = ok;
            // Returns null when the dialog is cancelled or the account is blank; whitespace alone
            // counts as blank.
            if (dialog.ShowDialog() != DialogResult.OK || account.Text.Trim().Length == 0) return null;
            string cap_acc = new CustBaseInfo().ShortToLong(account.Text.Trim());
            // Convert.ToString turns a null SelectedValue, when no branch is selected, into an
            // empty string.
            return withBranch ? new string[] { Convert.ToString(branch.SelectedValue), cap_acc } : new string[] { cap_acc };
        }

        private static void AddPromptRow(Form dialog, string caption, Control input, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            // The label sits 3 px lower than its input so that the texts line up.
            label.Location = new Point(12, top + 3);
            input.Location = new Point(90, top);
            input.Width = 195;
            dialog.Controls.Add(label);
            dialog.Controls.Add(input);
        }
    }
}
