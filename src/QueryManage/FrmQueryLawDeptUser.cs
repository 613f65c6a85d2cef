/*
 * A journal search that, on a button click or a grid double-click, opens the selected record in
 * the signing form for the legal department user.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;


using Fenbevel.Services;
using Fenbevel.Venture;
using Fenbevel.Client;
using Fenbevel.Reports;

using Fenbevel.ImageManage.QueryManage;

namespace Fenbevel.ImageManage.QueryManage
{
	internal class FrmQueryLawDeptUser : Fenbevel.ImageManage.QueryManage.FrmQueryJourQuery
	{
		public FrmQueryLawDeptUser()
		{
			// The base handlers are detached before this class's own are attached, so one click
			// runs only the handler below.
			base.btnQue.Click-=new System.EventHandler(base.btnQue_Click);
			btnQue.Click+=new EventHandler(btnQue_Click);

			base.commSearch1.GetCurFunc().datagrid.DoubleClick-=new System.EventHandler(base.btnQue_Click);
			commSearch1.GetCurFunc().datagrid.DoubleClick+=new EventHandler(btnQue_Click);
		}
		protected void btnQue_Click(object sender, System.EventArgs e)
		{
			DataGridViewRow dr=commSearch1.GetCurFunc().datagrid.CurrentRow;
			if(dr==null)
			{
				ClientInfo.ShowError("请选择一条记录！");
				return;
			}
			try
			{
				// Column 5 of the grid holds the serial number the record is looked up by.
				string sn=dr.Cells[5].Value.ToString();

				InfoQueryJour data=new InfoQueryJour();
				data.Search(sn);
				
				FrmQueryLawDeptUserSign frm=new FrmQueryLawDeptUserSign();
				frm.MdiParent=this.MdiParent;
				frm.Show();
				frm.SetData(data);
			}
			catch(Exception ex)
			{
				ClientInfo.ShowError(ex);
				return;
			}
		}
	}
}
