/*
 * Reviews one customer at a time by claiming that customer while the form is open. SetParams
 * claims the customer through CustInfoCheck, records that it holds the claim, and starts a
 * countdown when a time limit is set. When the user closes the form or the timer closes it,
 * OnFormClosed releases the claim unless the save succeeded.
 */
using System;
using System.Windows.Forms;
using Fenbevel.Client;

namespace Fenbevel.ImageManage.CustInfoCheck
{
    /// <summary>
    /// 电子档案逐个复核(参数1009为1时)：打开时占用该客户(复核标志置1，离开别人的待复核列表)，
    /// 须在复核时限(参数1008，分钟，0为不限)内保存；取消、关闭或超时都撤销占用，客户回到待复核
    /// </summary>
    public class FrmCustInfoCheckindiv : FrmCustInfoCheck
    {
        private Timer timer = new Timer();
        /// <summary>
        /// Becomes true only after the claim call returns, so a refused claim is never released.
        /// </summary>
        private bool held = false;

        public FrmCustInfoCheckindiv()
        {
            Text = "电子档案逐个复核";
            timer.Tick += new EventHandler(timer_Tick);
        }

        public override void SetParams(string branch_code, string capital_account, string check_flag)
        {
            base.SetParams(branch_code, capital_account, check_flag);
            // 已被他人复核或占用时服务端拒绝，窗口不打开
            new ImageInfoCheck().CustInfoCheck(branch_code, capital_account, "", "", check_flag);
            // Later saves send "1" instead of the flag the caller passed in.
            this.check_flag = "1";
            held = true;
            int limit = ImageInfoCheck.CheckTimeLimit;
            if (limit > 0)
            {
                Text = Text + " (时限" + limit + "分钟)";
                // Minutes are converted to milliseconds; for example, a 30-minute limit gives
                // 1,800,000.
                timer.Interval = limit * 60000;
                timer.Start();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the message, so it cannot tick again while the form is
            // still open.
            timer.Stop();
            ClientInfo.ShowInfo("已超过复核时限" + ImageInfoCheck.CheckTimeLimit + "分钟，该客户退回待复核!");
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            // A save that succeeded keeps the claim; a cancel, a timeout or any other close
            // releases it.
            if (held && DialogResult != DialogResult.OK)
            {
                try
                {
                    new ImageInfoCheck().RemoveCustCheckState(branch_code, capital_account);
                }
                catch (Exception error)
                {
                    // A failed release is reported, but the form still closes.
                    ClientInfo.ShowError(error);
                }
            }
            // Reset so that a second close event cannot release the claim again.
            held = false;
            base.OnFormClosed(e);
        }
    }
}
