/*
 * Reuses the FrmBorrowJour window for the handler's signature. It changes the title, relabels the
 * query button as modify, makes the law-department user box editable and takes the other fields
 * out of the tab order, so Tab does not stop on them.
 */
namespace Fenbevel.ImageManage.QueryManage
{
    using System.ComponentModel;
    using System.Windows.Forms;
   

    /// <summary>
    /// 经手人文本查看类
    /// (1)与父类共用窗体，仅修改标题文字；
    /// (2)与父类共用按钮，修改按钮文字为修改；
    /// </summary>
    public class FrmBorrowLawDeptUserSign : Fenbevel.ImageManage.QueryManage.FrmBorrowJour
    {
        public FrmBorrowLawDeptUserSign()
            : base()
        {
            this.Text = "经手人签名";
            btnQue.Text = "修改";

            // TxtLawDeptUser is the one box these lines make writable.
            TxtLawDeptUser.ReadOnly = false;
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
            TxtBorrUserSign.TabStop = false;
        }
    }
}
