/*
 * Entry variant of the borrow registration form. It unlocks the applicant and document fields and
 * both dates, and relabels the main button as add. It also takes the approval and signature boxes
 * out of the tab order, so tabbing skips them.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	public class FrmBorrowJourAdd : FrmBorrowJour
	{
		public FrmBorrowJourAdd()
		{
			this.Text = "基本信息登记";
			btnQue.Text = "添加";
			TxtBorrUser.ReadOnly = false;
			TxtBorrDept.ReadOnly = false;
			TxtFileNo.ReadOnly = false;
			TxtFileRoll.ReadOnly = false;
			TxtFilePages.ReadOnly = false;
			TxtBorrName.ReadOnly = false;
			DtpBorrDate.Enabled = true;
			DtpReturnDate.Enabled = true;
			TxmBorrReason.ReadOnly = false;
			TxtLimitDays.ReadOnly = false;
			TxtUseType1.ReadOnly = false;
			TxtUseType2.ReadOnly = false;
			TxmDeptAdvice.TabStop = false;
			TxmLawDeptAdvice.TabStop = false;
			TxmHeaderAdvice.TabStop = false;
			TxtBorrUserSign.TabStop = false;
			TxtLawDeptUser.TabStop = false;
		}
	}
}
