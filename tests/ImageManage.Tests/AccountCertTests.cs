/*
 * Drives the product's forms from the main window's menu inside Ui.Run, and checks every message
 * box text in order through Ui.Messages. The second argument of Ui.Run is a callback that answers
 * each dialog by form and text. Data is set up and checked straight through CustBaseInfo and
 * BaseService.service, so each test covers both what the form shows and what was stored. The
 * capture tests share the Capture helper and the CaptureMessages list. The local capture test also
 * points XDG_CONFIG_HOME at a temporary folder and clears the private static CacheDirPath.data,
 * then restores both.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.ImageManage.CustInfoChange;
using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.ImageManage.InfoType;
using Fenbevel.ImageManage.VoucInfoManage;
using Fenbevel.Services;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>
    /// Capital account change and delete (FrmCapitalAccountChange) and ID-document
    /// image capture (FrmCertInfoImport) to a local folder and to the server, run from the main
    /// window's menu through the product's own forms.
    /// </summary>
    public class AccountCertTests
    {
        /// <summary>
        /// Encodes a blank bitmap of the given size as JPEG bytes, so a stored picture can later be
        /// told apart by its size (320x240 for type "12" is checked in the view).
        /// </summary>
        private static byte[] Jpeg(int width, int height)
        {
            using (Bitmap bmp = new Bitmap(width, height))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>The query job's rows (branch, account) as the user sees them.</summary>
        private static string[] QueryRows(FrmCustInfoQuery query)
        {
            DataGridView grid = Ui.Field<DataGridView>(query, "dgv");
            // Each row's DataBoundItem is cast to DataRowView, which assumes the grid is bound to
            // a DataView. The "branch/account" form matches the strings the asserts build, e.g.
            // "0101/00018002".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem)
                .Select(v => v["branch_code"] + "/" + v["capital_account"]).ToArray();
        }

        private static void Pick(FrmCustInfoQuery query, string branch, string account)
        {
            DataGridView grid = Ui.Field<DataGridView>(query, "dgv");
            // First throws when no row matches, so a missing account fails the test here rather
            // than at the view button.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r =>
                ((DataRowView)r.DataBoundItem)["branch_code"].ToString() == branch
                && ((DataRowView)r.DataBoundItem)["capital_account"].ToString() == account);
            // Setting CurrentCell makes this row the current one before btnView is clicked.
            grid.CurrentCell = row.Cells[0];
        }

        private static TreeNode Node(PicViewBox box, string infoType)
        {
            TreeView tree = Ui.Field<TreeView>(box, "ImageInfoTypeTree");
            // The Func is declared as null first so that the lambda can call itself. Each node
            // maps to itself when its Tag text equals infoType, otherwise to the match among its
            // children (null if none). FirstOrDefault then takes the first non-null, searching
            // depth-first. A node without a Tag makes ToString throw.
            Func<TreeNodeCollection, TreeNode> find = null;
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Tag.ToString() == infoType ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            return find(tree.Nodes);
        }

        [Fact]
        public void AccountChangeMovesTheCustomerWithItsImagesAndDeleteRemovesIt()
        {
            // The old and new accounts are both under branch "0101". Account "00010002" is
            // expected to exist already (see the refusal and the final query).
            const string branch = "0101", oldAcc = "00018001", newAcc = "00018002";
            CustBaseInfo cbi = new CustBaseInfo();
            cbi.AddCustBase(branch, oldAcc, "0", "0");
            // Two pictures of types "11" and "12" with different sizes, so the view can show which
            // one it displays and the final checks can show both are gone.
            cbi.CustPlusInfoAdd(branch, oldAcc, "11", Jpeg(300, 200), ".jpg", "1");
            cbi.CustPlusInfoAdd(branch, oldAcc, "12", Jpeg(320, 240), ".jpg", "1");

            Ui.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                FrmCapitalAccountChange change = Ui.Open<FrmCapitalAccountChange>(main, 1, "资金帐号变更维护");
                Assert.Same(main, change.MdiParent);
                ComboBox branches = Ui.Field<ComboBox>(change, "CmxBranchCode");
                TextBox oldBox = Ui.Field<TextBox>(change, "txtOldCapitalAcc");
                TextBox newBox = Ui.Field<TextBox>(change, "txtNewCapitalAcc");
                ComboBox clientType = Ui.Field<ComboBox>(change, "CbxClientType");
                Button modify = Ui.Field<Button>(change, "btnQue");
                Button delete = Ui.Field<Button>(change, "btnDel");
                // The client type combo starts on the extra first item "不修改" rather than on a real
                // client type.
                Assert.Equal("不修改", clientType.Text);

                // An empty new account: the form's own message, nothing changed.
                branches.SelectedValue = branch;
                oldBox.Text = oldAcc;
                modify.PerformClick();
                // Only the form's own prompt appears and no confirmation question, so the empty
                // new account is caught before asking. The check below shows the customer is still
                // under the old account.
                Assert.Equal(new[] { "请输入新的资金帐号。" }, Ui.Messages);
                Assert.Equal(1, cbi.CustBaseInfoSearch(branch, oldAcc, "0").Rows.Count);

                // An account that exists already is refused by the server.
                Ui.Messages.Clear();
                newBox.Text = "00010002";
                modify.PerformClick();
                // The confirmation comes first and is answered Yes, because it ends in "吗？". The
                // server's refusal follows, and the customer stays under the old account.
                Assert.Equal(new[] { "确定更改该帐号吗？", "资金帐号:00010002已经存在!" }, Ui.Messages);
                Assert.Equal(1, cbi.CustBaseInfoSearch(branch, oldAcc, "0").Rows.Count);

                // The change, with a new client type.
                Ui.Messages.Clear();
                newBox.Text = newAcc;
                // Client type "1" chosen here is seen later in the view's combo, and there it
                // brings in the type "13" node.
                clientType.SelectedValue = "1";
                modify.PerformClick();
                Assert.Equal(new[] { "确定更改该帐号吗？", "修改成功" }, Ui.Messages);
                // The form stays open after a successful change, so it is used again for the
                // delete.
                Assert.True(change.Visible);

                // The query job lists it under the new account only, and its view shows its images.
                FrmCustInfoQuery query = Ui.Open<FrmCustInfoQuery>(main, 0, "电子档案查询");
                Assert.Contains(branch + "/" + newAcc, QueryRows(query));
                Assert.DoesNotContain(branch + "/" + oldAcc, QueryRows(query));
                Pick(query, branch, newAcc);
                Ui.Field<Button>(query, "btnView").PerformClick();
                // The view opened by btnView is taken as the last FrmSimDis among the main
                // window's MDI children.
                FrmSimDis view = main.MdiChildren.OfType<FrmSimDis>().Last();
                Assert.Equal(newAcc, Ui.Field<TextBox>(view, "tbx_capital_acc").Text);
                Assert.Equal("1", Ui.Field<ComboBox>(view, "CbxClientType").SelectedValue);
                PicViewBox box = Ui.Field<PicViewBox>(view, "picViewBox1");
                // Nodes read "name(n/m)". Types "11" and "12" each hold the one picture added, so
                // they show 1/1. Type "13", which had none added, shows 0/1.
                Assert.Equal("身份证明(1/1)", Node(box, "11").Text);
                Assert.Equal("开户申请表(1/1)", Node(box, "12").Text);
                Assert.Equal("机构证明(0/1)", Node(box, "13").Text); // the type of institutions: client type "1"
                // Selecting the type "12" node makes the page label 1/1 and shows the 320x240
                // picture. The picture is checked through the EleArchives kept in the label's Tag.
                Ui.Field<TreeView>(box, "ImageInfoTypeTree").SelectedNode = Node(box, "12");
                Assert.Equal("1/1", Ui.Field<ToolStripLabel>(box, "LabPicNumValue").Text);
                Assert.Equal(new Size(320, 240), ((EleArchives)Ui.Field<Label>(box, "PicBoxView1").Tag).Picture.Size);
                view.Close();
                query.Close();

                // Delete: the account and its images are gone.
                Ui.Messages.Clear();
                // Brings the change form back in front after the view and query were closed. The
                // delete takes its account from the old-account box, and the new box is cleared.
                change.Activate();
                oldBox.Text = newAcc;
                newBox.Text = "";
                delete.PerformClick();
                Assert.Equal(new[] { "确定删除该帐号吗？", "资金帐号" + newAcc + "已被成功删除。" }, Ui.Messages);
                query = Ui.Open<FrmCustInfoQuery>(main, 0, "电子档案查询");
                Assert.DoesNotContain(branch + "/" + newAcc, QueryRows(query));
                // Only the deleted account leaves the list; the other account under the same
                // branch stays.
                Assert.Contains(branch + "/00010002", QueryRows(query));
                query.Close();
                change.Close();
                main.Close();
            }, (form, message) => message != null && message.EndsWith("吗？") ? DialogResult.Yes : DialogResult.OK);

            // Checked after the forms are closed: no customer under the new account, and no
            // pictures of either type under either account. So the change moved the pictures
            // instead of copying them, and the delete removed them. CustInfoPicAndKeysSearch
            // returns an array whose first element is a DataSet.
            Assert.Equal(0, cbi.CustBaseInfoSearch(branch, newAcc, "0").Rows.Count);
            foreach (string acc in new[] { oldAcc, newAcc })
                foreach (string type in new[] { "11", "12" })
                    Assert.Empty(((DataSet)cbi.CustInfoPicAndKeysSearch(branch, acc, type)[0]).Tables[0].Rows);
        }

        [Fact]
        public void CertTypesComeFromTheDictionaryAndTheTypeComesFirstInTheCallersString()
        {
            DataTable types = new Fenbevel.ImageManage.Operate.ParamsConf().GetTable("CertType");
            // The dictionary table has just the "value" and "text" columns, with "0" as the first
            // value and the three texts in this order.
            Assert.Equal(new[] { "value", "text" }, types.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("0", types.Rows[0]["value"]);
            Assert.Equal(new[] { "身份证", "护照", "军官证" }, types.Rows.Cast<DataRow>().Select(r => r["text"].ToString()));
            // An unknown dictionary gives null, not an empty table.
            Assert.Null(new Fenbevel.ImageManage.Operate.ParamsConf().GetTable("NoSuchDictionary"));

            Ui.Run(() =>
            {
                FrmCertInfoImport frm = new FrmCertInfoImport();
                // The second string is split at the underscore: "2" selects the certificate type
                // and "A1234567" goes to the ID box. The first argument "1" gives the button texts
                // "查询"/"保存".
                frm.SetParams("1", "2_A1234567");
                Assert.Equal("2", Ui.Field<ComboBox>(frm, "combCertType").SelectedValue);
                Assert.Equal("A1234567", Ui.Field<TextBox>(frm, "txtCertID").Text);
                Assert.Equal("查询", Ui.Field<Button>(frm, "btnQuery").Text);
                Assert.Equal("保存", Ui.Field<Button>(frm, "BtnUpload").Text);
                frm.Dispose();

                frm = new FrmCertInfoImport();
                // With no underscore, the whole string is the ID and the combo shows "0". The
                // first argument "0" gives the local button texts "本地查询"/"本地保存".
                frm.SetParams("0", "110101197001010011");
                Assert.Equal("0", Ui.Field<ComboBox>(frm, "combCertType").SelectedValue);
                Assert.Equal("110101197001010011", Ui.Field<TextBox>(frm, "txtCertID").Text);
                Assert.Equal("本地查询", Ui.Field<Button>(frm, "btnQuery").Text);
                Assert.Equal("本地保存", Ui.Field<Button>(frm, "BtnUpload").Text);
                frm.Dispose();
            });
            // Neither SetParams path shows a message.
            Assert.Empty(Ui.Messages);
        }

        /// <summary>
        /// Runs one capture: two pictures added from files and saved, the
        /// form opened again and queried (both listed), one deleted, and queried once more.
        /// </summary>
        private static void Capture(string menuText, string certType, string certId, string cacheFolder, string[] expected)
        {
            // Two picture files of different sizes, so that after the first is deleted the one
            // left (420x260) can be identified.
            string[] files = { Ui.Picture(400, 250, Color.SteelBlue), Ui.Picture(420, 260, Color.Wheat) };
            // Set by the dialog callback when the folder form FrmDirPathSet appears.
            bool askedForFolder = false;
            Ui.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                FrmCertInfoImport frm = Ui.Open<FrmCertInfoImport>(main, 1, menuText);
                Assert.Same(main, frm.MdiParent);
                Assert.Equal("0", Ui.Field<ComboBox>(frm, "combCertType").SelectedValue);
                PicViewBox box = Ui.Field<PicViewBox>(frm, "picViewBox1");
                Assert.Equal(ImageInfoType.CustPicImageType, box.SelectedInfoType);

                // Without a number: the form's own message.
                Ui.Field<Button>(frm, "BtnView").PerformClick();
                Ui.Field<ComboBox>(frm, "combCertType").SelectedValue = certType;
                Ui.Field<TextBox>(frm, "txtCertID").Text = certId;
                Ui.Field<Button>(frm, "btnQuery").PerformClick();
                Assert.Equal("0/0", Ui.Field<ToolStripLabel>(box, "LabPicNumValue").Text);
                // No scanner here: the form's own message.
                Ui.Field<Button>(frm, "BtnScan").PerformClick();
                foreach (string file in files)
                {
                    // The file's name goes in as the browse button does once its dialog says OK
                    // (Mono's file dialog, closed by a test, may hang on its thumbnail thread).
                    Ui.Field<TextBox>(frm, "TxtFileName").Text = file;
                }
                Assert.Equal(files[1], Ui.Field<TextBox>(frm, "TxtFileName").Text);
                Assert.EndsWith("/2", Ui.Field<ToolStripLabel>(box, "LabPicNumValue").Text);
                Assert.True(box.HasUnUpload);
                // Saving gives the third message, counting the two documents, and clears
                // HasUnUpload.
                Ui.Field<Button>(frm, "BtnUpload").PerformClick();
                Assert.False(box.HasUnUpload);
                frm.Close();
                // A closed form leaves the main window's MDI children, so the next Ui.Open makes a
                // fresh form.
                Assert.DoesNotContain(frm, main.MdiChildren);

                // Opened again: the query lists both.
                frm = Ui.Open<FrmCertInfoImport>(main, 1, menuText);
                box = Ui.Field<PicViewBox>(frm, "picViewBox1");
                Ui.Field<ComboBox>(frm, "combCertType").SelectedValue = certType;
                Ui.Field<TextBox>(frm, "txtCertID").Text = certId;
                Ui.Field<Button>(frm, "btnQuery").PerformClick();
                ToolStripLabel page = Ui.Field<ToolStripLabel>(box, "LabPicNumValue");
                // A fresh query lists both saved pictures and shows the first, 400x250.
                Assert.Equal("1/2", page.Text);
                Assert.Equal(new Size(400, 250), ((EleArchives)Ui.Field<Label>(box, "PicBoxView1").Tag).Picture.Size);

                // The first is deleted after the form's question.
                Ui.Call(box, "btnDeletePic_Click", null, EventArgs.Empty);
                Assert.Equal("1/1", page.Text);
                frm.Close();

                frm = Ui.Open<FrmCertInfoImport>(main, 1, menuText);
                box = Ui.Field<PicViewBox>(frm, "picViewBox1");
                Ui.Field<ComboBox>(frm, "combCertType").SelectedValue = certType;
                Ui.Field<TextBox>(frm, "txtCertID").Text = certId;
                Ui.Field<Button>(frm, "btnQuery").PerformClick();
                // Reopened and queried again, only the 420x260 picture remains, so the delete
                // reached the storage, not just the form.
                Assert.Equal("1/1", Ui.Field<ToolStripLabel>(box, "LabPicNumValue").Text);
                Assert.Equal(new Size(420, 260), ((EleArchives)Ui.Field<Label>(box, "PicBoxView1").Tag).Picture.Size);
                frm.Close();
                main.Close();
            }, (form, message) =>
            {
                // For the folder form, the callback types the cache folder (empty when null) and
                // clicks the form's own OK. DialogResult.None is returned for this case; all other
                // dialogs get OK.
                if (form is FrmDirPathSet)
                {
                    askedForFolder = true;
                    Ui.Field<TextBox>(form, "TxtDirPath").Text = cacheFolder ?? "";
                    Ui.Field<Button>(form, "btnOk").PerformClick();
                    return DialogResult.None;
                }
                return DialogResult.OK;
            });
            // Both callers pass CaptureMessages, so local and server capture must show the same
            // four messages in the same order.
            Assert.Equal(expected, Ui.Messages.ToArray());
            Assert.Equal(cacheFolder != null, askedForFolder); // only the local folder asks for it
        }

        /// <summary>
        /// The messages in the order Capture brings them up: missing ID, no device, two documents
        /// saved, delete question.
        /// </summary>
        private static readonly string[] CaptureMessages =
            { "请输入证件号码", "外部设备不正确或操作被取消!", "资料保存成功,总共保存了2个文档!", "确实要删除该文件吗?" };

        [Fact]
        public void CaptureToTheLocalFolder()
        {
            // A new root for each run, holding both the redirected config folder and the cache
            // folder; it is deleted in finally.
            string root = Path.Combine(Path.GetTempPath(), "im-cert-" + Guid.NewGuid().ToString("N"));
            string xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The private static field "data" of CacheDirPath is cleared before the capture and
            // again in finally. With XDG_CONFIG_HOME pointed at an empty folder, the capture
            // starts with no folder setting held.
            FieldInfo setting = typeof(CacheDirPath).GetField("data", BindingFlags.NonPublic | BindingFlags.Static);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            setting.SetValue(null, null);
            try
            {
                string cache = Path.Combine(root, "cache");
                // The cache folder is created before the folder form is given its path.
                Directory.CreateDirectory(cache);
                const string id = "110101199003030033";
                Capture("证件影像采集(本地目录)", "0", id, cache, CaptureMessages);

                // The local folder holds what is left, named type_id_NN; the server holds nothing.
                string folder = Path.Combine(cache, "CertImage");
                // Pictures are kept under CertImage, named type_id_NN. Only "_01.jpg" is left, and
                // it holds the 420x260 picture, so the deleted first picture was the other file.
                Assert.Equal(new[] { "0_" + id + "_01.jpg" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                using (Image img = Image.FromFile(Path.Combine(folder, "0_" + id + "_01.jpg")))
                    Assert.Equal(new Size(420, 260), img.Size);
                // Kept locally by a CustBaseInfo that was never set offline, too.
                EleArchives more = new EleArchives(Ui.Picture(40, 30, Color.Red), ImageInfoType.CustPicImageType, "ZJ");
                // The extra picture is saved locally too and returns "00". Its file takes the
                // "_00" number, which the listing above shows is no longer in use.
                Assert.Equal("00", new CustBaseInfo().CertPlusInfoAdd("0", id, "0", more));
                Assert.True(File.Exists(Path.Combine(folder, "0_" + id + "_00.png")));
                // The server holds no rows for this ID, so local capture stored nothing there.
                Assert.Empty(((DataSet)BaseService.service.ImgManCustBaseInfoCertPicQuery("0", id, ImageInfoType.CustPicImageType)[0]).Tables[0].Rows);
            }
            finally
            {
                setting.SetValue(null, null);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
                // A failed cleanup (IOException) does not fail the test.
                try { Directory.Delete(root, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void CaptureToTheServer()
        {
            const string id = "E98765432";
            // cacheFolder is null here, so Capture asserts that the folder form never appeared.
            Capture("证件影像采集(服务器)", "1", id, null, CaptureMessages);

            DataTable rows = ((DataSet)BaseService.service.ImgManCustBaseInfoCertPicQuery("1", id, ImageInfoType.CustPicImageType)[0]).Tables[0];
            // One row remains after the delete, stored with the ".jpg" extension.
            Assert.Single(rows.Rows);
            Assert.Equal(".jpg", rows.Rows[0]["FILEEXT"]);
            // The same ID under type "0" finds nothing, so rows are matched by type and ID
            // together.
            Assert.Empty(((DataSet)BaseService.service.ImgManCustBaseInfoCertPicQuery("0", id, ImageInfoType.CustPicImageType)[0]).Tables[0].Rows);
        }
    }
}
