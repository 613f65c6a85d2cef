/*
 * Opens each chosen register in the reader's signature form. After the record is loaded, it also
 * calls SetUserSign, a step the plain register form lacks.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 查阅人签名：选中的登记单在FrmQueryQueryUserSign窗体中打开
    /// </summary>
    public class FrmQueryQueryUser : FrmQueryJourQuery
    {
        protected override void OpenRecord(InfoQueryJour record)
        {
            FrmQueryQueryUserSign frm = new FrmQueryQueryUserSign();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SetData(record);
            frm.SetUserSign();
        }
    }
}
