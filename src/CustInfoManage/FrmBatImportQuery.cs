/*
 * Reuses the import query form and gives its input button a new label and the tag "1".
 */
namespace Fenbevel.ImageManage.CustInfoManage
{
	public class FrmBatImportQuery : FrmImportCustQuery
	{
		public FrmBatImportQuery()
		{
		}


		public void SetParams(string function_id)
		{
			// The base setup runs first, so the label and tag set here come after whatever it
			// assigned.
			base.SetParams (function_id);
			InputButton.Text="批量录入";
			InputButton.Tag="1";
		}
	}
}
