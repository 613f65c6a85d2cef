/*
 * Tests the offline cache. Images are entered through FrmBatImportQuery and FrmCustInfoImport into
 * a local folder tree instead of the server. FrmImageUpload later sends them and empties the tree,
 * and CustBaseInfo's offline methods read the cache back. Each test using the cache calls
 * FreshCache first, which points the settings folder at a new temp root through XDG_CONFIG_HOME
 * and clears CacheDirPath's static value, and calls Restore in finally. Parameters 1011 and 1012
 * live in the SysParam table of the service's db DataSet and are changed in place by SetParam.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.Data;
using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.Services;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>
    /// Offline batch entry into the local cache, the cache folder setting, and the upload of
    /// the cache, run from the main window through the product's own forms.
    /// </summary>
    public class OfflineTests
    {
        /// <summary>
        /// The branch code used in every cache path and server lookup.
        /// </summary>
        private static readonly string Branch = "0103";
        /// <summary>
        /// The two accounts of the batch test; the query grid must hold exactly these two rows for
        /// the branch.
        /// </summary>
        private static readonly string[] Accounts = { "00039001", "00039002" };

        /// <summary>
        /// The current test's temp root, deleted by Restore.
        /// </summary>
        private static string root = null;
        /// <summary>
        /// XDG_CONFIG_HOME as it was before FreshCache, put back by Restore. Setting it back to
        /// null removes the variable.
        /// </summary>
        private static string xdgConfigHome = null;

        /// <summary>
        /// A fresh settings folder (UserAppDataPath follows XDG_CONFIG_HOME under Mono) and a fresh
        /// cache folder; the settings CacheDirPath has read are forgotten.
        /// </summary>
        private static string FreshCache()
        {
            Ui.Messages.Clear(); // Ui starts the server stand-in from its seed: before it is first used
            // A GUID in the name keeps runs from sharing a folder.
            root = Path.Combine(Path.GetTempPath(), "im-offline-" + Guid.NewGuid().ToString("N"));
            xdgConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            // Must follow the variable change, otherwise CacheDirPath would keep the folder it
            // read from the earlier settings path.
            ForgetCacheSetting();
            // Proves that UserAppDataPath now resolves under the new root, so the settings file is
            // written there.
            Assert.StartsWith(root, ClientInfo.UserAppDataPath);
            // Only a path is returned; nothing creates the folder here.
            return Path.Combine(root, "cache");
        }

        private static void ForgetCacheSetting()
        {
            // Nulls the private static field data, so the next CacheDirPath reads its setting from
            // the settings file again.
            typeof(CacheDirPath).GetField("data", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>Puts back the settings folder and parameters as they were.</summary>
        private static void Restore()
        {
            // 1011 goes back to "1", zipped storage. 1012 goes back to empty, which
            // CanUploadCacheFile accepts at any time.
            SetParam(1011, "1");
            SetParam(1012, "");
            ForgetCacheSetting();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdgConfigHome);
            // An IOException from a folder still in use is ignored, so cleanup does not replace
            // the test's own outcome.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        private static void SetParam(int id, string value)
        {
            DataTable t = Ui.Field<DataSet>(BaseService.service, "db").Tables["SysParam"];
            // The row with this PARAM_ID must exist; indexing [0] of an empty Select result
            // throws.
            t.Select("PARAM_ID='" + id + "'")[0]["PARAM_VALUE"] = value;
        }

        private static void SelectNode(PicViewBox box, string infoType)
        {
            TreeView tree = Ui.Field<TreeView>(box, "ImageInfoTypeTree");
            Func<TreeNodeCollection, TreeNode> find = null;
            // Pre-order depth-first search by node Tag: a node matches before its children are
            // searched, and null comes back when nothing matches. The selected node decides which
            // info type the next picture goes under.
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Tag.ToString() == infoType ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            tree.SelectedNode = find(tree.Nodes);
        }

        /// <summary>Picks a customer in the entry form's list, as a click on its row does.</summary>
        private static void PickCustomer(FrmCustInfoImport import, string account)
        {
            DataGridView list = Ui.Field<DataGridView>(import, "DgvCustList");
            // Matches on the CAPITAL_ACCOUNT cell's text; First throws if the customer is not
            // listed.
            DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["CAPITAL_ACCOUNT"].Value.ToString() == account);
            list.CurrentCell = row.Cells["CAPITAL_ACCOUNT"];
            // The click handler is called directly with null event args, after CurrentCell has
            // been moved to the customer's row.
            Ui.Call(import, "DgvCustList_CellMouseClick", list, null);
        }

        /// <summary>Adds the picture to the info type, saves, and marks the customer complete.</summary>
        private static void Enter(FrmCustInfoImport import, string account, params string[] infoTypes)
        {
            PickCustomer(import, account);
            PicViewBox box = Ui.Field<PicViewBox>(import, "picViewBox1");
            foreach (string infoType in infoTypes)
            {
                SelectNode(box, infoType);
                // A picture path put in TxtFileName adds that picture under the selected node. Its
                // width, 320, is checked on the server copy at the end.
                Ui.Field<TextBox>(import, "TxtFileName").Text = Ui.Picture(320, 200, Color.SteelBlue);
            }
            // Upload saves the customer's pictures. Then RadBtn1 with BtnFull sets the
            // completeness flag.
            Ui.Field<Button>(import, "BtnUpload").PerformClick();
            Ui.Field<RadioButton>(import, "RadBtn1").Checked = true;
            Ui.Field<Button>(import, "BtnFull").PerformClick();
        }

        private static int ServerImages(string account)
        {
            // A new CustBaseInfo, not set offline, asks the server. Element 0 of each result is a
            // DataSet of image keys, and rows for types 11 and 12 are summed.
            return ((DataSet)new CustBaseInfo().CustInfoPicAndKeysSearch(Branch, account, "11")[0]).Tables[0].Rows.Count
                + ((DataSet)new CustBaseInfo().CustInfoPicAndKeysSearch(Branch, account, "12")[0]).Tables[0].Rows.Count;
        }

        private static string ServerFlag(string account)
        {
            // full_info_flag of the base record: "0" until the completeness mark reaches the
            // server, "1" after the upload.
            return new CustBaseInfo().CustBaseInfoSearch(Branch, account, "0").Rows[0]["full_info_flag"].ToString();
        }

        [Fact]
        public void BatchEntryGoesToTheCacheAndTheUploadTakesItToTheServer()
        {
            string cache = FreshCache();
            // The customers must exist on the server before entry; missing ones are added.
            foreach (string account in Accounts)
                if (new CustBaseInfo().CustBaseInfoSearch(Branch, account, "0").Rows.Count == 0)
                    BaseService.service.ImgManAddCustBase(Branch, account, "0", "0");
            string certFile = null;
            // An empty window means no time limit while entering.
            SetParam(1012, "");
            try
            {
                Ui.Run(() =>
                {
                    FrmMain main = new FrmMain();
                    main.Show();

                    // Batch entry: the query's button opens the entry form offline for both customers.
                    FrmBatImportQuery query = Ui.Open<FrmBatImportQuery>(main, 0, "电子档案批量录入");
                    // The query form opened from the batch-entry menu labels its button for batch
                    // entry.
                    Assert.Equal("批量录入", query.InputButton.Text);
                    DataGridView grid = Ui.Field<DataGridView>(query, "dgv");
                    // Filters on the bound DataRowView's branch_code and capital_account, not on
                    // cell positions.
                    DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>()
                        .Where(r => ((DataRowView)r.DataBoundItem)["branch_code"].ToString() == Branch
                            && Accounts.Contains(((DataRowView)r.DataBoundItem)["capital_account"].ToString())).ToArray();
                    Assert.Equal(2, rows.Length);
                    // One row current and the other also selected, so the entry form opens with
                    // both customers.
                    grid.CurrentCell = rows[0].Cells[0];
                    rows[1].Selected = true;
                    query.InputButton.PerformClick();
                    // Single: exactly one entry form must have opened.
                    FrmCustInfoImport import = main.MdiChildren.OfType<FrmCustInfoImport>().Single();
                    // Its title marks local batch entry.
                    Assert.Equal("本地批量电子档案录入", import.Text);

                    // The first customer picked asks for the cache folder, which is not set yet.
                    Enter(import, Accounts[0], "11", "12");
                    // The second customer uses the cache folder chosen during the first, so the
                    // folder dialog appears only once.
                    Enter(import, Accounts[1], "11", "12");
                    import.Close();
                    query.Close();
                    main.Close();
                }, (form, message) =>
                {
                    // The folder dialog gets the test's cache path and is confirmed with its own
                    // btnOk.
                    if (form is FrmDirPathSet)
                    {
                        Ui.Field<TextBox>(form, "TxtDirPath").Text = cache;
                        Ui.Field<Button>(form, "btnOk").PerformClick();
                        return DialogResult.None;
                    }
                    // Every other dialog, message boxes included, gets OK.
                    return DialogResult.OK;
                });
                // Distinct, because each customer produces the same two messages: two documents
                // saved, then the flag changed.
                Assert.Equal(new[] { "资料保存成功,总共保存了2个文档!", "修改客户完整性标志成功！" },
                    Ui.Messages.Distinct().ToArray());

                // The choice is kept for the next start.
                string saved = File.ReadAllText(Path.Combine(ClientInfo.UserAppDataPath, "cachedirpath.xml"));
                // The chosen folder is kept in cachedirpath.xml under the settings folder.
                Assert.Contains(cache, saved);
                ForgetCacheSetting();
                // After the static value is forgotten, a new CacheDirPath reads the folder back
                // from that file, with a directory separator appended.
                Assert.Equal(cache + Path.DirectorySeparatorChar, new CacheDirPath().DirPath);

                // The cache tree is branch/account/info type; nothing reached the server.
                foreach (string account in Accounts)
                {
                    // The layout is cache/branch/account/info type, with one index file per image
                    // carrying the ModifyLocalCacheType extension.
                    string folder = Path.Combine(cache, Branch, account);
                    foreach (string type in new[] { "11", "12" })
                    {
                        string[] index = Directory.GetFiles(Path.Combine(folder, type), "*" + DataCache.GetExt(DataCachePolic.ModifyLocalCacheType));
                        Assert.Single(index);
                        // The image data sits beside its index under the same name with .jpg;
                        // Substring drops a four-character extension.
                        byte[] stored = File.ReadAllBytes(index[0].Substring(0, index[0].Length - 4) + ".jpg");
                        // 0x1f 0x8b is the gzip signature.
                        Assert.Equal(new byte[] { 0x1f, 0x8b }, stored.Take(2).ToArray()); // 1011 = "1": zipped
                    }
                    // The completeness mark waits as a file in the account folder until the
                    // upload.
                    Assert.True(File.Exists(Path.Combine(folder, CustBaseInfo.ModifyFullInfo_Filename)));
                    Assert.Equal(0, ServerImages(account));
                    Assert.Equal("0", ServerFlag(account));
                }

                // An ID-document image kept in the cache folder is no customer of the upload.
                certFile = Path.Combine(cache, "CertImage", "0_110101_00.jpg");
                Directory.CreateDirectory(Path.GetDirectoryName(certFile));
                File.WriteAllBytes(certFile, new byte[] { 1, 2, 3 });

                Ui.Run(() =>
                {
                    FrmMain main = new FrmMain();
                    main.Show();
                    FrmImageUpload upload = Ui.Open<FrmImageUpload>(main, 0, "缓存影像上传");
                    DataTable list = Ui.Field<DataTable>(upload, "dtList");
                    // Each customer appears once, with IMAGECOUNT 3. The rows are sorted so the
                    // check does not depend on list order.
                    Assert.Equal(new[] { Branch + "/" + Accounts[0] + "/3", Branch + "/" + Accounts[1] + "/3" },
                        list.Rows.Cast<DataRow>().Select(r => r["BRANCH_CODE"] + "/" + r["CAPITAL_ACCOUNT"] + "/" + r["IMAGECOUNT"]).OrderBy(s => s).ToArray());

                    // Outside the upload window nothing goes.
                    string later = DateTime.Now.AddHours(2).ToString("HH:mm") + "~" + DateTime.Now.AddHours(3).ToString("HH:mm");
                    SetParam(1012, later);
                    Ui.Field<Button>(upload, "btnUpload").PerformClick();
                    // The refusal names the window, and nothing reached the server.
                    Assert.Equal("此时不能上传，请在" + later + "上传!", Ui.Messages.Last());
                    Assert.Equal(0, ServerImages(Accounts[0]));

                    // Inside it, both customers go; the bound list changes on the UI thread only.
                    List<int> threads = new List<int>();
                    // Records the thread of every column change in the bound list.
                    list.ColumnChanged += delegate { lock (threads) threads.Add(Thread.CurrentThread.ManagedThreadId); };
                    // A window from an hour ago to an hour ahead contains now.
                    SetParam(1012, DateTime.Now.AddHours(-1).ToString("HH:mm") + "~" + DateTime.Now.AddHours(1).ToString("HH:mm"));
                    Ui.Field<Button>(upload, "btnUpload").PerformClick();
                    // Waits up to 30000 ms for the completion text; on timeout the messages are
                    // shown.
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains("上传完成!"), 30000), string.Join("|", Ui.Messages));
                    // Each uploaded customer is removed from the list.
                    Assert.Equal(0, list.Rows.Count);
                    // Exactly six column changes, each on the thread running this block.
                    Assert.Equal(Enumerable.Repeat(Thread.CurrentThread.ManagedThreadId, 6), threads);
                    main.Close();
                });

                foreach (string account in Accounts)
                {
                    // Each account now has two images and flag "1" on the server, and its cache
                    // folder is gone.
                    Assert.Equal(2, ServerImages(account));
                    Assert.Equal("1", ServerFlag(account));
                    Assert.False(Directory.Exists(Path.Combine(cache, Branch, account)));
                    // What the server holds is the picture itself, not its zipped cache copy.
                    byte[] data = (byte[])((object[])new CustBaseInfo().CustInfoPicAndKeysSearch(Branch, account, "11")[1])[0];
                    using (Image img = Image.FromStream(new MemoryStream(data))) Assert.Equal(320, img.Width);
                }
                // The CertImage file is left untouched, and no index file remains anywhere in the
                // cache.
                Assert.True(File.Exists(certFile));
                Assert.Empty(Directory.GetFiles(cache, "*" + DataCache.GetExt(DataCachePolic.ModifyLocalCacheType), SearchOption.AllDirectories));

                // The view job shows what was uploaded.
                Ui.Run(() =>
                {
                    FrmSimDis view = new FrmSimDis();
                    // SetParams names the customer to show. The info-type tree's second-level node
                    // texts carry the image counts.
                    view.SetParams(Branch, Accounts[0]);
                    view.Show();
                    TreeView tree = Ui.Field<TreeView>(Ui.Field<PicViewBox>(view, "picViewBox1"), "ImageInfoTypeTree");
                    string[] texts = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
                    Assert.Contains("身份证明(1/1)", texts);
                    Assert.Contains("开户申请表(1/1)", texts);
                    view.Close();
                });
            }
            finally
            {
                Restore();
            }
        }

        /// <summary>
        /// The window of parameter 1012: "from~to" in HH:mm, several separated by commas, whatever
        /// the culture's short time looks like.
        /// </summary>
        [Fact]
        public void UploadWindowIsReadAsHoursAndMinutes()
        {
            // Time of day h hours from now, as HH:mm.
            Func<double, string> at = h => DateTime.Now.AddHours(h).ToString("HH:mm");
            Ui.Run(() =>
            {
                // en-US, whose short time is not HH:mm, checks that the window is read as HH:mm
                // regardless of culture.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // Created without running the constructor, so CanUploadCacheFile runs without
                // building the form's controls.
                FrmImageUpload upload = (FrmImageUpload)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FrmImageUpload));
                Func<string, bool> can = w => (bool)Ui.Call(upload, "CanUploadCacheFile", w);
                // An empty window allows the upload at any time.
                Assert.True(can(""));
                Assert.True(can(at(-1) + "~" + at(1)));
                Assert.False(can(at(1) + "~" + at(2)));
                // With several comma-separated windows, being inside any one of them is enough.
                Assert.True(can(at(1) + "~" + at(2) + "," + at(-1) + "~" + at(1)));
            });
        }

        /// <summary>
        /// Images saved zipped (1011 = "1") are read back unzipped, and the completeness file is
        /// never taken for an image index.
        /// </summary>
        [Fact]
        public void CacheReadsBackWhatItWrote()
        {
            string cache = FreshCache();
            // Sets the cache folder directly, without the folder dialog.
            new CacheDirPath().DirPath = cache;
            string picture = Ui.Picture(40, 30, Color.Red);
            try
            {
                CustBaseInfo cbi = new CustBaseInfo();
                // Offline, CustBaseInfo reads and writes the cache instead of the server.
                cbi.IsOffLine = true;
                EleArchives archive = new EleArchives(picture, "11", "KH");
                SetParam(1011, "1");
                // With 1011 = "1" the picture is stored zipped. The returned index number
                // identifies the image for the search and delete below.
                string index = cbi.CustPlusInfoAdd(Branch, "00039009", archive);
                // Writes the completeness file, which the search and counts below must not take
                // for an image.
                cbi.ModifyFullInfo(Branch, "00039009", "1", "");

                object[] found = cbi.CustInfoPicAndKeysSearch(Branch, "00039009", "11");
                // Element 0 holds the keys, with IMAGE_INDEX_NO equal to the returned index.
                // Element 1 holds the bytes, equal to the original file, so reading unzips.
                Assert.Equal(index, ((DataSet)found[0]).Tables[0].Rows[0]["IMAGE_INDEX_NO"].ToString());
                Assert.Equal(File.ReadAllBytes(picture), (byte[])((object[])found[1])[0]);

                DataTable counts = cbi.GetUploadImageAmount(Branch, "00039009").Tables[0];
                // One image is counted under type 11, and zero for 12 where nothing was added.
                Assert.Equal(1, counts.Select("INFO_TYPE=11")[0]["UPCOUNT"]);
                Assert.Equal(0, counts.Select("INFO_TYPE=12")[0]["UPCOUNT"]);

                cbi.CustPlusInfoDel(Branch, "00039009", index);
                // Deleting by index removes both the index file and the image data from the
                // info-type folder.
                Assert.Empty(Directory.GetFiles(Path.Combine(cache, Branch, "00039009", "11")));
            }
            finally
            {
                Restore();
            }
        }

        /// <summary>An image the server refuses stays in the cache for a later upload.</summary>
        [Fact]
        public void ImageTheServerRefusesStaysInTheCache()
        {
            string cache = FreshCache();
            new CacheDirPath().DirPath = cache;
            SetParam(1012, "");
            try
            {
                CustBaseInfo cbi = new CustBaseInfo();
                cbi.IsOffLine = true;
                // Account 00039099 is never created on the server, unlike the batch test's
                // accounts.
                cbi.CustPlusInfoAdd(Branch, "00039099", new EleArchives(Ui.Picture(40, 30, Color.Red), "11", "KH"));
                Ui.Run(() =>
                {
                    // The upload form is shown directly, not from the menu.
                    FrmImageUpload upload = new FrmImageUpload();
                    upload.Show();
                    Ui.Field<Button>(upload, "btnUpload").PerformClick();
                    // Waits up to 30000 ms for the first message.
                    Assert.True(Ui.Pump(() => Ui.Messages.Count > 0, 30000));
                    upload.Close();
                });
                // The only message names the unknown account.
                Assert.Equal(new[] { "资金帐号:00039099,该客户不存在!" }, Ui.Messages);
                // Both files of the refused image, index and data, are still in the cache.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(cache, Branch, "00039099", "11")).Length);
            }
            finally
            {
                Restore();
            }
        }
    }
}
