/*
 * Opens a modify window for the borrow record selected in the inherited query grid. The
 * constructor rebinds the query button and the grid's double-click to this class's btnQue_Click.
 * That handler reads the selected row's key and loads an InfoBorrowJour with Search. It then shows
 * a FrmBorrowLawDeptAdviceModify as a child of the same MDI parent and hands it the record.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    using System;
    using System.Windows.Forms;
    using Fenbevel.Client;

    /// <summary>
    /// 法律部门调阅意见基础类
    /// </summary>
    /// <remarks>
    /// 各个分支中这部分需重写
    /// 主要包含标题栏中的文字重写、查询表格重写
    /// </remarks>
    internal class FrmBorrowLawDeptAdvice : FrmBorrowJourQuery
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBorrowLawDeptAdvice()
        {
            // The base's handler, which this one hides, is detached first so that a click runs this
            // handler only.
            this.btnQue.Click -= new System.EventHandler(base.btnQue_Click);
            this.btnQue.Click += new System.EventHandler(this.btnQue_Click);

            // The grid's double-click gets the same swap, so double-clicking a row does what the
            // button does.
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
                // The key is taken from the sixth cell (index 5); a null cell value makes ToString
                // throw, and the catch below reports it.
                string jour_no = dataRow.Cells[5].Value.ToString();
                //初始化相关信息
                InfoBorrowJour record = new InfoBorrowJour();
                record.Search(jour_no);
                Fenbevel.ImageManage.QueryManage.FrmBorrowLawDeptAdviceModify frm = new FrmBorrowLawDeptAdviceModify();
                frm.MdiParent = this.MdiParent;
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
