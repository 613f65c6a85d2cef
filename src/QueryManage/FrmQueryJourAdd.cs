/*
 * Reuses the query journal form for adding a record: the entry fields and use-type radios are
 * enabled, while the advice, signature and law-department user boxes leave the tab order, so Tab
 * moves only through fields to fill in.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	public class FrmQueryJourAdd:FrmQueryJour
	{
		public FrmQueryJourAdd()
		{
			this.Text="基本信息登记";	
			btnQue.Text="添加";	
			TxtQueryUser.ReadOnly=false;
			TxtQueryDept.ReadOnly=false;
			TxtFileNo.ReadOnly=false;
			TxtFileRoll.ReadOnly=false;
			TxtFilePages.ReadOnly=false;
			TxtQueryName.ReadOnly=false;
			DtpQueryDate.Enabled=true;
			TxbUseAchieve.ReadOnly=false;
			RdoUsetypeCopy.Enabled=true;
			RdoUsetypeLookup.Enabled=true;
			TxbDeptAdvice.TabStop=false;
			TxbLawDeptAdvice.TabStop=false;
			TxbHeaderAdvice.TabStop=false;
			TxtQueryUserSign.TabStop=false;
			TxtLawDeptUser.TabStop=false;
		}
	}
}
