/*
 * Sets up the shared register form for the handler's signature. TxtLawDeptUser is the only field
 * made writable, and the other listed fields, including the legal department's advice box, are
 * dropped from the tab order.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	/// <summary>
	/// 经手人签名
	/// (1)与父类共用窗体，仅修改标题文字；
	/// (2)与父类共用按钮，修改按钮文字为修改；
	/// </summary>
	public class FrmQueryLawDeptUserSign : FrmQueryJour
	{
		public FrmQueryLawDeptUserSign()
		{
			this.Text = "经手人签名";
			btnQue.Text = "修改";

			TxtLawDeptUser.ReadOnly = false;
			TxtQueryUser.TabStop = false;
			TxtQueryDept.TabStop = false;
			TxtFileNo.TabStop = false;
			TxtFileRoll.TabStop = false;
			TxtFilePages.TabStop = false;
			TxtQueryName.TabStop = false;
			TxbDeptAdvice.TabStop = false;
			TxbLawDeptAdvice.TabStop = false;
			TxbHeaderAdvice.TabStop = false;
			DtpQueryDate.TabStop = false;
			TxtQueryUserSign.TabStop = false;
			TxbUseAchieve.TabStop = false;
			RdoUsetypeCopy.TabStop = false;
			RdoUsetypeLookup.TabStop = false;
		}
	}
}
