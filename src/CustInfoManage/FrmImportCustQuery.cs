/*
 * Reuses the customer archive query form and, after its setup, makes the input panel visible so
 * that archive input becomes available.
 */
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.Venture;
using Fenbevel.ImageManage.InfoType;

namespace Fenbevel.ImageManage.CustInfoManage
{
    /// <summary>
    /// 导入客户信息查询
    /// </summary>
    public class FrmImportCustQuery : FrmCustInfoQuery
    {
        /// <summary>
        /// 构建函数
        /// </summary>
        public FrmImportCustQuery()
        {
        }

        /// <summary>
        /// 定制化
        /// </summary>
        /// <param name="function_id"></param>
        public new void SetParams(string function_id)
        {
            // The method is declared with new, so it runs only when called through this type, and
            // the base setup must run before the panel is shown.
            base.SetParams(function_id);
            //1)电子档案录入
            PanelInput.Visible = true;
        }
    }
}
