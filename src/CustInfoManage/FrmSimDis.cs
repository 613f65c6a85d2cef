/*
 * Shows a customer's electronic archive in a read-only form: a top group box of customer fields
 * over a picture viewer that fills the rest. Callers construct it, then call one SetParams
 * overload. The single-string overload hides the fields and passes the string straight to the
 * viewer. The branch/account overload queries the customer, fills the fields and loads the viewer.
 * The name/value overload resolves to the branch/account one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Fenbevel.Services;
using Fenbevel.ImageManage.InfoType;

namespace Fenbevel.ImageManage.CustInfoManage
{
    public partial class FrmSimDis : Form
    {
        public FrmSimDis()
        {
            InitializeComponent();
            // Fills the client-type list here so that SetParams can select the row's client_type
            // by value.
            DataDictoinaryBuilder.Build().DataBind(ImageInfoType.BusinessCategory, CbxClientType);
        }

        public void SetParams(string image_index_no)
        {
            //取客户属性的图像信息
            groupBox2.Visible = false;
            picViewBox1.Init(image_index_no);
        }
        
        public void SetParams(string branch_code, string cap_acc)
        {
            CustBaseInfo cust = new CustBaseInfo();
            // Only the first row is used; with no rows the fields stay blank and the viewer is
            // never initialised.
            DataTable custData = cust.CustBaseInfoSearch(branch_code, cap_acc, "0");           
            if(custData.Rows.Count >0)
            {
                tbx_capital_acc.Text = custData.Rows[0]["capital_account"].ToString();
                TxtBranchName.Text = custData.Rows[0]["branch_abbrev"].ToString();
                TxtCusName.Text = custData.Rows[0]["client_name"].ToString();

                string client_type = custData.Rows[0]["client_type"].ToString();
                CbxClientType.SelectedValue = client_type;

                tbxCustRM.Text = custData.Rows[0]["remark"].ToString();
                TxtOpenDate.Text = custData.Rows[0]["open_date"].ToString();
                TxtCertId.Text = custData.Rows[0]["certificate_id"].ToString();
                TxtPhone.Text = custData.Rows[0]["tel"].ToString();
                TxtPost.Text = custData.Rows[0]["post_zip"].ToString();
                TxtAdd.Text = custData.Rows[0]["address"].ToString();
                picViewBox1.Init(branch_code, cap_acc, client_type, long.MaxValue);
                                
                // Each call appends " - account" to the title again.
                this.Text = this.Text + " - " + cap_acc;
            }
        }
        public void SetParams(string[] inputName, string[] inputValue)
        {
            string branch_code = "";
            string cap_acc = "";
            for (int i = 0; i < inputName.Length; i++)
            {
                // Names match case-insensitively and take the value at the same index, so
                // inputValue must be at least as long as inputName. A later duplicate overwrites
                // an earlier one. A missing key stays "".
                if (inputName[i].ToLower().Equals("branch_code")) branch_code = inputValue[i];
                else if (inputName[i].ToLower().Equals("capital_account")) cap_acc = inputValue[i];
            }
            SetParams(branch_code, cap_acc);
        }

       
    }
}
