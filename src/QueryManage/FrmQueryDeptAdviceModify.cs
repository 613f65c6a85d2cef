/*
 * Turns the inherited journal form into an editor for the department head's advice: TxbDeptAdvice
 * becomes writable, the query button reads 修改, and the other listed fields drop out of the tab
 * order.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Fenbevel.Client;
using Fenbevel.Services;
using Fenbevel.Venture;

namespace Fenbevel.ImageManage.QueryManage
{
	public class FrmQueryDeptAdviceModify : Fenbevel.ImageManage.QueryManage.FrmQueryJour
	{


		public FrmQueryDeptAdviceModify()
		{
			this.Text = "部门负责人意见";

			this.btnQue.Text="修改";
			this.TxbDeptAdvice.ReadOnly=false;
			this.TxtQueryUser.TabStop=false;
			this.TxtQueryDept.TabStop=false;
			this.TxtFileNo.TabStop=false;
			this.TxtFileRoll.TabStop=false;
			this.TxtFilePages.TabStop=false;
			this.TxtQueryName.TabStop=false;
			this.TxbLawDeptAdvice.TabStop=false;
			this.TxbHeaderAdvice.TabStop=false;
			this.DtpQueryDate.TabStop=false;
			this.TxtQueryUserSign.TabStop=false;
			this.TxtLawDeptUser.TabStop=false;
			this.TxbUseAchieve.TabStop=false;
			this.RdoUsetypeCopy.TabStop=false;
			this.RdoUsetypeLookup.TabStop=false;
		}		
	}
}
