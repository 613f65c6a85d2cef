/*
 * Builds a working list of customers and lets the user attach images to the selected one and set
 * its completeness flag. Customers arrive through SetParams, manual entry or an Excel sheet; each
 * is looked up through CustBaseInfo, and its result table is cached in cust_data under an
 * increasing ROW_ID that is also stored in the grid's bound ListTable. Selecting a row copies the
 * cached first row into the header fields, then initialises picViewBox1 through CbxClientType's
 * Tag and selection. Images enter through TxtFileName: a browsed file or a TWAIN scan sets its
 * text, and its TextChanged handler converts the file and adds it to the viewer. Switching rows
 * and closing the form both stop on unsaved images and offer to raise the completeness flag first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.ImageManage.InfoType;
using Fenbevel.Services;
using Fenbevel.XLS;
using TwainGui;
using TwainGui.TwainLib;

namespace Fenbevel.ImageManage.CustInfoManage
{
    public partial class FrmCustInfoImport : Form,IMessageFilter
    {
        private IContainer components = null;
        /// <summary>
        /// Next key for cust_data and the ROW_ID column. It only ever increments, so a key is never
        /// reused, even after a row is removed from the list.
        /// </summary>
        private int row_id = 0;
        /// <summary>
        /// ROW_ID of the customer shown in the right panel; -1 until the first row is loaded, which
        /// also turns off the completeness prompt.
        /// </summary>
        private int cur_row_id = -1;
        /// <summary>
        /// Grid index of that customer's row, used to put the selection back when a switch is
        /// cancelled.
        /// </summary>
        private int cur_datagrid_row_id=0;
        /// <summary>
        /// Maps a ROW_ID string such as "3" to the lookup table for that customer; handlers read
        /// only its first row.
        /// </summary>
        private System.Collections.Hashtable cust_data=null;
        /// <summary>
        /// Backing table of the customer grid; BRANCH_CODE plus CAPITAL_ACCOUNT identifies a row
        /// for the duplicate check.
        /// </summary>
        private DataTable ListTable = null;
        /// <summary>
        /// Supplies the per-category converter used before an image is added to the viewer.
        /// </summary>
        private ImageInfoType imgtype = null;
        /// <summary>
        /// Holds the offline flag and performs customer lookups and completeness updates.
        /// </summary>
        private CustBaseInfo cbi = null;
        #region 初始化窗体
        public FrmCustInfoImport()
        {
            InitializeComponent();
            try
            {
                // Only the designer's columns are shown, so ROW_ID stays in the data without
                // getting a grid column.
                this.DgvCustList.AutoGenerateColumns = false;
                cust_data = new System.Collections.Hashtable();
                ListTable = new System.Data.DataTable();
                ListTable.Columns.Add("BRANCH_CODE");
                ListTable.Columns.Add("CUST_NAME");
                ListTable.Columns.Add("CAPITAL_ACCOUNT");
                // Key into cust_data, so a grid row can be tied to its cached lookup result.
                ListTable.Columns.Add("ROW_ID");
                this.DgvCustList.DataSource = ListTable;
                imgtype = new ImageInfoType();
                cbi = new CustBaseInfo();
                // Fills the branch drop-down for manual entry and the customer-type drop-down
                // whose selection drives the image viewer.
                GroupFunc group_server = new GroupFunc();
                DataView _view = group_server.GetBranchCode();
                DataDictoinaryBuilder.Build().DataBind(_view, this.CmxBranchCode);
                DataDictoinaryBuilder.Build().DataBind(ImageInfoType.BusinessCategory, this.CbxClientType);
            }
            catch (Exception se)
            {
                // Any failure while loading these lists disables the whole form rather than
                // leaving it half usable.
                ClientInfo.ShowError(se);
                this.Enabled = false;
            }
        }
        #endregion
        #region 初始化信息
        public void SetParams(string isOffLine,string rootInfoType)
        {
            // Only the exact string "1" means offline; any other value means online, and a null
            // argument throws here.
            cbi.IsOffLine = isOffLine.Equals("1");
            if (cbi.IsOffLine)
            {
                this.Text = "本地批量电子档案录入";
                this.BtnUpload.Text = "保存";
            }
            // The viewer gets the same mode and the root category that limits which image types it
            // offers.
            this.picViewBox1.SetParams(cbi.IsOffLine, rootInfoType);
        }
        public void SetParams(string no_use, string branch_code, string capital_account)
        {
            // The first argument is ignored; the pair is wrapped as one-element arrays for the
            // batch overload.
            SetParams(new string[] { branch_code }, new string[] { capital_account });
        }
        public void SetParams(string[] branch_code, string[] capital_account)
        {
            // branch_code is read at the same index as capital_account, so it needs at least as
            // many entries.
            for (int i = 0; i < capital_account.Length; i++)
            {
                DataTable _tmp_datatable = this.cbi.CustBaseInfoSearch(branch_code[i], capital_account[i],"1");
                if (_tmp_datatable.Rows.Count > 0)
                {
                    // row_id is used as the key and then incremented in the next statement, so the
                    // cache key and the grid's ROW_ID match.
                    cust_data.Add(row_id.ToString(), _tmp_datatable);
                    ListTable.Rows.Add(new object[] { branch_code[i], _tmp_datatable.Rows[0]["client_name"].ToString(), capital_account[i], row_id++ });
                }
                else
                {
                    // Stops at the first unknown account, so accounts before it stay in the list
                    // and the rest are not looked up.
                    throw new Exception("资金帐号:" + capital_account[i] + ",该客户不存在!");
                }
            }
            // Online with a single customer, that customer is loaded at once and the list panel is
            // hidden for good.
            if (!this.cbi.IsOffLine && this.DgvCustList.Rows.Count == 1)
            {
                // Mono gives a list filled after it is shown no current row; the handler reads it.
                this.DgvCustList.CurrentCell = this.DgvCustList.Rows[0].Cells[this.CUST_NAME.Index];
                this.DgvCustList_CellMouseClick(this.DgvCustList, null);
                splitContainer1.SplitterDistance = 0;
                splitContainer1.Panel1Collapsed = true;
            }   
        }
        #endregion
        #region 增加到影像资料做成列表中
        private void TxtCustNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the account box runs the same path as the add button.
            if (e.KeyChar == '\r')
            {
                BtnAddList_Click(this.BtnAddList, null);
            }
        }
        private void BtnAddList_Click(object sender, EventArgs e)
        {
            try
            {
                string[] _array_branch = null;
                string[] _array_capital = null;
                // Tab 0 is manual entry and yields one pair; otherwise the selected Excel file
                // yields one pair per row.
                if (this.TabCon.SelectedIndex == 0)
                {
                    if (CmxBranchCode.SelectedValue==null)
                    {
                        ClientInfo.ShowError("营业部是必选择项！");
                        this.CmxBranchCode.Focus();
                        return;
                    }
                    if (this.TxtCustNo.Text.Trim().Length == 0)
                    {
                        ClientInfo.ShowError("资金帐号是必填项！");
                        this.TxtCustNo.Focus();
                        return;
                    }
                    _array_branch=new string[]{this.CmxBranchCode.SelectedValue.ToString()};
                    // The typed account goes through ShortToLong before lookup and duplicate
                    // check, so the list holds the converted form.
                    _array_capital=new string[]{cbi.ShortToLong(this.TxtCustNo.Text.Trim())};
                    this.TxtCustNo.SelectAll();
                }
                else
                {
                    if (this.TxtfName.Text.Trim().Length == 0)
                    {
                        ClientInfo.ShowInfo("请选择或输入 Excel 文件");
                        this.TxtfName.Focus();
                        return;
                    }
                    if (!File.Exists(this.TxtfName.Text))
                    {
                        ClientInfo.ShowInfo("该 Excel 文件不存在");
                        this.TxtfName.Focus();
                        return;
                    }
                    ImportExcel _tmp_excel = new ImportExcel(this.TxtfName.Text);
                    _tmp_excel.Read();
                    DataTable _tmp_table = _tmp_excel.Table;
                    // Fewer than two columns cannot supply a branch and an account, so the file is
                    // rejected before reading rows.
                    if (_tmp_table.Columns.Count < 2)
                    {
                        ClientInfo.ShowInfo("Excel没有按照格式");
                        this.TxtfName.Focus();
                        return;
                    }
                    // Column 0 is taken as branch and column 1 as account; further columns are
                    // ignored.
                    _array_branch=new string[_tmp_table.Rows.Count];
                    _array_capital=new string[_tmp_table.Rows.Count];
                    for (int i = 0; i < _array_capital.Length; i++)
                    {
                        _array_branch[i] = _tmp_table.Rows[i][0].ToString();
                        _array_capital[i] = _tmp_table.Rows[i][1].ToString();
                    }
                }
                // Each pair is handled on its own: a duplicate, unknown or declined account shows
                // a message and the loop moves on.
                for (int i = 0; i < _array_capital.Length; i++)
                {
                    // Single quotes are doubled for DataTable filter syntax, so an account O'1 is
                    // matched as 'O''1'; a null becomes an empty string.
                    if (ListTable.Select("BRANCH_CODE='" + (_array_branch[i] ?? "").Replace("'", "''") + "' and CAPITAL_ACCOUNT='" + (_array_capital[i] ?? "").Replace("'", "''") + "'").Length > 0)
                    {
                        ClientInfo.ShowInfo("资金帐号:" + _array_capital[i] + "已经在列表中！");
                    }
                    else
                    {
                        DataTable _tmp_datatable = this.cbi.CustBaseInfoSearch(_array_branch[i], _array_capital[i],"1");
                        if (_tmp_datatable.Rows.Count > 0)
                        {
                            cust_data.Add(row_id.ToString(), _tmp_datatable);
                            ListTable.Rows.Add(new object[] { _array_branch[i], _tmp_datatable.Rows[0]["client_name"].ToString(),_array_capital[i], row_id++ });
                        }
                        else if(CustBaseInfo.UnExistsCanUpload)
                        {
                            // When unknown customers are allowed, the user can enter one in
                            // FrmAddCust; its table is cached like a looked-up result.
                            if (MessageBox.Show("资金帐号:" + _array_capital[i] + "的客户不存在,是否要手工添加?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                            {
                                FrmAddCust f = new FrmAddCust();
                                f.SetParams(_array_branch[i], _array_capital[i]);
                                if (f.ShowDialog().Equals(DialogResult.OK))
                                {
                                    _tmp_datatable = f.CustDataTable;
                                    if (_tmp_datatable.Rows.Count > 0)
                                    {
                                        cust_data.Add(row_id.ToString(), _tmp_datatable);
                                        ListTable.Rows.Add(new object[] { _array_branch[i], _tmp_datatable.Rows[0]["client_name"].ToString(), _array_capital[i], row_id++ });
                                    }
                                }
                            }
                        }
                        else
                            ClientInfo.ShowInfo("资金帐号:" + _array_capital[i] + ",该客户不存在!");
                    }
                }
                // With exactly one customer in the list it is loaded right away, so no click is
                // needed.
                if (this.DgvCustList.Rows.Count == 1 && this.DgvCustList.CurrentRow != null)
                {
                    DgvCustList_CellMouseClick(this.DgvCustList, null);
                }
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }
        }
        private void BtnDelList_Click(object sender, EventArgs e)
        {
            if (this.DgvCustList.CurrentRow != null)
            {
                // Removes the bound row from ListTable, which also removes it from the grid.
                this.ListTable.Rows.Remove(((DataRowView)this.DgvCustList.CurrentRow.DataBoundItem).Row);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.Ofd.ShowDialog() == DialogResult.OK)
            {
                this.TxtfName.Text = this.Ofd.FileName;
            }
        }
        #endregion
        #region 选择一行
        private void DgvCustList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Direct calls pass null event args; only the grid's current row is used.
                if (this.DgvCustList.CurrentRow == null) return;
                // Yes uploads and then stays on the previous row; Cancel stays there too; only No
                // drops the images and continues the switch.
                if (this.picViewBox1.HasUnUpload)
                {
                    DialogResult dr = MessageBox.Show("有图片未保存，是否要保存？", "询问", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr.Equals(DialogResult.Yes))
                    {
                        BtnUpload_Click(this.BtnUpload, null);
                    }
                    // Restores the previous selection, so after saving the user must click the new
                    // row again.
                    if (!dr.Equals(DialogResult.No))
                    {
                        DgvCustList.CurrentCell = DgvCustList.Rows[cur_datagrid_row_id].Cells[this.DgvCustList.CurrentCell.ColumnIndex];
                        DgvCustList.Rows[cur_datagrid_row_id].Selected = true;
                        return;
                    }
                }
                // When the prompt is on, a customer is loaded and the viewer reports no incomplete
                // node while the cached flag is still "0", the user is offered to mark the
                // customer complete before leaving.
                if (CustBaseInfo.IsFullTip && cur_row_id >= 0 && this.picViewBox1.GetUnFullNode() == null)
                {
                    if (((DataTable)this.cust_data[cur_row_id.ToString()]).Rows[0]["full_info_flag"].ToString().Equals("0"))
                    {
                        DialogResult dr = MessageBox.Show("该客户资料已完整，是否修改完整性标志？", "询问", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr.Equals(DialogResult.Yes))
                        {
                            this.RadBtn1.Checked = true;
                            this.BtnFull_Click(this.BtnFull, null);
                        }
                        if (dr.Equals(DialogResult.Cancel))
                        {
                            DgvCustList.CurrentCell = DgvCustList.Rows[cur_datagrid_row_id].Cells[this.DgvCustList.CurrentCell.ColumnIndex];
                            DgvCustList.Rows[cur_datagrid_row_id].Selected = true;
                            return;
                        }                        
                    }
                }
                DataRowView drv = (DataRowView)this.DgvCustList.CurrentRow.DataBoundItem;
                // Clicking the row already loaded does nothing, so the viewer is not rebuilt.
                if (this.cur_row_id == int.Parse(drv["ROW_ID"].ToString())) return;
                this.cur_row_id = int.Parse(drv["ROW_ID"].ToString());
                // Recorded only after both prompts let the switch go through, so a cancel returns
                // to the last loaded row.
                cur_datagrid_row_id = DgvCustList.CurrentRow.Index;
                DataTable _tmp_data = (DataTable)this.cust_data[this.cur_row_id.ToString()];
                string branch_code = _tmp_data.Rows[0]["branch_code"].ToString();
                string capital_account = _tmp_data.Rows[0]["capital_account"].ToString();
                string client_type = _tmp_data.Rows[0]["client_type"].ToString();
                this.TbxCapitalAcc.Text = capital_account;
                this.TxtBranchName.Text = _tmp_data.Rows[0]["branch_abbrev"].ToString();
                this.TbxClientName.Text = _tmp_data.Rows[0]["client_name"].ToString();
                this.RadBtn1.Checked = _tmp_data.Rows[0]["full_info_flag"].ToString().Equals("1");
                this.RadBtn2.Checked = !this.RadBtn1.Checked;
                this.tbxCustRM.Text = _tmp_data.Rows[0]["remark"].ToString();
                this.BtnFull.Enabled = true;
                this.BtnView.Enabled = true;
                this.BtnScan.Enabled = true;
                this.BtnUpload.Enabled = true;
                // An empty or non-numeric value leaves last_check_pic at 0.
                long last_check_pic = 0;
                long.TryParse(_tmp_data.Rows[0]["last_check_pic"].ToString(), out last_check_pic);
                // Stored as a long because the type handler unboxes it with a long cast; a boxed
                // int would throw there.
                this.CbxClientType.Tag = new object[] { branch_code, capital_account, last_check_pic };
                // Clearing first means setting the value raises SelectedIndexChanged even when the
                // new customer has the same type, so the viewer is set up again; a type not in the
                // list leaves the index at -1 and the viewer untouched.
                CbxClientType.SelectedIndex = -1;
                CbxClientType.SelectedValue = client_type;
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }
        }
        #endregion
        #region 选择客户类型
        private void CbxClientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores the -1 step from row loading and any change before a customer has been
                // loaded.
                if (this.CbxClientType.Tag != null && this.CbxClientType.SelectedIndex >= 0)
                {
                    object[] _obj_array = (object[])this.CbxClientType.Tag;
                    string branch_code = (string)_obj_array[0];
                    string capital_account=(string)_obj_array[1];
                    long last_check_pic = (long)_obj_array[2];
                    string client_type = CbxClientType.SelectedValue.ToString();
                    this.picViewBox1.Init(branch_code, capital_account,client_type, last_check_pic);
                }
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }
        }
        #endregion
        #region 浏览文件
        private void BtnView_Click(object sender, EventArgs e)
        {
            try
            {
                // The viewer's selected category must accept uploads before a file is chosen.
                if (!this.picViewBox1.CanUp)
                {
                    ClientInfo.ShowInfo("请选择一个可以上传图片的类别!");
                    return;
                }
                if (this.openFileDialog1.ShowDialog().Equals(DialogResult.OK))
                {
                    if (!File.Exists(this.openFileDialog1.FileName))
                    {
                        ClientInfo.ShowError("文件不存在！");
                        return;
                    }
                    // SYS_MAXSIZE is in KB, so a value of 500 allows at most 512000 bytes.
                    if (new FileInfo(this.openFileDialog1.FileName).Length > ImageInfoTypeItem.SYS_MAXSIZE*1024)
                    {
                        ClientInfo.ShowError("文件大小超过系统设定的最大限制值" + ImageInfoTypeItem.SYS_MAXSIZE + "KB！");
                        return;
                    }
                    // Setting the text runs TxtFileName_TextChanged, which adds the picture;
                    // choosing the same path again raises no change, so other handlers clear this
                    // box.
                    this.TxtFileName.Text = this.openFileDialog1.FileName;

                }
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }
        }
        #endregion
        #region 添加图片到页面
        private void TxtFileName_TextChanged(object sender, EventArgs e)
        {
            // An empty text comes from the clearing steps and adds nothing.
            if (this.TxtFileName.Text.Trim().Length > 0)
            {
                try
                {
                    // The file is converted by the converter of the viewer's selected category,
                    // and the returned string is what the viewer adds.
                    ImageInfoTypeItem _itype = this.imgtype.GetImageInfoTypeItem(this.picViewBox1.SelectedInfoType);
                    string img = _itype.ConvertPicture(this.TxtFileName.Text);
                    this.picViewBox1.AddPic(img);
                }
                catch (Exception _e)
                {
                    ClientInfo.ShowError(_e);
                }
            }
        }
        private void picViewBox1_InfoTypeChanged(string info_type)
        {
            // Cleared so a file picked for one category is not carried into the next.
            this.TxtFileName.Text = "";
        }
        private void picViewBox1_ImageCountChanged(bool isAdd)
        {
            try
            {
                // A removal clears the box, so the same file can be picked and added again.
                if (!isAdd) this.TxtFileName.Text = "";
                // Any added or removed image marks the customer incomplete on screen and in the
                // cache; the server is updated only by BtnFull_Click.
                this.RadBtn2.Checked = true;
                DataTable _tmp_data = (DataTable)this.cust_data[this.cur_row_id.ToString()];
                _tmp_data.Rows[0]["full_info_flag"] = "0";
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }

        }


        private void picViewBox1_ImageZoomChanged(bool isZoom)
        {
            try
            {
                // A list panel already shrunk to zero width by the single-customer case is not
                // reopened when zoom ends.
                if (this.splitContainer1.SplitterDistance > 1)
                    this.splitContainer1.Panel1Collapsed = isZoom;
                this.groupBox1.Visible = !isZoom;
                this.groupBox5.Visible = !isZoom;
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }
        }
        #endregion
        #region 扫描或照相添加图片到界面
        private void InitTW()
        {
            if (tw == null)
            {
                // Below 15 bits of colour no session is made and tw stays null, which callers
                // check.
                if (Twain.ScreenBitDepth < 15)
                {
                    ClientInfo.ShowError("您的显示分辨率太低了!");
                    return;
                }
                // Created once per form and tied to this window's handle; later scans reuse it.
                tw = new Twain();
                tw.Init(this.Handle);
            }
        }
        private Twain tw;
        private bool msgfilter;
        private void BtnScan_Click(object sender, EventArgs e)
        {
            if (!this.picViewBox1.CanUp)
            {
                ClientInfo.ShowInfo("请选择一个可以上传图片的类别!");
                return;
            }
            InitTW();
            // No scanner session (the display's colour is too low): nothing to scan with.
            if (tw == null) return;
            // The filter goes in before Acquire so the source's window messages reach
            // PreFilterMessage; the flag keeps it from being added twice.
            if (!msgfilter)
            {
                msgfilter = true;
                Application.AddMessageFilter(this);
            }
            // Cleared so a scanned image written to this box raises TextChanged even if the path
            // matches the last one.
            TxtFileName.Text = "";
            // A failed start removes the filter at once, since no close or transfer message will
            // arrive to do it.
            if (!tw.Acquire())
            {
                EndingScan();
                ClientInfo.ShowError("外部设备不正确或操作被取消!");
            }
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            TwainCommand cmd = tw.PassMessage(ref m);
            // Messages that are not scanner commands pass on to the form; all others are consumed
            // by returning true.
            if (cmd == TwainCommand.Not)
                return false;

            switch (cmd)
            {
                // Both close messages end the session the same way: filter removed, then source
                // closed.
                case TwainCommand.CloseRequest:
                    {
                        EndingScan();
                        tw.CloseSrc();
                        break;
                    }
                case TwainCommand.CloseOk:
                    {
                        EndingScan();
                        tw.CloseSrc();
                        break;
                    }
                case TwainCommand.DeviceEvent:
                    {
                        break;
                    }
                case TwainCommand.TransferReady:
                    {
                        // The images are fetched before the filter is removed and the source
                        // closed, and only then shown.
                        ArrayList pics = tw.TransferPictures();
                        EndingScan();
                        tw.CloseSrc();
                        // One PicForm per image handle, numbered from 1, each handed TxtFileName
                        // as its output control and opened under this form's MDI parent.
                        for (int i = 0; i < pics.Count; i++)
                        {
                            PicForm pf = new PicForm((IntPtr)pics[i]);
                            pf.OutPutControl=TxtFileName;
                            pf.MdiParent = this.MdiParent;
                            pf.Text = "图片" + (i + 1);
                            pf.Show();
                        }
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// 结束扫描过程
        /// </summary>
        void EndingScan()
        {
            // Safe to call more than once; only the first call after a scan starts removes the
            // filter.
            if (msgfilter)
            {
                Application.RemoveMessageFilter(this);
                msgfilter = false;
                // Brings this form back to the front once scanner input has ended.
                Activate();
            }
        }

        private void MenuItemEquipment_Click(object sender, EventArgs e)
        {
            try
            {
                InitTW();
                // Opens device selection, provided InitTW could create a session.
                if (tw != null) tw.Select();
            }
            catch (Exception se)
            {
                ClientInfo.ShowError(se);
            }

        }
        #endregion        
        #region 上传资料
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                this.picViewBox1.Upload();
                // Cleared after upload so the next pick of any file, even the same one, raises
                // TextChanged.
                this.TxtFileName.Text = "";
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }

        }
        #endregion
        #region 资料完整
        private void BtnFull_Click(object sender, EventArgs e)
        {
            try
            {
                bool isok = true;
                // Setting complete needs the viewer to report full and nothing left to upload;
                // when the viewer is not full, nothing is saved and no message is shown here.
                // Setting incomplete is always saved.
                if (this.RadBtn1.Checked)
                {
                    if (this.picViewBox1.IsFull)
                    {
                        if (this.picViewBox1.HasUnUpload)
                        {
                            isok = false;
                            // The message uses the upload button's caption, which reads "保存" in
                            // offline mode.
                            ClientInfo.ShowInfo("有图片未"+this.BtnUpload.Text+"，请先点击"+this.BtnUpload.Text+"按钮！");
                        }
                    }
                    else isok = false;
                }
                if (isok)
                {
                    string full_flag = this.RadBtn1.Checked ? "1" : "0";
                    DataTable dt = (DataTable)this.cust_data[this.cur_row_id.ToString()];
                    // Sends the flag together with the remark box, then updates the cache so the
                    // switch and close prompts see the new value.
                    this.cbi.ModifyFullInfo(dt.Rows[0]["branch_code"].ToString(), dt.Rows[0]["capital_account"].ToString(), full_flag, tbxCustRM.Text);
                    dt.Rows[0]["full_info_flag"] = full_flag;
                    ClientInfo.ShowInfo("修改客户完整性标志成功！");
                }
            }
            catch (Exception ecp)
            {
                ClientInfo.ShowError(ecp);
            }

        }
        #endregion

        private void FrmCustInfoImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Same choices as when switching rows, except Yes and Cancel both keep the form
                // open, so after saving the user must close again.
                if (this.picViewBox1.HasUnUpload)
                {
                    DialogResult dr = MessageBox.Show("有图片未保存，是否要保存？", "询问", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr.Equals(DialogResult.Yes))
                    {
                        BtnUpload_Click(this.BtnUpload, null);
                    }
                    if (!dr.Equals(DialogResult.No))
                    {
                        e.Cancel = true;
                    }
                    // After the image prompt the completeness prompt is skipped for this close
                    // attempt.
                    return;
                }
                // Offers the completeness flag before closing as on a row switch; Cancel keeps the
                // form open and No closes without changing the flag.
                if (CustBaseInfo.IsFullTip && cur_row_id >= 0 && this.picViewBox1.GetUnFullNode() == null)
                {
                    DataTable _tmp_data = (DataTable)this.cust_data[this.cur_row_id.ToString()];

                    if (_tmp_data.Rows[0]["full_info_flag"].ToString().Equals("0"))
                    {
                        DialogResult dr = MessageBox.Show("该客户资料已完整，是否修改完整性标志？", "询问", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr.Equals(DialogResult.Yes))
                        {
                            this.RadBtn1.Checked = true;
                            this.BtnFull_Click(this.BtnFull, null);
                        }
                        if (dr.Equals(DialogResult.Cancel))
                        {
                            e.Cancel = true;
                        }
                    }
                }
            
            }
            catch (Exception _e)
            {
                ClientInfo.ShowError(_e);
            }
           
        }
    }
}
