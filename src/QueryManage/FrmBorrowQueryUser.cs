/*
 * Borrower-signature list: the selected record opens in the signature form, which is filled and
 * then prepared for the borrower's signature.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 借阅人签名：选中的登记单在FrmBorrowQueryUserSign窗体中打开
    /// </summary>
    public class FrmBorrowQueryUser : FrmBorrowJourQuery
    {
        protected override void OpenRecord(InfoBorrowJour record)
        {
            FrmBorrowQueryUserSign frm = new FrmBorrowQueryUserSign();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SetData(record);
            // This is called only after SetData has filled the form with the record.
            frm.SetUserSign();
        }
    }
}
