/*
 * Drives the archive query and entry forms from a shown main window, calling their private
 * handlers and reading their private fields through Ui, with ArchiveKit supplying customers,
 * pictures and waits. The query test stores one image through the server, narrows the query list
 * to its customer, opens the viewer form and checks the tree count and the pixels actually
 * painted. The entry test builds a customer list three ways, uploads images, sets the completeness
 * flag, runs the image tools, crops, moves and deletes, then reopens the customer to see what the
 * server kept. Its dialogs are answered by the callback given to Ui.Run.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.ImageManage.InfoType;
using Fenbevel.Venture;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>Query and view, and online entry, run from the main window through the forms' own code.</summary>
    public class ArchiveFormTests
    {
        /// <summary>
        /// Finds the MDI child of exactly type T that a handler has just opened, taking the last
        /// such child in MdiChildren order. The exact type match matters because FrmImportCustQuery
        /// can stand where FrmCustInfoQuery is expected, so a looser test could pick the wrong
        /// query form.
        /// </summary>
        private static T Child<T>(FrmMain main) where T : Form
        {
            // The condition is always false, so this just pumps messages for the full 200 ms and
            // lets the new child form appear.
            Ui.Pump(() => false, 200);
            return main.MdiChildren.Where(f => f.GetType() == typeof(T)).Cast<T>().Last();
        }

        /// <summary>Narrows a query form's list to one account, as a user does in its condition bar, and makes that row current.</summary>
        private static DataGridView Find(FrmCustInfoQuery query, string account)
        {
            CommSearch search = Ui.Field<CommSearch>(query, "commSearch1");
            Ui.Field<ComboBox>(search, "cbxColumn").SelectedItem = "资金帐号";
            Ui.Field<TextBox>(search, "txtValue").Text = account;
            // Runs the condition bar's own search with the column and value set above, so the grid
            // is filtered as it would be after a user's click.
            Ui.Call(search, "Search");
            DataGridView dgv = Ui.Field<DataGridView>(query, "dgv");
            // Waits for exactly one row; if the pump times out with another count, the assert
            // below fails the test.
            Ui.Pump(() => dgv.Rows.Count == 1);
            Assert.Equal(1, dgv.Rows.Count);
            // Moving the current cell into row 0 makes it the current row, so the view and input
            // buttons act on this customer.
            dgv.CurrentCell = dgv.Rows[0].Cells["capital_account"];
            return dgv;
        }

        /// <summary>Uploads one picture of a type for a customer through the server.</summary>
        private static void Stored(string account, string type, string picture)
        {
            ImageInfoTypeItem item = new ImageInfoType().GetImageInfoTypeItem(type);
            // Converting first means the archive holds the JPEG, or the file unchanged when it is
            // not a picture, and carries the type's business type.
            EleArchives a = new EleArchives(item.ConvertPicture(picture), type, item.BUSINESS_TYPE);
            // Saved for branch 0103 with an empty remark, straight through the server, not through
            // any form.
            new CustBaseInfo().CustPlusInfoAdd("0103", account, type, "", a.PicinfoKey, a.data, a.FileExt, a.ImageSize.ToString());
        }

        /// <summary>The colour the viewer shows on the screen at a point of its picture.</summary>
        private static Color OnScreen(PicViewBox box, int x, int y)
        {
            Label view = Ui.Field<Label>(box, "PicBoxView1");
            // Refresh forces a repaint, and the 300 ms pump lets it reach the screen before one
            // pixel is copied.
            view.Refresh();
            Ui.Pump(() => false, 300);
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.CopyFromScreen(view.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
                return bmp.GetPixel(0, 0);
            }
        }

        [Fact]
        public void QueryListsCustomersAndOpensOneInTheViewer()
        {
            Ui.Run(() =>
            {
                string acc = ArchiveKit.NewCustomer("91000021", "0");
                Stored(acc, "11", ArchiveKit.Picture(300, 200));
                FrmMain main = new FrmMain();
                main.Show();
                // The query form is opened from the main window under its title, as a user would
                // open it.
                FrmCustInfoQuery query = Ui.Open<FrmCustInfoQuery>(main, 0, "电子档案查询");
                DataGridView dgv = Ui.Field<DataGridView>(query, "dgv");
                Assert.Equal("电子档案查询", query.Text);
                // The list is not narrowed yet; at least four customers are expected, and the
                // exact count is left open.
                Assert.True(dgv.Rows.Count >= 4);
                Assert.Equal("资金帐号", dgv.Columns["capital_account"].HeaderText);
                // The plain query form hides the input panel; the entry query at 418 shows it.
                Assert.False(query.PanelInput.Visible);

                Find(query, acc);
                // The handler is called directly, with a null sender, and opens FrmSimDis as an
                // MDI child.
                Ui.Call(query, "btnView_Click", null, EventArgs.Empty);
                FrmSimDis view = Child<FrmSimDis>(main);
                Assert.Equal("查看客户电子档案 - " + acc, view.Text);
                Assert.Equal(acc, Ui.Field<TextBox>(view, "tbx_capital_acc").Text);
                Assert.Equal("深圳营业部", Ui.Field<TextBox>(view, "TxtBranchName").Text);
                PicViewBox box = Ui.Field<PicViewBox>(view, "picViewBox1");
                // The count reads uploaded/minimum: the one stored image against type 11's minimum
                // of one.
                Assert.Equal("身份证明(1/1)", ArchiveKit.Node(box, "11").Text);
                ArchiveKit.Select(box, "11");
                // The shown image keeps the stored size, because the JPEG conversion does not
                // resize a 300x200 picture.
                Assert.Equal(new Size(300, 200), ArchiveKit.Shown(box).Size);
                // The stored JPEG is painted: white above, red below.
                Color top = OnScreen(box, 150, 50), bottom = OnScreen(box, 150, 150);
                // The picture is 200 high with red from row 100, so (150, 50) falls in the white
                // half and (150, 150) in the red half. The loose thresholds allow for JPEG blur
                // and screen colour.
                Assert.True(top.R > 200 && top.G > 200, top.ToString());
                Assert.True(bottom.R > 200 && bottom.G < 60, bottom.ToString());
                // The viewer offers no deletion.
                Assert.False(Ui.Field<ToolStripButton>(box, "btnDeletePic").Visible);
                // The whole flow, including the painting, raised no message box.
                Assert.Empty(Ui.Messages);
                main.Close();
            });
        }

        [Fact]
        public void EntryListsCustomersSavesImagesAndTheCompletenessFlag()
        {
            // custlist.xls must sit in the test output folder; the list order asserted later shows
            // it supplies 91000011 and 91000012.
            string xls = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "custlist.xls");
            Ui.Run(() =>
            {
                ArchiveKit.NewCustomer("91000011", "0");
                // 91000012 gets client type "1", the others "0".
                ArchiveKit.NewCustomer("91000012", "1");
                string first = ArchiveKit.NewCustomer("91000013", "0");
                string typed = ArchiveKit.NewCustomer("91000014", "0");
                // Deliberately not created, so the entry form reports it missing and offers to add
                // it by hand.
                const string added = "91000015";
                CustBaseInfo cbi = new CustBaseInfo();
                FrmMain main = new FrmMain();
                main.Show();
                FrmImportCustQuery query = Ui.Open<FrmImportCustQuery>(main, 0, "电子档案录入");
                Assert.True(query.PanelInput.Visible);

                // One customer chosen in the query opens in entry with his archive shown.
                Find(query, first);
                Ui.Call(query, "btnInput_Click", null, EventArgs.Empty);
                FrmCustInfoImport entry = Child<FrmCustInfoImport>(main);
                Assert.Equal(first, Ui.Field<TextBox>(entry, "TbxCapitalAcc").Text);
                PicViewBox box = Ui.Field<PicViewBox>(entry, "picViewBox1");
                // Nothing uploaded yet against a minimum of one.
                Assert.Equal("身份证明(0/1)", ArchiveKit.Node(box, "11").Text);
                TextBox file = Ui.Field<TextBox>(entry, "TxtFileName");
                System.ComponentModel.BackgroundWorker worker = Ui.Field<System.ComponentModel.BackgroundWorker>(box, "backgroundWorkerSave");
                // Clicks the form's upload button and pumps until backgroundWorkerSave is idle,
                // for up to 20 s. The worker is read once here, so this action stays tied to this
                // entry form's viewer.
                Action upload = () => ArchiveKit.AwaitBackground(() => Ui.Call(entry, "BtnUpload_Click", null, EventArgs.Empty), worker);
                ArchiveKit.Select(box, "11");
                // Setting the file box's text alone adds the picture to the selected type, as
                // HasUnUpload at 476 and the page count at 520 show.
                file.Text = ArchiveKit.Picture(320, 240);
                upload();

                // Customers by hand, from an .xls list, and one added through FrmAddCust.
                DataTable list = Ui.Field<DataTable>(entry, "ListTable");
                ComboBox branch = Ui.Field<ComboBox>(entry, "CmxBranchCode");
                TextBox account = Ui.Field<TextBox>(entry, "TxtCustNo");
                TabControl tabs = Ui.Field<TabControl>(entry, "TabCon");
                branch.SelectedValue = "0103";
                account.Text = "";
                Ui.Call(entry, "BtnAddList_Click", null, EventArgs.Empty);
                // An empty account is rejected with the form's own message and nothing is listed.
                Assert.Contains("资金帐号是必填项！", Ui.Messages);
                account.Text = typed;
                Ui.Call(entry, "BtnAddList_Click", null, EventArgs.Empty);
                // Tab 1 takes a file name, and the same add button then reads the .xls list
                // instead of the account box.
                tabs.SelectedIndex = 1;
                Ui.Field<TextBox>(entry, "TxtfName").Text = xls;
                Ui.Call(entry, "BtnAddList_Click", null, EventArgs.Empty);
                tabs.SelectedIndex = 0;
                // The new-customer dialog's OK button leaves it open while a field is empty.
                FrmAddCust blank = new FrmAddCust();
                blank.SetParams("0103", added);
                blank.Show();
                // Clearing the client type leaves one required field empty, so OK must refuse.
                Ui.Field<ComboBox>(blank, "CbxClientType").SelectedIndex = -1;
                Ui.Field<Button>(blank, "btnOk").PerformClick();
                Assert.Contains("客户类型不能为空", Ui.Messages);
                Assert.Equal(DialogResult.None, blank.DialogResult);
                blank.Close();
                account.Text = added;
                // The account does not exist, so the form asks whether to add it. The callback
                // answers Yes, then runs FrmAddCust's OK itself, creating the customer with client
                // type "0" as 463 confirms.
                Ui.Call(entry, "BtnAddList_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { first, typed, "91000011", "91000012", added },
                    list.Rows.Cast<DataRow>().Select(r => r["CAPITAL_ACCOUNT"].ToString()));
                Assert.Contains("资金帐号:" + added + "的客户不存在,是否要手工添加?", Ui.Messages);
                Assert.Equal(1, cbi.CustBaseInfoSearch("0103", added, "0").Rows.Count);

                // The new customer's images: added from files, saved to the server.
                DataGridView rows = Ui.Field<DataGridView>(entry, "DgvCustList");
                // The new customer is the fifth row, index 4, in the list order asserted above.
                rows.CurrentCell = rows.Rows[4].Cells["CAPITAL_ACCOUNT"];
                Ui.Call(entry, "DgvCustList_CellMouseClick", rows, null);
                Assert.Equal(added, Ui.Field<TextBox>(entry, "TbxCapitalAcc").Text);
                // The new customer's tree starts at its first type, with none of the first customer's images.
                Assert.Equal("10", box.SelectedInfoType);
                Assert.Empty(ArchiveKit.Listed(box));
                Assert.Null(ArchiveKit.Shown(box));
                ArchiveKit.Select(box, "11");
                file.Text = ArchiveKit.Picture(500, 350);
                Assert.True(box.HasUnUpload);
                upload();
                Assert.Contains("资料保存成功,总共上传了1个文档!", Ui.Messages);

                // Complete only once every type has its minimum.
                RadioButton complete = Ui.Field<RadioButton>(entry, "RadBtn1");
                complete.Checked = true;
                Ui.Call(entry, "BtnFull_Click", null, EventArgs.Empty);
                Assert.Contains("开户申请表(0/1),未达到最小上传数!", Ui.Messages);
                // The check stops at the first type below its minimum and selects it, so the next
                // file lands on type 12.
                Assert.Equal("12", box.SelectedInfoType);
                file.Text = ArchiveKit.Picture(640, 480);
                upload();
                complete.Checked = true;
                Ui.Call(entry, "BtnFull_Click", null, EventArgs.Empty);
                Assert.Contains("修改客户完整性标志成功！", Ui.Messages);
                // The flag is stored on the customer's base record as "1".
                Assert.Equal("1", cbi.CustBaseInfoSearch("0103", added, "0").Rows[0]["full_info_flag"]);

                // Scanning reaches the form's own message: there is no device.
                Ui.Call(entry, "BtnScan_Click", null, EventArgs.Empty);
                Assert.Contains("外部设备不正确或操作被取消!", Ui.Messages);

                // The image tools act on the picture shown.
                Func<Size> shown = () => ArchiveKit.Shown(box).Size;
                // The flips mirror the picture: its red half moves to the other side.
                Func<int, int, bool> red = (x, y) => { Color c = ((Bitmap)ArchiveKit.Shown(box)).GetPixel(x, y); return c.R > 200 && c.G < 60; };
                // Trace: 640x480 with red in rows 240 to 479. The vertical flip moves red to the
                // top, so (320, 10) is red. Turning right gives 480x640 with red down the right
                // side. The horizontal flip moves it left, so (10, 320) is red.
                Assert.Equal(new Size(640, 480), shown());
                Ui.Call(box, "MenuItemPicOverturnUp_Click", null, EventArgs.Empty);
                Assert.True(red(320, 10));
                Ui.Call(box, "MenuItemPicCircumvolveRight_Click", null, EventArgs.Empty);
                Assert.Equal(new Size(480, 640), shown());
                Ui.Call(box, "MenuItemPicOverturnLeft_Click", null, EventArgs.Empty);
                Assert.True(red(10, 320));
                Ui.Call(box, "MenuItemPicZoomOut_Click", null, EventArgs.Empty);
                // The zoom scales by 1.2: 480 to 576 and 640 to 768.
                Assert.Equal(new Size(576, 768), shown());
                Ui.Call(box, "MenuItemPicZoomIn_Click", null, EventArgs.Empty);
                Ui.Call(box, "MenuItemPicOriginalSize_Click", null, EventArgs.Empty);
                // Original size restores the picture as added, 640x480, not the rotated 480x640.
                Assert.Equal(new Size(640, 480), shown());
                Ui.Call(box, "MenuItemPicFitSize_Click", null, EventArgs.Empty);
                Panel frame = Ui.Field<Panel>(box, "panel1");
                Assert.True(shown().Width <= frame.Width && shown().Height <= frame.Height);

                // A second picture: pages, then a crop of the new one (a frame dragged, right click to cut).
                file.Text = ArchiveKit.Picture(400, 300);
                ToolStripLabel page = Ui.Field<ToolStripLabel>(box, "LabPicNumValue");
                // The new picture is listed first: page 2 is the 640x480 one and page 1 the
                // 400x300.
                Assert.Equal("1/2", page.Text);
                Ui.Call(box, "btnNextPage_Click", null, EventArgs.Empty);
                Assert.Equal("2/2", page.Text);
                Assert.Equal(new Size(640, 480), shown());
                Ui.Call(box, "btnFirstPage_Click", null, EventArgs.Empty);
                Assert.Equal(new Size(400, 300), shown());
                Label view = Ui.Field<Label>(box, "PicBoxView1");
                Ui.Call(box, "toolStripButtonCut_Click", null, EventArgs.Empty);
                // A left-button drag from (10, 20) to (110, 70) marks a frame 100 wide and 50
                // high.
                Ui.Call(box, "PicBoxView1_MouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
                Ui.Call(box, "PicBoxView1_MouseMove", view, new MouseEventArgs(MouseButtons.Left, 0, 110, 70, 0));
                Ui.Call(box, "PicBoxView1_MouseUp", view, new MouseEventArgs(MouseButtons.Left, 1, 110, 70, 0));
                // A right click inside the frame asks for confirmation; the callback answers OK
                // and the cut is made.
                Ui.Call(box, "PicBoxView1_MouseDown", view, new MouseEventArgs(MouseButtons.Right, 1, 50, 50, 0));
                Assert.Contains("确定要这样裁减吗?", Ui.Messages);
                // The label's Tag holds the shown archive, which now carries the cropped 100x50
                // picture.
                EleArchives cut = (EleArchives)view.Tag;
                Assert.Equal(new Size(100, 50), cut.Picture.Size);

                // Moved to another type by dropping it on that type's node.
                ImageInfoTypeTree tree = ArchiveKit.Tree(box);
                TreeNode target = ArchiveKit.Node(box, "21");
                // DragEventArgs carries screen coordinates, so a point 5 px into the node and at
                // its mid-height is mapped to the screen.
                Point drop = tree.PointToScreen(new Point(target.Bounds.X + 5, target.Bounds.Y + target.Bounds.Height / 2));
                Ui.Call(box, "ImageInfoTypeTree_DragDrop", tree, new DragEventArgs(new DataObject(cut), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Contains("确实要把该图片移到变更申请表吗?", Ui.Messages);
                Assert.Equal("21", box.SelectedInfoType);
                Assert.Equal("变更申请表(1/0)", target.Text);
                // Type 12 keeps only its uploaded 640x480 image, one against its minimum of one.
                Assert.Equal("开户申请表(1/1)", ArchiveKit.Node(box, "12").Text);
                // The move is saved by the next upload, and type 21 then has one row on the
                // server.
                upload();
                Assert.Equal(1, ((DataSet)cbi.CustInfoPicAndKeysSearch("0103", added, "21")[0]).Tables[0].Rows.Count);

                // Deleted from the server after the form's question.
                ArchiveKit.Select(box, "12");
                // The callback answers the delete question with OK, and the image is removed from
                // the server at once.
                Ui.Call(box, "btnDeletePic_Click", null, EventArgs.Empty);
                Assert.Contains("确实要删除该文件吗?", Ui.Messages);
                Assert.Equal(0, ((DataSet)cbi.CustInfoPicAndKeysSearch("0103", added, "12")[0]).Tables[0].Rows.Count);
                Assert.Equal("开户申请表(0/1)", ArchiveKit.Node(box, "12").Text);
                entry.Close();

                // Opened again: what was saved is there.
                query.Close();
                query = Ui.Open<FrmImportCustQuery>(main, 0, "电子档案录入");
                Find(query, added);
                Ui.Call(query, "btnInput_Click", null, EventArgs.Empty);
                entry = Child<FrmCustInfoImport>(main);
                box = Ui.Field<PicViewBox>(entry, "picViewBox1");
                Assert.Equal(added, Ui.Field<TextBox>(entry, "TbxCapitalAcc").Text);
                Assert.Equal("身份证明(1/1)", ArchiveKit.Node(box, "11").Text);
                Assert.Equal("变更申请表(1/0)", ArchiveKit.Node(box, "21").Text);
                ArchiveKit.Select(box, "21");
                // The cropped size comes back from the server, so the crop, not the original
                // 400x300, was saved.
                Assert.Equal(new Size(100, 50), ArchiveKit.Shown(box).Size);
                main.Close();
            }, (form, message) =>
            {
                // In FrmAddCust the callback runs the OK handler itself and returns None, leaving
                // the dialog to close itself.
                if (form is FrmAddCust)
                {
                    Ui.Call(form, "btnOk_Click", null, EventArgs.Empty);
                    return DialogResult.None;
                }
                // Yes only for a question about an account, which is the "add by hand" prompt;
                // every other message, including the crop, move and delete questions, gets OK.
                return message != null && message.Contains("?") && message.StartsWith("资金帐号") ? DialogResult.Yes : DialogResult.OK;
            });
        }
    }
}
