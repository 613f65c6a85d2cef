namespace Fenbevel.ImageManage.CustInfoCheck
{
    /// <summary>
    /// 电子档案逐个复核
    /// </summary>
    public class FrmCustInfoCheckindiv : FrmCustInfoCheck
    {
        public FrmCustInfoCheckindiv()
        {
            Text = "电子档案逐个复核";
        }
    }
}
