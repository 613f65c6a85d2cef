/*
 * Lists customer records through a CommSearch control and offers view, input, single check and
 * random batch check actions in a bottom strip. SetParams must run before any action, because it
 * takes the grid from the current search function and wires the grid's double-click. Every action
 * reads branch_code and capital_account from the grid's bound DataRowView or from the search
 * result table, then passes them to a child form or to ImageInfoCheck. The two check actions
 * refresh the search results after success, while view and input open non-modal child forms under
 * the same MDI parent.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Fenbevel.Client;
using Fenbevel.Venture;
using Fenbevel.ImageManage.InfoType;
using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.ImageManage.CustInfoCheck;

namespace Fenbevel.ImageManage.CustInfoManage
{
    /// <summary>
    /// 电子档案查询
    /// </summary>
    public class FrmCustInfoQuery : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid that belongs to the current search function; it stays null until SetParams assigns
        /// it, so every button handler depends on SetParams having run.
        /// </summary>
        protected DataGridView dgv = null;

        /// <summary>
        /// 构建类
        /// </summary>
        public FrmCustInfoQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 docks at the bottom and holds four right-docked panels; the last one added
        /// (panel2, Cancel) ends up rightmost, as the locations 652, 556, 460 and 292 show. The
        /// check and input panels start hidden, and callers reveal them through PanelCheck and
        /// PanelInput.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.btnBatCheck = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.panelInput = new System.Windows.Forms.Panel();
            this.btnInput = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnView = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.commSearch1 = new Venture.CommSearch();
            this.panel1.SuspendLayout();
            this.panelCheck.SuspendLayout();
            this.panelInput.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelCheck);
            this.panel1.Controls.Add(this.panelInput);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 545);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 28);
            this.panel1.TabIndex = 1;
            // 
            // panelCheck
            // 
            this.panelCheck.Controls.Add(this.btnBatCheck);
            this.panelCheck.Controls.Add(this.btnCheck);
            this.panelCheck.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCheck.Location = new System.Drawing.Point(292, 0);
            this.panelCheck.Name = "panelCheck";
            this.panelCheck.Size = new System.Drawing.Size(168, 28);
            this.panelCheck.TabIndex = 2;
            this.panelCheck.Visible = false;
            // 
            // btnBatCheck
            // 
            this.btnBatCheck.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBatCheck.Location = new System.Drawing.Point(99, 3);
            this.btnBatCheck.Name = "btnBatCheck";
            this.btnBatCheck.Size = new System.Drawing.Size(67, 23);
            this.btnBatCheck.TabIndex = 7;
            this.btnBatCheck.Text = "批量复核";
            this.btnBatCheck.UseVisualStyleBackColor = true;
            this.btnBatCheck.Click += new System.EventHandler(this.btnBatCheck_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCheck.Location = new System.Drawing.Point(3, 3);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(91, 23);
            this.btnCheck.TabIndex = 6;
            this.btnCheck.Text = "电子档案复核";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.btnInput);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelInput.Location = new System.Drawing.Point(460, 0);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(96, 28);
            this.panelInput.TabIndex = 3;
            this.panelInput.Visible = false;
            // 
            // btnInput
            // 
            this.btnInput.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnInput.Location = new System.Drawing.Point(3, 3);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(91, 23);
            this.btnInput.TabIndex = 7;
            this.btnInput.Tag = "0";
            this.btnInput.Text = "电子档案录入";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnView);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(556, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(96, 28);
            this.panel3.TabIndex = 4;
            // 
            // btnView
            // 
            this.btnView.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnView.Location = new System.Drawing.Point(3, 3);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(91, 23);
            this.btnView.TabIndex = 8;
            this.btnView.Text = "查看客户档案";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(652, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 28);
            this.panel2.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // commSearch1
            // 
            this.commSearch1.AddAreaVisual = false;
            this.commSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commSearch1.InputAreaVisual = false;
            this.commSearch1.Location = new System.Drawing.Point(0, 0);
            this.commSearch1.Name = "commSearch1";
            this.commSearch1.PageCurIndex = 0;
            this.commSearch1.Size = new System.Drawing.Size(732, 545);
            this.commSearch1.TabIndex = 0;
            // 
            // FrmCustInfoQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(732, 573);
            this.Controls.Add(this.commSearch1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmCustInfoQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户电子档案查询";
            this.panel1.ResumeLayout(false);
            this.panelCheck.ResumeLayout(false);
            this.panelInput.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 构建窗台
        /// </summary>
        /// <param name="function_id"></param>
        public void SetParams(string function_id)
        {
            commSearch1.SetParent(this);
            // The function id is set before GetCurFunc is queried, so the grid and the title come
            // from that function.
            commSearch1.SetFunctionId( function_id);
            commSearch1.AddMenu();
            InterFaceFunc func = commSearch1.GetCurFunc();
            dgv = func.datagrid;
            // Each call attaches one more handler, so after two calls a single double-click runs
            // its action twice.
            dgv.CellDoubleClick += new DataGridViewCellEventHandler(dgv_CellDoubleClick);
            Text = func.FunctionName;
        }
        //双击方法
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The check panel takes priority over the input panel, which takes priority over view;
            // for example, the import subclass shows only the input panel, so a double-click opens
            // the import form.
            if (PanelCheck.Visible == true)
                btnCheck_Click(btnCheck, null);
            else if (PanelInput.Visible == true)
                this.btnInput_Click(this.btnInput, null);
            else
                this.btnView_Click(this.btnView, null);
        }
        /// <summary>
        /// 入口控制
        /// </summary>
        public System.Windows.Forms.Panel PanelInput
        {
            get { return this.panelInput; }
        }
        /// <summary>
        /// 复核控制
        /// </summary>
        public System.Windows.Forms.Panel PanelCheck
        {
            get { return this.panelCheck; }
        }
        /// <summary>
        /// 录入按钮
        /// </summary>
        public Button InputButton
        {
            // Exposed so that callers can change the Tag that btnInput_Click passes to the import
            // form; the designer sets it to "0".
            get { return this.btnInput; }
        }

        private System.Windows.Forms.Panel panel1;
        private Venture.CommSearch commSearch1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Panel panelInput;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.Panel panelCheck;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnBatCheck;

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //查看
        private void btnView_Click(object sender, EventArgs e)
        {
            // Guard for when there is no current row, for example when the result list is empty.
            if (dgv.CurrentRow == null)
            {
                ClientInfo.ShowInfo("从列表中至少要选择一个客户");
                return;
            }
            try
            {
                // The cast expects rows bound through a DataView; any other bound item throws and
                // ends in the catch below.
                DataRowView drv = (DataRowView)dgv.CurrentRow.DataBoundItem;
                string branch_code = drv["branch_code"].ToString();
                string capital_account = drv["capital_account"].ToString();
                FrmSimDis frm = new FrmSimDis();
                frm.SetParams(branch_code, capital_account);
                // Shown non-modally under the same MDI parent, so several archive views can be
                // open at once.
                frm.MdiParent = this.MdiParent;
                frm.Show();
                
            }
            catch (Exception ex)
            {
                ClientInfo.ShowError(ex);
                return;
            }
        }

        //入口
        private void btnInput_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the current row plus every row that holds a selected cell, without
                // duplicates; for example, current row 4 with cells in rows 2, 4, 4 and 7 gives
                // rows 4, 2 and 7. If there is no current row and no selection, empty arrays reach
                // the import form.
                DataGridViewSelectedCellCollection selectedCells = dgv.SelectedCells;
                ArrayList rowIndexes = new ArrayList();
                if(dgv.CurrentRow!=null)
                    rowIndexes.Add(dgv.CurrentRow.Index);
                for (int x = 0; x < selectedCells.Count; x++ )
                {
                    if(!rowIndexes.Contains(selectedCells[x].RowIndex))
                        rowIndexes.Add(selectedCells[x].RowIndex);
                }
                string[] branch_codes = new string[rowIndexes.Count];
                string[] capital_accounts = new string[rowIndexes.Count];
                for (int i = 0; i < rowIndexes.Count; i++)
                {
                    // ArrayList stores boxed ints, so each index is recovered through ToString and
                    // int.Parse.
                    DataRowView drv = (DataRowView)dgv.Rows[int.Parse(rowIndexes[i].ToString())].DataBoundItem;
                    branch_codes[i] = drv["branch_code"].ToString();
                    capital_accounts[i] = drv["capital_account"].ToString();
                }
                FrmCustInfoImport frm = new FrmCustInfoImport();
                // The import form is set up and shown only if it reports Enabled after
                // construction.
                if (frm.Enabled == true)
                {
                    // First the button Tag and the root info type are passed, then the parallel
                    // arrays of account pairs.
                    frm.SetParams(btnInput.Tag.ToString(), ImageInfoType.RootInfoType);
                    frm.SetParams(branch_codes, capital_accounts);
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                ClientInfo.ShowError(ex);
            }
        }

        //复核
        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow == null)
            {
                ClientInfo.ShowInfo("从列表中至少要选择一个客户");
                return;
            }
            try
            {
                DataRowView drv = (DataRowView)dgv.CurrentRow.DataBoundItem;
                string branch_code = drv["branch_code"].ToString();
                string capital_account = drv["capital_account"].ToString();
                string check_flag = drv["check_flag"].ToString();               
                Form frm = null;
                // A static flag chooses between the two check forms, and both receive the same
                // three values.
                if (ImageInfoCheck.IsCheckIndiv)
                {
                    FrmCustInfoCheckindiv childfrm = new FrmCustInfoCheckindiv();
                    childfrm.SetParams(branch_code, capital_account, check_flag);
                    frm = childfrm;
                }
                else
                {
                    FrmCustInfoCheck childfrm = new FrmCustInfoCheck();
                    childfrm.SetParams(branch_code, capital_account, check_flag);
                    frm = childfrm;
                }
                // The dialog is modal; the list refreshes only on OK, and on the normal path the
                // form is disposed either way.
                if (DialogResult.OK.Equals(frm.ShowDialog()))
                {
                    commSearch1.RefreshData();
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                ClientInfo.ShowError(ex);
                return;
            }
        }
        //批量复核
        private void btnBatCheck_Click(object sender, EventArgs e)
        {
            // Only the first table of the current search result is used; a null table or zero rows
            // returns silently.
            DataTable dtab = commSearch1.GetCurFunc().searchresult.Tables[0];
            if (dtab == null)
                return;
            int rscount = dtab.Rows.Count;
            if (rscount == 0)
                return;
            try
            {
                FrmRndCheckDialog dialog = new FrmRndCheckDialog();
                // The dialog receives the row count and returns RndCount, the number of rows to
                // sample.
                dialog.SetParams(rscount);
                if (DialogResult.OK.Equals(dialog.ShowDialog()))
                {
                    int[] rndnums = new int[dialog.RndCount];
                    string[] branchcodes = new string[dialog.RndCount];
                    string[] capitalaccounts = new string[dialog.RndCount];
                    // Draws RndCount distinct row indexes by rejection: a repeated draw sets
                    // rowIndex to -1 and decrements i so the slot is drawn again. For example,
                    // with rscount 5, the draws 3, 1, 3 reject the third and redraw it. The loop
                    // ends only if RndCount does not exceed rscount.
                    Random ran = new Random();
                    for (int i = 0; i < rndnums.Length; i++)
                    {
                        int rowIndex = ran.Next(rscount);
                        //如果已存在将索引设为-1
                        for (int n = 0; n < i; n++)
                        {
                            if (rowIndex == rndnums[n])
                            {
                                rowIndex = -1;
                                i--;
                                break;
                            }
                        }
                        if (rowIndex >= 0)
                        {
                            rndnums[i] = rowIndex;
                            branchcodes[i]=dtab.Rows[rowIndex]["branch_code"].ToString();
                            capitalaccounts[i] = dtab.Rows[rowIndex]["capital_account"].ToString();
                        }
                    }
                    //提交验证
                    CustInfoCheck.ImageInfoCheck impcheck = new ImageInfoCheck();
                    // The check flag for the whole batch comes from row 0 of the result table, not
                    // from the sampled rows.
                    impcheck.BatCheckUpdate(branchcodes, capitalaccounts, dtab.Rows[0]["check_flag"].ToString());
                    commSearch1.RefreshData();
                    ClientInfo.ShowInfo("批量复核成功!");
                }
                // The dialog is disposed on OK and on cancel alike, but an exception thrown
                // earlier skips this line.
                dialog.Dispose();
            }
            catch(Exception ex)
            {
                ClientInfo.ShowError(ex);
            }
        }

    }

}
