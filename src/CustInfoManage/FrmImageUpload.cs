/*
 * Uploads locally cached customer images and full-info records found under a cache root, with one
 * grid row per account directory. The constructor walks the root two levels deep (branch, then
 * account) and records each account's file paths in fileList and fullInfoList under the row's
 * ROW_ID. It also totals the items for the progress bar. btnUpload_Click starts the
 * BackgroundWorker within the allowed time windows, or cancels it if it is already running. DoWork
 * sends each file through CustBaseInfo, deletes it locally and reports one step per item, and
 * ProgressChanged updates the bound row and the counters on the UI thread.
 */
namespace Fenbevel.ImageManage.CustInfoManage
{
    using Fenbevel.Client;
    using Fenbevel.ImageManage.InfoType;
    using Fenbevel.Services;
    using Fenbevel.Data;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class FrmImageUpload : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Grid source with one row per account that has pending files; ROW_ID has no grid column
        /// and is the key into fileList and fullInfoList.
        /// </summary>
        private DataTable dtList = null;
        private string filepath = "";
        /// <summary>
        /// Maps a ROW_ID string to the string[] of cached image metadata files found anywhere under
        /// that account directory.
        /// </summary>
        private Hashtable fileList = null;
        /// <summary>
        /// Maps a ROW_ID string to the string[] of full-info files found directly in that account
        /// directory.
        /// </summary>
        private Hashtable fullInfoList = null;
        private BackgroundWorker backgroundWorkerUpload;
        private DataGridViewTextBoxColumn BRANCH_CODE;
        private Button btnUpload;
        private DataGridViewTextBoxColumn CAPITAL_ACCOUNT;
        private DataGridViewTextBoxColumn CUST_NAME;
        private DataGridView DgvCustList;
        private DataGridViewTextBoxColumn IMAGECOUNT;
        private Label label1;
        private ToolStripStatusLabel labTotal;
        private ToolStripStatusLabel labUnload;
        private ToolStripStatusLabel labUpload;
        private Panel panel1;
        private ProgressBar progressBar1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private DataGridViewTextBoxColumn UPCOUNT;
        CustBaseInfo cbi = null;

        public FrmImageUpload()
        {
            this.InitializeComponent();
            try
            {
                this.cbi = new CustBaseInfo();
                this.dtList = new DataTable();
                this.fileList = new Hashtable();
                this.fullInfoList = new Hashtable();
                this.dtList.Columns.Add("BRANCH_CODE");
                this.dtList.Columns.Add("CUST_NAME");
                this.dtList.Columns.Add("CAPITAL_ACCOUNT");
                this.dtList.Columns.Add("IMAGECOUNT", typeof(int));
                this.dtList.Columns.Add("UPCOUNT", typeof(int));
                this.dtList.Columns.Add("ROW_ID", typeof(int));
                // With auto-generation off, only the five designer columns are shown, so ROW_ID
                // stays hidden.
                this.DgvCustList.AutoGenerateColumns = false;
                this.DgvCustList.DataSource = this.dtList;
                int total = 0;
                int rowId = 0;
                CacheDirPath path = new CacheDirPath();
                this.filepath = path.GetDirPathAndLogin();
                // If the cache root is missing, total stays 0 and the grid stays empty, so an
                // upload attempt only reports that there is nothing to send.
                if (Directory.Exists(this.filepath))
                {
                    foreach (string branchDir in Directory.GetDirectories(this.filepath))
                    {
                        foreach (string accountDir in Directory.GetDirectories(branchDir))
                        {
                            string[] files = Directory.GetFiles(accountDir, "*" + DataCache.GetExt(DataCachePolic.ModifyLocalCacheType), SearchOption.AllDirectories);
                            string[] fullInfoFiles = Directory.GetFiles(accountDir, CustBaseInfo.ModifyFullInfo_Filename, SearchOption.TopDirectoryOnly);
                            // Accounts with neither kind of file get no row and no hashtable
                            // entry.
                            if ((files.Length > 0) || (fullInfoFiles.Length > 0))
                            {
                                rowId++;
                                // Codes are cut from the paths: with filepath C:\cache\, branchDir
                                // C:\cache\0101 and accountDir C:\cache\0101\12345 give 0101 and
                                // 12345. CUST_NAME is left empty and UPCOUNT starts at 0.
                                this.dtList.Rows.Add(new object[] { branchDir.Substring(this.filepath.Length), "", accountDir.Substring(branchDir.Length + 1), files.Length + fullInfoFiles.Length, 0, rowId });
                                total += files.Length + fullInfoFiles.Length;
                                this.fileList.Add(rowId.ToString(), files);
                                this.fullInfoList.Add(rowId.ToString(), fullInfoFiles);
                            }
                        }
                    }
                }
                // DoWork reports one step per image and per full-info file, so the bar's Value
                // reaches total once every item is processed.
                this.progressBar1.Maximum = total;
                this.labTotal.Text = total.ToString();
                this.labUnload.Text = total.ToString();
            }
            catch (Exception exception)
            {
                // Any setup failure leaves the form visible but disabled, and the error is shown.
                base.Enabled = false;
                ClientInfo.ShowError(exception);
            }
        }

        /// <summary>
        /// Returns true when uploading is allowed now. An empty setting means no limit; otherwise
        /// the setting is a comma-separated list of start~end windows, and the current time falling
        /// in any one window is enough.
        /// </summary>
        private bool CanUploadCacheFile(string timset)
        {
            if (timset.Length == 0)
            {
                return true;
            }
            try
            {
                string now = DateTime.Now.ToString("HH:mm");
                // Example: with "08:00~12:00", the time 09:15 passes because "09:15" sorts after
                // "08:00" and before "12:00", while 12:30 fails.
                foreach (string window in timset.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] bounds = window.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                    // Times are compared as "HH:mm" strings with both bounds excluded, e.g.
                    // "12:00~13:30,20:00~23:59". A window that crosses midnight, such as
                    // "22:00~06:00", never matches.
                    if ((now.CompareTo(bounds[0]) > 0) && (now.CompareTo(bounds[1]) < 0))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                // Any exception while reading the setting allows the upload, for example a window
                // without '~', where bounds[1] is out of range.
                return true;
            }
            return false;
        }

        /// <summary>
        /// The one button both starts and cancels. While the worker runs, a click only requests
        /// cancellation and resets the caption here, because RunWorkerCompleted leaves the caption
        /// alone for a cancelled run.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorkerUpload.IsBusy)
            {
                this.backgroundWorkerUpload.CancelAsync();
                this.btnUpload.Text = "开始上传";
            }
            else if (this.dtList.Rows.Count == 0)
            {
                ClientInfo.ShowInfo("没有文件可以上传!");
            }
            else if (!this.CanUploadCacheFile(CustBaseInfo.UploadCacheFileTime))
            {
                ClientInfo.ShowInfo("此时不能上传，请在" + CustBaseInfo.UploadCacheFileTime + "上传!");
            }
            else
            {
                this.backgroundWorkerUpload.RunWorkerAsync();
                this.btnUpload.Text = "结束上传";
            }
        }

        /// <summary>
        /// Runs on the worker thread. Rows are processed in order, each row's images before its
        /// full-info files, and CancellationPending is checked before every item. processed counts
        /// items across all rows and is passed as the progress value, not as a percentage, so
        /// ProgressChanged can assign it to progressBar1.Value directly.
        /// </summary>
        private void backgroundWorkerUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                try
                {
                    int processed = 0;
                    for (int j = 0; j < this.dtList.Rows.Count; j++)
                    {
                        if (this.backgroundWorkerUpload.CancellationPending)
                        {
                            break;
                        }
                        DataRow row = this.dtList.Rows[j];
                        string[] imageFiles = (string[]) this.fileList[row["ROW_ID"].ToString()];
                        for (int i = 0; i < imageFiles.Length; i++)
                        {
                            if (this.backgroundWorkerUpload.CancellationPending)
                            {
                                break;
                            }

                            if (File.Exists(imageFiles[i]))
                            {
                                // The metadata file's first record builds the EleArchives. The
                                // image itself is the sibling file whose name drops the cache
                                // extension and adds FileExt.
                                DataSet dset = DataSetType.ReadBinaryFile(imageFiles[i]);
                                EleArchives archives = new EleArchives(dset.Tables[0].Rows[0], new byte[0]);
                                string path = imageFiles[i].Substring(0, imageFiles[i].Length - DataCache.GetExt(DataCachePolic.ModifyLocalCacheType).Length) + archives.FileExt;
                                byte[] buffer = File.ReadAllBytes(path);
                                // When EncryptCacheFile is set the bytes are unzipped; if
                                // unzipping throws, the bytes are sent exactly as read.
                                if (CustBaseInfo.EncryptCacheFile)
                                {
                                    try
                                    {
                                        buffer = CompressZip.Unzip(buffer);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // The cached pair is deleted only once the server has it.
                                this.cbi.CustPlusInfoAdd(row["BRANCH_CODE"].ToString(), row["CAPITAL_ACCOUNT"].ToString(), archives.InfoType, archives.ImageRemark, archives.PicinfoKey, buffer, archives.FileExt, archives.ImageSize.ToString());
                                File.Delete(imageFiles[i]);
                                File.Delete(path);
                            }
                            // Reported whether or not the file was still there, to stay in step
                            // with the running count; the row's count is raised on the UI thread.
                            this.backgroundWorkerUpload.ReportProgress(++processed, row);
                        }

                        string[] fullInfoFiles = (string[])this.fullInfoList[row["ROW_ID"].ToString()];
                        for (int i = 0; i < fullInfoFiles.Length; i++)
                        {
                            if (this.backgroundWorkerUpload.CancellationPending)
                            {
                                break;
                            }
                            if (File.Exists(fullInfoFiles[i]))
                            {
                                // Only the first row of the file's first table is used, for its
                                // FULL_INFO_FLAG and REMARK columns.
                                DataRow fullInfo = DataSetType.ReadCodeFile(fullInfoFiles[i]).Tables[0].Rows[0];
                                this.cbi.ModifyFullInfo(row["BRANCH_CODE"].ToString(), row["CAPITAL_ACCOUNT"].ToString(), fullInfo["FULL_INFO_FLAG"].ToString(), fullInfo["REMARK"].ToString());
                                File.Delete(fullInfoFiles[i]);
                            }
                            this.backgroundWorkerUpload.ReportProgress(++processed, row);
                        }
                        // The account directory is removed recursively only after an uncancelled
                        // pass over the row. A failed delete is ignored so that the next row still
                        // runs.
                        if (!this.backgroundWorkerUpload.CancellationPending)
                        {
                            try
                            {
                                Directory.Delete(this.filepath + @"\" + row["BRANCH_CODE"].ToString() + @"\" + row["CAPITAL_ACCOUNT"].ToString(), true);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // An exception raised after cancellation is requested is dropped. Otherwise it
                    // is rethrown, which stops the remaining rows and reaches RunWorkerCompleted
                    // as e.Error.
                    if (!this.backgroundWorkerUpload.CancellationPending)
                    {
                        throw exception;
                    }
                }
            }
            finally
            {
                // e.Cancel is set whenever cancellation is pending, even after a dropped
                // exception, so RunWorkerCompleted sees Cancelled and skips its messages.
                if (this.backgroundWorkerUpload.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }

        private void backgroundWorkerUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The grid is bound to dtList, so the row it shows is changed here, not on the worker.
            DataRow row = (DataRow)e.UserState;
            // Example: with a total of 10, after the third item Value is 3, labUnload shows 7 and
            // labUpload shows 3. UPCOUNT grows by one for each item of its row.
            row["UPCOUNT"] = int.Parse(row["UPCOUNT"].ToString()) + 1;
            this.progressBar1.Value = e.ProgressPercentage;
            this.labUnload.Text = (this.progressBar1.Maximum - this.progressBar1.Value).ToString();
            this.labUpload.Text = this.progressBar1.Value.ToString();
        }

        /// <summary>
        /// The bar is reset in every case. On error the rows and file lists are kept, so a later
        /// run retries them and File.Exists skips files already deleted. On success the rows are
        /// cleared, so the next click reports nothing to upload.
        /// </summary>
        private void backgroundWorkerUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressBar1.Value = 0;
            if (!e.Cancelled)
            {
                if (e.Error != null)
                {
                    ClientInfo.ShowError(e.Error.Message);
                    this.btnUpload.Text = "开始上传";
                }
                else
                {
                    ClientInfo.ShowInfo("上传完成!");
                    this.btnUpload.Text = "开始上传";
                    this.dtList.Rows.Clear();
                }
            }
        }

        private void DgvCustList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Uses the grid's current row, not e.RowIndex; if there is none, the exception is
                // caught and shown.
                DataRowView currentRow = (DataRowView)this.DgvCustList.CurrentRow.DataBoundItem;
                string[] branch_codes = new string[] { currentRow["BRANCH_CODE"].ToString() };
                string[] capital_accounts = new string[] { currentRow["CAPITAL_ACCOUNT"].ToString() };
                FrmCustInfoImport frm = new FrmCustInfoImport();
                // The import form is shown, as an MDI child of this form's parent, only if it is
                // still enabled after construction.
                if (frm.Enabled)
                {
                    frm.SetParams("1", ImageInfoType.RootInfoType);
                    frm.SetParams(branch_codes, capital_accounts);
                    frm.MdiParent = base.MdiParent;
                    frm.Show();
                }
            }
            catch (Exception exception)
            {
                ClientInfo.ShowError(exception);
            }
        }

        /// <summary>
        /// Cancellation is only requested; closing does not wait for the worker, which stops at its
        /// next CancellationPending check.
        /// </summary>
        private void FrmImageUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.backgroundWorkerUpload.IsBusy)
            {
                this.backgroundWorkerUpload.CancelAsync();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The worker is created with progress reporting and cancellation support, which
        /// ReportProgress and CancelAsync need.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.labTotal = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.labUnload = new ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new ToolStripStatusLabel();
            this.labUpload = new ToolStripStatusLabel();
            this.panel1 = new Panel();
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.btnUpload = new Button();
            this.DgvCustList = new DataGridView();
            this.BRANCH_CODE = new DataGridViewTextBoxColumn();
            this.CUST_NAME = new DataGridViewTextBoxColumn();
            this.CAPITAL_ACCOUNT = new DataGridViewTextBoxColumn();
            this.IMAGECOUNT = new DataGridViewTextBoxColumn();
            this.UPCOUNT = new DataGridViewTextBoxColumn();
            this.backgroundWorkerUpload = new BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.DgvCustList).BeginInit();
            base.SuspendLayout();
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.labTotal, this.toolStripStatusLabel3, this.labUnload, this.toolStripStatusLabel5, this.labUpload });
            this.statusStrip1.Location = new System.Drawing.Point(0, 251);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(425, 22);
            this.statusStrip1.TabIndex = 61;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(59, 17);
            this.toolStripStatusLabel1.Text = "累计总数:";
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new Size(13, 17);
            this.labTotal.Text = "0";
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(86, 17);
            this.toolStripStatusLabel3.Text = " 累计待上传数:";
            this.labUnload.Name = "labUnload";
            this.labUnload.Size = new Size(13, 17);
            this.labUnload.Text = "0";
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new Size(86, 17);
            this.toolStripStatusLabel5.Text = " 累计已上传数:";
            this.labUpload.Name = "labUpload";
            this.labUpload.Size = new Size(13, 17);
            this.labUpload.Text = "0";
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnUpload);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 225);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(425, 26);
            this.panel1.TabIndex = 1;
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(345, 26);
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 3;
            this.label1.Dock = DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(345, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(5, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = " ";
            this.btnUpload.Dock = DockStyle.Right;
            this.btnUpload.Location = new System.Drawing.Point(350, 0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(75, 26);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "开始上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.DgvCustList.AllowUserToAddRows = false;
            this.DgvCustList.AllowUserToDeleteRows = false;
            this.DgvCustList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.DgvCustList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvCustList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgvCustList.BackgroundColor = SystemColors.Window;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.DgvCustList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgvCustList.ColumnHeadersHeight = 21;
            this.DgvCustList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvCustList.Columns.AddRange(new DataGridViewColumn[] { this.BRANCH_CODE, this.CUST_NAME, this.CAPITAL_ACCOUNT, this.IMAGECOUNT, this.UPCOUNT });
            this.DgvCustList.Dock = DockStyle.Fill;
            this.DgvCustList.Location = new System.Drawing.Point(0, 0);
            this.DgvCustList.MultiSelect = false;
            this.DgvCustList.Name = "DgvCustList";
            this.DgvCustList.ReadOnly = true;
            this.DgvCustList.RowHeadersWidth = 21;
            this.DgvCustList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvCustList.RowTemplate.Height = 21;
            this.DgvCustList.Size = new Size(425, 225);
            this.DgvCustList.TabIndex = 0;
            this.DgvCustList.CellDoubleClick += new DataGridViewCellEventHandler(this.DgvCustList_CellDoubleClick);
            this.BRANCH_CODE.DataPropertyName = "BRANCH_CODE";
            this.BRANCH_CODE.HeaderText = "营业部代码";
            this.BRANCH_CODE.Name = "BRANCH_CODE";
            this.BRANCH_CODE.ReadOnly = true;
            this.BRANCH_CODE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BRANCH_CODE.Width = 71;
            this.CUST_NAME.DataPropertyName = "CUST_NAME";
            this.CUST_NAME.HeaderText = "姓名";
            this.CUST_NAME.Name = "CUST_NAME";
            this.CUST_NAME.ReadOnly = true;
            this.CUST_NAME.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CUST_NAME.Visible = false;
            this.CUST_NAME.Width = 35;
            this.CAPITAL_ACCOUNT.DataPropertyName = "CAPITAL_ACCOUNT";
            this.CAPITAL_ACCOUNT.HeaderText = "资金帐号";
            this.CAPITAL_ACCOUNT.Name = "CAPITAL_ACCOUNT";
            this.CAPITAL_ACCOUNT.ReadOnly = true;
            this.CAPITAL_ACCOUNT.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CAPITAL_ACCOUNT.Width = 59;
            this.IMAGECOUNT.DataPropertyName = "IMAGECOUNT";
            this.IMAGECOUNT.HeaderText = "待上传总数";
            this.IMAGECOUNT.Name = "IMAGECOUNT";
            this.IMAGECOUNT.ReadOnly = true;
            this.IMAGECOUNT.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.IMAGECOUNT.Width = 71;
            this.UPCOUNT.DataPropertyName = "UPCOUNT";
            this.UPCOUNT.HeaderText = "已上传数";
            this.UPCOUNT.Name = "UPCOUNT";
            this.UPCOUNT.ReadOnly = true;
            this.UPCOUNT.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.UPCOUNT.Width = 59;
            this.backgroundWorkerUpload.WorkerReportsProgress = true;
            this.backgroundWorkerUpload.WorkerSupportsCancellation = true;
            this.backgroundWorkerUpload.DoWork += new DoWorkEventHandler(this.backgroundWorkerUpload_DoWork);
            this.backgroundWorkerUpload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerUpload_RunWorkerCompleted);
            this.backgroundWorkerUpload.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorkerUpload_ProgressChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(425, 273);
            base.Controls.Add(this.DgvCustList);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmImageUpload";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "本地电子档案上传";
            base.FormClosing += new FormClosingEventHandler(this.FrmImageUpload_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.DgvCustList).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
