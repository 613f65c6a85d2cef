/*
 * Changes only where a chosen register opens: the department head's advice form replaces the
 * printable register and shares this list's MDI parent.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 查阅登记的部门负责人意见：选中的登记单在FrmQueryDeptAdviceModify窗体中打开
    /// </summary>
    public class FrmQueryDeptAdvice : FrmQueryJourQuery
    {
        protected override void OpenRecord(InfoQueryJour record)
        {
            FrmQueryDeptAdviceModify frm = new FrmQueryDeptAdviceModify();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SetData(record);
        }
    }
}
