/*
 * Department-head advice list for borrow records: it uses the query list of its base, but opens a
 * record in the advice form.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 借阅登记的部门负责人意见：选中的登记单在FrmBorrowDeptAdviceModify窗体中打开
    /// </summary>
    public class FrmBorrowDeptAdvice : FrmBorrowJourQuery
    {
        protected override void OpenRecord(InfoBorrowJour record)
        {
            FrmBorrowDeptAdviceModify frm = new FrmBorrowDeptAdviceModify();
            // The opened form shares the list's MDI parent; if the list has none, this is null and
            // the form opens top-level.
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SetData(record);
        }
    }
}
