/*
 * Reuses the FrmBorrowJour borrowing form so the legal department head's advice box becomes
 * editable, with the other fields taken out of the tab order.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	/// <summary>
	/// 法律合规部负责人意见
	/// </summary>
	public class FrmBorrowLawDeptAdviceModify : FrmBorrowJour
	{
		public FrmBorrowLawDeptAdviceModify()
		{
			this.Text = "法律及合规部负责人意见";

			// Only the caption changes here; btnQue keeps the base submit_Click handler.
			btnQue.Text = "修改";
			TxmLawDeptAdvice.ReadOnly = false;

			TxtBorrUser.TabStop = false;
			TxtBorrDept.TabStop = false;
			TxtFileNo.TabStop = false;
			TxtFileRoll.TabStop = false;
			TxtFilePages.TabStop = false;
			TxtBorrName.TabStop = false;
			TxmDeptAdvice.TabStop = false;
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
