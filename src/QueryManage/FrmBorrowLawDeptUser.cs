/*
 * Handler-signature list for borrow records: the selected record opens in the handler-signature
 * form as a sibling MDI child.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 借阅登记的经手人签名：选中的登记单在FrmBorrowLawDeptUserSign窗体中打开
    /// </summary>
    public class FrmBorrowLawDeptUser : FrmBorrowJourQuery
    {
        protected override void OpenRecord(InfoBorrowJour record)
        {
            FrmBorrowLawDeptUserSign frm = new FrmBorrowLawDeptUserSign();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SetData(record);
        }
    }
}
