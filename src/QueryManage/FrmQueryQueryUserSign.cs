/*
 * Turns the FrmQueryJour form into a query signature check: only the signature box is editable,
 * focus skips the other fields, and the button runs this class's submit_Click, which closes the
 * form when the text matches query_user.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	/// <summary>
	/// 查阅登记簿
	/// </summary>
	public class FrmQueryQueryUserSign : FrmQueryJour
	{
		public FrmQueryQueryUserSign()
		{
			this.Text = "查阅人签名";

			btnQue.Text = "确认";
			TxtQueryUserSign.ReadOnly = false;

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
			TxtLawDeptUser.TabStop = false;

            // The use-type radio buttons and use-achievement box also leave the tab order.
            this.TxbUseAchieve.TabStop = false;
            this.RdoUsetypeCopy.TabStop = false;
            this.RdoUsetypeLookup.TabStop = false;

			// Detaching the base handler stops a click from also running the base submit.
			btnQue.Click -= new System.EventHandler(base.submit_Click);
			btnQue.Click += new System.EventHandler(this.submit_Click);
		}

		protected void submit_Click(object sender, System.EventArgs e)
		{
			//人员签名
			if (TxtQueryUserSign.Text.Equals(query_user))
			{
				Fenbevel.Client.ClientInfo.ShowInfo("签名已确认，谢谢合作！");
				this.Close();
			}
			else
			{
				Fenbevel.Client.ClientInfo.ShowInfo("签名不符，请确认！");
			}


		}
		/// <summary>
		/// 签名窗口调用
		/// </summary>
		public void SetUserSign()
		{
			// A null Text leaves the TextBox empty for a fresh signature.
			this.TxtQueryUserSign.Text = null;
		}
	}
}
