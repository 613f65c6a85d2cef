namespace Fenbevel.ImageManage.QueryManage
{
    using System;
    using System.Windows.Forms;
    using Fenbevel.Client;

    /// <summary>
    /// 法律部门调阅意见回单基础类
    /// </summary>
    /// <remarks>
    /// 各个分支中这部分需重写
    /// 主要包含标题栏中的文字重写、查询表格重写
    /// </remarks>
    internal class FrmQueryLawDeptAdvice : FrmQueryJourQuery
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmQueryLawDeptAdvice()
        {
            // The base's handler, which this one hides, is removed before this one is added, so one
            // click opens one modify window.
            this.btnQue.Click -= new System.EventHandler(base.btnQue_Click);
            this.btnQue.Click += new System.EventHandler(this.btnQue_Click);

            // Double-clicking a grid row does the same as pressing the button.
            this.commSearch1.GetCurFunc().datagrid.DoubleClick -= new System.EventHandler(base.btnQue_Click);
            this.commSearch1.GetCurFunc().datagrid.DoubleClick += new System.EventHandler(this.btnQue_Click);
        }

        /// <summary>
        /// 回车键相应函数
        /// </summary>
        /// <param name="sender">发生者</param>
        /// <param name="e">参数</param>
        protected void btnQue_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow dataRow = this.commSearch1.GetCurFunc().datagrid.CurrentRow;
            if (dataRow == null)
            {
                ClientInfo.ShowError("请选择一条记录！");
                return;
            }
            try
            {
                // Column 5 of the selected row holds the number searched for. A null cell throws
                // here, and the catch below reports it.
                string query_serial = dataRow.Cells[5].Value.ToString();
                //初始化相关信息
                InfoQueryJour record = new InfoQueryJour();
                record.Search(query_serial);
                Fenbevel.ImageManage.QueryManage.FrmQueryLawDeptAdviceModify frm = new FrmQueryLawDeptAdviceModify();
                frm.MdiParent = this.MdiParent;
                // Show comes before SetData, so the window already exists when the record is
                // filled in.
                frm.Show();
                frm.SetData(record);
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
    }
}
