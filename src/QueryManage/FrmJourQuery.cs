/*
 * Shared base for the registration lists. It hosts a CommSearch grid driven by a query function id
 * and passes the serial of the selected row to the OpenSerial hook that subclasses override. The
 * constructor builds the grid with a default function. SetParams later swaps the function id on
 * that same grid and re-queries, and each activation refreshes the grid.
 */
using System;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.Venture;

namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 登记单列表：查阅和借阅登记单列表的共同部分
    /// </summary>
    /// <remarks>
    /// 表格由查询功能生成，第5列是流水号。表格在构造函数中就已建立，
    /// 子类在构造函数中挂接按钮和表格双击；SetParams换成菜单给的查询功能，表格不变。
    /// </remarks>
    public class FrmJourQuery : System.Windows.Forms.Form
    {
        protected Fenbevel.Venture.CommSearch commSearch1;
        protected System.Windows.Forms.Button btnQue;
        protected System.Windows.Forms.Button btnCan;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// 构造时使用全部登记单的查询功能
        /// </summary>
        protected FrmJourQuery(string function_id)
        {
            // commSearch1 is created in InitializeComponent, so that call must come before any use
            // of it.
            InitializeComponent();
            commSearch1.SetParent(this);
            commSearch1.SetFunctionId(function_id);
            commSearch1.AddMenu();
            Text = commSearch1.GetCurFunc().FunctionName;

            this.btnQue.Click += new System.EventHandler(this.btnQue_Click);
            // A double-click on the grid runs the same handler as the button.
            this.commSearch1.GetCurFunc().datagrid.DoubleClick += new System.EventHandler(this.btnQue_Click);
            // 回到列表时重新查询，列表显示刚保存的步骤
            this.Activated += delegate { commSearch1.RefreshData(); };
        }

        private void InitializeComponent()
        {
            this.commSearch1 = new Fenbevel.Venture.CommSearch();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnQue = new System.Windows.Forms.Button();
            this.btnCan = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // commSearch1
            // 
            this.commSearch1.AddAreaVisual = false;
            this.commSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commSearch1.InputAreaVisual = false;
            this.commSearch1.Name = "commSearch1";
            this.commSearch1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQue);
            this.panel1.Controls.Add(this.btnCan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 32);
            this.panel1.TabIndex = 1;
            // 
            // btnQue
            // 
            this.btnQue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnQue.Location = new System.Drawing.Point(570, 4);
            this.btnQue.Name = "btnQue";
            this.btnQue.Size = new System.Drawing.Size(75, 23);
            this.btnQue.TabIndex = 1;
            this.btnQue.Text = "确定";
            this.btnQue.UseVisualStyleBackColor = true;
            // 
            // btnCan
            // 
            this.btnCan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCan.Location = new System.Drawing.Point(651, 4);
            this.btnCan.Name = "btnCan";
            this.btnCan.Size = new System.Drawing.Size(75, 23);
            this.btnCan.TabIndex = 2;
            this.btnCan.Text = "取消";
            this.btnCan.UseVisualStyleBackColor = true;
            this.btnCan.Click += new System.EventHandler(this.btnCan_Click);
            // 
            // FrmJourQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCan;
            this.ClientSize = new System.Drawing.Size(732, 420);
            this.Controls.Add(this.commSearch1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmJourQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 换成菜单给的查询功能，在构造时建立的表格上重新查询
        /// </summary>
        public void SetParams(string function_id)
        {
            InterFaceFunc func = commSearch1.GetCurFunc();
            // The function object is changed in place, so the grid and the handlers hooked in the
            // constructor stay attached.
            func.FunctionId = function_id;
            commSearch1.RefreshData();
            // The title is read from the query result only after the refresh has produced it.
            func.FunctionName = func.searchresult.DataSetName;
            Text = func.FunctionName;
        }

        /// <summary>
        /// 按钮和表格双击：打开选中的登记单
        /// </summary>
        protected void btnQue_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow dataRow = this.commSearch1.GetCurFunc().datagrid.CurrentRow;
            // With no current row, a message is shown and nothing opens.
            if (dataRow == null)
            {
                ClientInfo.ShowError("请选择一条记录！");
                return;
            }
            try
            {
                // A null serial cell throws NullReferenceException, which is caught and shown
                // below.
                OpenSerial(dataRow.Cells[5].Value.ToString());
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        /// <summary>
        /// 按流水号读取登记单并打开
        /// </summary>
        protected virtual void OpenSerial(string serial)
        {
        }

        private void btnCan_Click(object sender, System.EventArgs e)
        {
            // The list is shown modeless as an MDI child, where the button's DialogResult alone
            // does not close it.
            this.Close();
        }
    }
}
