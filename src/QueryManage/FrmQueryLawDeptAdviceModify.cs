/*
 * Sets up the shared register form FrmQueryJour for the legal and compliance department head's
 * step. Only the head's advice box becomes editable, and all the other listed fields leave the tab
 * order, so Tab skips the read-only fields.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	/// <summary>
	/// 法律合规部负责人意见
	/// </summary>
	public class FrmQueryLawDeptAdviceModify : FrmQueryJour
	{
		public FrmQueryLawDeptAdviceModify()
		{
			this.Text = "法律及合规部负责人意见";

			btnQue.Text = "修改";
			TxbLawDeptAdvice.ReadOnly = false;

			TxtQueryUser.TabStop = false;
			TxtQueryDept.TabStop = false;
			TxtFileNo.TabStop = false;
			TxtFileRoll.TabStop = false;
			TxtFilePages.TabStop = false;
			TxtQueryName.TabStop = false;
			TxbDeptAdvice.TabStop = false;
			TxbHeaderAdvice.TabStop = false;
			DtpQueryDate.TabStop = false;
			TxtQueryUserSign.TabStop = false;
			TxtLawDeptUser.TabStop = false;
			TxbUseAchieve.TabStop = false;
			RdoUsetypeCopy.TabStop = false;
			RdoUsetypeLookup.TabStop = false;
		}
	}
}
