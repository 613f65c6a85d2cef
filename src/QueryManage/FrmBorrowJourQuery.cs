/*
 * Lists borrow registrations and opens the selected serial. OpenSerial loads the record, and the
 * virtual OpenRecord chooses which form shows it, so each step's list overrides only OpenRecord.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 借阅利用登记单列表
    /// </summary>
    /// <remarks>
    /// 第5列是借阅流水号(BORROW_SERIAL)。本窗体的按钮打开记录的登记单，可以打印。
    /// </remarks>
    public class FrmBorrowJourQuery : FrmJourQuery
    {
        /// <summary>
        /// 构造时使用的查询功能：全部借阅登记单
        /// </summary>
        public const string DefaultFunctionId = "820601";

        /// <summary>
        /// The base constructor builds the grid with this id; a menu entry may pass another id
        /// later through SetParams.
        /// </summary>
        public FrmBorrowJourQuery() : base(DefaultFunctionId)
        {
        }

        protected override void OpenSerial(string serial)
        {
            InfoBorrowJour record = new InfoBorrowJour();
            // Search loads the record for this serial before a form is opened.
            record.Search(serial);
            OpenRecord(record);
        }

        /// <summary>
        /// 打开登记单：本窗体打开可打印的登记单，各步骤的列表打开本步骤的窗体
        /// </summary>
        protected virtual void OpenRecord(InfoBorrowJour record)
        {
            FrmBorrowJourJour frm = new FrmBorrowJourJour();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SetData(record);
        }
    }
}
