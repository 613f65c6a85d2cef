/*
 * Reuses the borrowing journal form so that only the department advice box can be edited: that box
 * becomes writable, the button is relabelled, and the other fields leave the tab order.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	public class FrmBorrowDeptAdviceModify : FrmBorrowJour
	{
		public FrmBorrowDeptAdviceModify()
		{
			this.Text="部门负责人意见";	
			btnQue.Text="修改";	
			TxmDeptAdvice.ReadOnly=false;
			TxtBorrUser.TabStop=false;
			TxtBorrDept.TabStop=false;
			TxtFileNo.TabStop=false;
			TxtFileRoll.TabStop=false;
			TxtFilePages.TabStop=false;
			TxtBorrName.TabStop=false;
			TxmLawDeptAdvice.TabStop=false;
			TxmHeaderAdvice.TabStop=false;
			TxmBorrReason.TabStop=false;
			TxtLimitDays.TabStop=false;
			TxtUseType1.TabStop=false;
			TxtUseType2.TabStop=false;
			TxtBorrUserSign.TabStop=false;
			TxtLawDeptUser.TabStop=false;
		}
	}
}
