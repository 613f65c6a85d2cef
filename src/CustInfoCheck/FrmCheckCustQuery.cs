/*
 * A customer-info query form reused for checking: it sets itself up exactly as its base does, then
 * shows the base's check panel.
 */
using System.Windows.Forms;


using Fenbevel.Services;
using Fenbevel.Client;
using Fenbevel.Venture;
using Fenbevel.Reports;

using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.ImageManage.QueryManage;
using Fenbevel.ImageManage.InfoType;

namespace Fenbevel.ImageManage.CustInfoCheck
{
	public class FrmCheckCustQuery : Fenbevel.ImageManage.CustInfoManage.FrmCustInfoQuery
	{
		public FrmCheckCustQuery()
		{
		}

		public void SetParams(string function_id)
		{
			base.SetParams(function_id);

			PanelCheck.Visible=true;
		}
	}
}
