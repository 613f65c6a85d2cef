/*
 * Lists look-up registers through the base list, built with query function 820501. OpenSerial, an
 * override of the base list's hook, loads the InfoQueryJour record for a chosen serial and hands
 * it to OpenRecord. Subclasses override OpenRecord to open their own step's form instead of the
 * printable register.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 查阅利用登记单列表
    /// </summary>
    /// <remarks>
    /// 第5列是查阅流水号(QUERY_SERIAL)。本窗体的按钮打开记录的登记单，可以打印。
    /// </remarks>
    public class FrmQueryJourQuery : FrmJourQuery
    {
        /// <summary>
        /// 构造时使用的查询功能：全部查阅登记单
        /// </summary>
        public const string DefaultFunctionId = "820501";

        public FrmQueryJourQuery() : base(DefaultFunctionId)
        {
        }

        protected override void OpenSerial(string serial)
        {
            InfoQueryJour record = new InfoQueryJour();
            // Search fills the new record from the serial before any form receives it.
            record.Search(serial);
            OpenRecord(record);
        }

        /// <summary>
        /// 打开登记单：本窗体打开可打印的登记单，各步骤的列表打开本步骤的窗体
        /// </summary>
        protected virtual void OpenRecord(InfoQueryJour record)
        {
            FrmQueryJourJour frm = new FrmQueryJourJour();
            // The form shares this list's MDI parent, so it opens inside the same main window.
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SetData(record);
        }
    }
}
