/*
 * Turns the FrmBorrowJour form into a borrower signature check: only the signature box is
 * editable, and the button runs this class's submit_Click, which closes the form once the typed
 * text matches borr_user.
 */
namespace Fenbevel.ImageManage.QueryManage
{
	/// <summary>
	/// 借阅登记
	/// </summary>
	public class FrmBorrowQueryUserSign : FrmBorrowJour
	{
		public FrmBorrowQueryUserSign()
		{
			this.Text = "借阅人签名";

			btnQue.Text = "确认";
			TxtBorrUserSign.ReadOnly = false;
			// Removing the base handler first keeps a click from running both the base submit and
			// this check.
			btnQue.Click -= new System.EventHandler(base.submit_Click);
			btnQue.Click += new System.EventHandler(this.submit_Click);

			TxtBorrUser.TabStop = false;
			TxtBorrDept.TabStop = false;
			TxtFileNo.TabStop = false;
			TxtFileRoll.TabStop = false;
			TxtFilePages.TabStop = false;
			TxtBorrName.TabStop = false;
			TxmDeptAdvice.TabStop = false;
			TxmLawDeptAdvice.TabStop = false;
			TxmHeaderAdvice.TabStop = false;
			TxmBorrReason.TabStop = false;
			TxtLimitDays.TabStop = false;
			TxtUseType1.TabStop = false;
			TxtUseType2.TabStop = false;
			TxtLawDeptUser.TabStop = false;
		}
		#region 按钮事件
		protected void submit_Click(object sender, System.EventArgs e)
		{
			//人员签名
			if (TxtBorrUserSign.Text.Equals(borr_user))
			{
				Fenbevel.Client.ClientInfo.ShowInfo("签名已确认，谢谢合作！");
				this.Close();
			}
			else
			{
				Fenbevel.Client.ClientInfo.ShowInfo("签名不符，请确认！");
			}


		}
		#endregion

		/// <summary>
		/// 签名窗口调用
		/// </summary>
		public void SetUserSign()
		{
			// A null Text leaves the TextBox empty, so the signer starts blank.
			this.TxtBorrUserSign.Text = null;
		}
	}
}
