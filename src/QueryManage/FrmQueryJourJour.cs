/*
 * Turns the FrmQueryJour form into a print view: it retitles the window, relabels btnQue as print,
 * and takes the entry fields, date picker and usage-type radio buttons out of the Tab order.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 查询利用登记单
    /// </summary>
    public class FrmQueryJourJour:FrmQueryJour
    {
        /// <summary>
        ///初始化组件资源
        /// </summary>
        public FrmQueryJourJour()
        {
            this.Text = "查阅利用登记单查询";
            btnQue.Text = "打印";
            // TabStop only changes keyboard Tab navigation, not visibility or enabled state.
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
            TxtLawDeptUser.TabStop = false;
            TxbUseAchieve.TabStop = false;
            RdoUsetypeCopy.TabStop = false;
            RdoUsetypeLookup.TabStop = false;
        }
    }
}
