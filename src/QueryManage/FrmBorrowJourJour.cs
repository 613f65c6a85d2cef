namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 借阅利用登记单查询
    /// </summary>
    public class FrmBorrowJourJour : FrmBorrowJour
    {
        /// <summary>
        /// The form is reused for lookup and printing only: the print button takes the place of
        /// the save button and the input fields leave the tab order.
        /// </summary>
        public FrmBorrowJourJour()
        {
            this.Text = "借阅利用登记单查询";
            btnQue.Visible = false;
            btnPrt.Visible = true;
            btnPrt.Location = btnQue.Location;
            AcceptButton = btnPrt;
            TxtBorrUser.TabStop = false;
            TxtBorrDept.TabStop = false;
            TxtFileNo.TabStop = false;
            TxtFileRoll.TabStop = false;
            TxtFilePages.TabStop = false;
            TxtBorrName.TabStop = false;
            TxmDeptAdvice.TabStop = false;
            TxmLawDeptAdvice.TabStop = false;
            TxmHeaderAdvice.TabStop = false;
            TxmBorrReason.TabStop = false;
            TxtLimitDays.TabStop = false;
            TxtUseType1.TabStop = false;
            TxtUseType2.TabStop = false;
            TxtBorrUserSign.TabStop = false;
            TxtLawDeptUser.TabStop = false;
        }
    }
}
