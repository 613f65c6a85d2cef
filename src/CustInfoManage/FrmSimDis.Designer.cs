namespace Fenbevel.ImageManage.CustInfoManage
{
    partial class FrmSimDis
    {
        private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbxCustRM = new System.Windows.Forms.TextBox();
            this.tbx_capital_acc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.CbxClientType = new System.Windows.Forms.ComboBox();
            this.TxtCertId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtOpenDate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtAdd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtBranchName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtPost = new System.Windows.Forms.TextBox();
            this.TxtPhone = new System.Windows.Forms.TextBox();
            this.TxtCusName = new System.Windows.Forms.TextBox();
            this.LabCustomername = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.LabCurre = new System.Windows.Forms.Label();
            this.picViewBox1 = new Fenbevel.ImageManage.CustInfoManage.PicViewBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.tbxCustRM);
            this.groupBox2.Controls.Add(this.tbx_capital_acc);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.CbxClientType);
            this.groupBox2.Controls.Add(this.TxtCertId);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.TxtOpenDate);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.TxtAdd);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.TxtBranchName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.TxtPost);
            this.groupBox2.Controls.Add(this.TxtPhone);
            this.groupBox2.Controls.Add(this.TxtCusName);
            this.groupBox2.Controls.Add(this.LabCustomername);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.LabCurre);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(729, 98);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "客户基本信息";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(382, 73);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 18;
            this.label17.Text = "客户备注";
            // 
            // tbxCustRM
            // 
            this.tbxCustRM.Location = new System.Drawing.Point(439, 68);
            this.tbxCustRM.Name = "tbxCustRM";
            this.tbxCustRM.ReadOnly = true;
            this.tbxCustRM.Size = new System.Drawing.Size(280, 21);
            this.tbxCustRM.TabIndex = 19;
            // 
            // tbx_capital_acc
            // 
            this.tbx_capital_acc.Location = new System.Drawing.Point(258, 16);
            this.tbx_capital_acc.Name = "tbx_capital_acc";
            this.tbx_capital_acc.ReadOnly = true;
            this.tbx_capital_acc.Size = new System.Drawing.Size(111, 21);
            this.tbx_capital_acc.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(199, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "资金帐号";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(539, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "客户类型";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CbxClientType
            // 
            this.CbxClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbxClientType.Enabled = false;
            this.CbxClientType.FormattingEnabled = true;
            this.CbxClientType.Location = new System.Drawing.Point(598, 14);
            this.CbxClientType.Name = "CbxClientType";
            this.CbxClientType.Size = new System.Drawing.Size(121, 20);
            this.CbxClientType.TabIndex = 7;
            // 
            // TxtCertId
            // 
            this.TxtCertId.Location = new System.Drawing.Point(76, 41);
            this.TxtCertId.Name = "TxtCertId";
            this.TxtCertId.ReadOnly = true;
            this.TxtCertId.Size = new System.Drawing.Size(116, 21);
            this.TxtCertId.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "证件号码";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtOpenDate
            // 
            this.TxtOpenDate.Location = new System.Drawing.Point(258, 41);
            this.TxtOpenDate.Name = "TxtOpenDate";
            this.TxtOpenDate.ReadOnly = true;
            this.TxtOpenDate.Size = new System.Drawing.Size(111, 21);
            this.TxtOpenDate.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "开户日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtAdd
            // 
            this.TxtAdd.Location = new System.Drawing.Point(76, 68);
            this.TxtAdd.Name = "TxtAdd";
            this.TxtAdd.ReadOnly = true;
            this.TxtAdd.Size = new System.Drawing.Size(293, 21);
            this.TxtAdd.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "联系地址";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtBranchName
            // 
            this.TxtBranchName.Location = new System.Drawing.Point(77, 14);
            this.TxtBranchName.Name = "TxtBranchName";
            this.TxtBranchName.ReadOnly = true;
            this.TxtBranchName.Size = new System.Drawing.Size(116, 21);
            this.TxtBranchName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "营业部名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtPost
            // 
            this.TxtPost.Location = new System.Drawing.Point(598, 41);
            this.TxtPost.Name = "TxtPost";
            this.TxtPost.ReadOnly = true;
            this.TxtPost.Size = new System.Drawing.Size(119, 21);
            this.TxtPost.TabIndex = 15;
            // 
            // TxtPhone
            // 
            this.TxtPhone.Location = new System.Drawing.Point(439, 42);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.ReadOnly = true;
            this.TxtPhone.Size = new System.Drawing.Size(85, 21);
            this.TxtPhone.TabIndex = 13;
            // 
            // TxtCusName
            // 
            this.TxtCusName.Location = new System.Drawing.Point(439, 16);
            this.TxtCusName.Name = "TxtCusName";
            this.TxtCusName.ReadOnly = true;
            this.TxtCusName.Size = new System.Drawing.Size(85, 21);
            this.TxtCusName.TabIndex = 5;
            // 
            // LabCustomername
            // 
            this.LabCustomername.AutoSize = true;
            this.LabCustomername.Location = new System.Drawing.Point(380, 19);
            this.LabCustomername.Name = "LabCustomername";
            this.LabCustomername.Size = new System.Drawing.Size(53, 12);
            this.LabCustomername.TabIndex = 4;
            this.LabCustomername.Text = "客户姓名";
            this.LabCustomername.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(563, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "邮编";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabCurre
            // 
            this.LabCurre.AutoSize = true;
            this.LabCurre.Location = new System.Drawing.Point(404, 47);
            this.LabCurre.Name = "LabCurre";
            this.LabCurre.Size = new System.Drawing.Size(29, 12);
            this.LabCurre.TabIndex = 14;
            this.LabCurre.Text = "电话";
            this.LabCurre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picViewBox1
            // 
            this.picViewBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picViewBox1.Location = new System.Drawing.Point(0, 98);
            this.picViewBox1.Name = "picViewBox1";
            this.picViewBox1.ReadOnly = true;
            this.picViewBox1.Size = new System.Drawing.Size(729, 503);
            this.picViewBox1.TabIndex = 0;
            // 
            // FrmSimDis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 601);
            this.Controls.Add(this.picViewBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "FrmSimDis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看客户电子档案";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox TxtBranchName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtPhone;
        private System.Windows.Forms.TextBox TxtCusName;
        private System.Windows.Forms.Label LabCustomername;
        private System.Windows.Forms.Label LabCurre;
        private System.Windows.Forms.TextBox TxtOpenDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtCertId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CbxClientType;
        private System.Windows.Forms.TextBox TxtPost;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbx_capital_acc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbxCustRM;
        private PicViewBox picViewBox1;

    }
}
