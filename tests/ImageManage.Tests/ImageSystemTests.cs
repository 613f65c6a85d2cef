/*
 * Tests the image module end to end. StoreImages writes two generated pictures and one non-image
 * file into the account's imagestore folder. The first test reads them back through ImageInterFace
 * and records audits. The second drives FrmShowImage from FrmMain's menu and checks display, zoom,
 * rotation, flips and the saved audit. The static typed field carries the account the prompt
 * dialog must receive, so Open sets it before every menu click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenbevel.ImageManage.LorveRel;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>
    /// The image system: images fetched from the image store through the native stand-in,
    /// and the audit of an account.
    /// </summary>
    public class ImageSystemTests
    {
        /// <summary>Puts two images of the given sizes in the image store for the account.</summary>
        private static string[] StoreImages(string account)
        {
            // The folder is keyed by account, and each test writes its own account so their files
            // stay apart.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "imagestore", account);
            Directory.CreateDirectory(dir);
            // The names carry non-ASCII characters, a space and an ampersand, and their numeric
            // prefixes fix the order. The first test expects sort values equal to these names
            // without extension, in this order.
            string[] files = { Path.Combine(dir, "01身份证 & 正面.png"), Path.Combine(dir, "02开户申请表.jpg") };
            // Image i is (200 + 100·i) × 100: 200×100 for the PNG and 300×100 for the JPEG, the
            // sizes the form test checks.
            for (int i = 0; i < files.Length; i++)
                using (Bitmap b = new Bitmap(200 + i * 100, 100))
                {
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.Clear(i == 0 ? Color.SteelBlue : Color.Orange);
                        // A red 10×10 square at the top-left is the marker that the rotation and
                        // flip checks look for after each transform.
                        g.FillRectangle(Brushes.Red, 0, 0, 10, 10);
                    }
                    // The format follows the extension, so each file's bytes match its name.
                    b.Save(files[i], i == 0 ? ImageFormat.Png : ImageFormat.Jpeg);
                }
            // A non-image file in the same folder. Exactly two rows are expected back, so it must
            // be skipped.
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "not an image");
            return files;
        }

        [Fact]
        public void ImageFetchAndAuditRoundTrip()
        {
            Ui.Run(() =>
            {
                string[] stored = StoreImages("00010001");

                // Returns one row per image, with a sort column (the file name without extension)
                // and a path column.
                DataTable images = ImageInterFace.GetImage("00010001", "");
                Assert.Equal(new[] { "01身份证 & 正面", "02开户申请表" }, images.Rows.Cast<DataRow>().Select(r => (string)r["sort"]));
                for (int i = 0; i < stored.Length; i++)
                {
                    string copy = (string)images.Rows[i]["path"];
                    // path names a copy, not the stored file, yet its bytes are identical.
                    Assert.NotEqual(stored[i], copy);
                    Assert.Equal(File.ReadAllBytes(stored[i]), File.ReadAllBytes(copy));
                }
                // An account with no stored images gives null, not an empty table.
                Assert.Null(ImageInterFace.GetImage("00010002", ""));

                // Two audits for one account: only the later one remains, so an audit replaces the
                // earlier record instead of adding a row.
                ImageInterFace.ImageAuditCheck("00010001", "2", "缺少签名页");
                ImageInterFace.ImageAuditCheck("00010001", "1", "资料齐全");
                DataTable audit = ImageInterFace.GetimageAuditInfo("00010001");
                Assert.Equal(1, audit.Rows.Count);
                Assert.Equal("1", audit.Rows[0]["status"]);
                Assert.Equal("资料齐全", audit.Rows[0]["memo"]);
                // audit_man is not an argument of ImageAuditCheck, so it is filled in from the
                // current user.
                Assert.Equal("admin", audit.Rows[0]["audit_man"]);
                // An account never audited gives an empty table, unlike GetImage's null.
                Assert.Equal(0, ImageInterFace.GetimageAuditInfo("00010002").Rows.Count);
            });
        }

        /// <summary>
        /// The account the account prompt receives. Open sets it before each menu click, and the
        /// dialog callback reads it.
        /// </summary>
        private static string typed;

        /// <summary>Opens the form from the main window's menu for the typed account; waits for it to load.</summary>
        private static FrmShowImage Open(FrmMain main, string account)
        {
            typed = account;
            // The first top-level menu whose text starts with the image system caption. Its first
            // entry prompts for an account and opens the form.
            ToolStripMenuItem menu = main.MainMenu.Items.Cast<ToolStripMenuItem>().First(m => m.Text.StartsWith("影像系统"));
            menu.DropDownItems[0].PerformClick();
            // On failure, the message texts explain why no child form opened.
            Assert.True(main.MdiChildren.Length > 0, string.Join("/", Ui.Messages));
            FrmShowImage frm = (FrmShowImage)main.MdiChildren.Last();
            // The form loads in two BackgroundWorkers. The list and view are read only after both
            // are idle.
            Assert.True(Ui.Pump(() => !Ui.Field<BackgroundWorker>(frm, "backgroundWorker1").IsBusy
                && !Ui.Field<BackgroundWorker>(frm, "backgroundWorker2").IsBusy), string.Join("/", Ui.Messages));
            return frm;
        }

        [Fact]
        public void FormShowsImagesAndKeepsTheAudit()
        {
            // The images are written before the UI starts.
            StoreImages("00020001");
            Ui.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                // Typed without leading zeros, yet it finds the images stored for 00020001, and
                // the save below is read back under the full eight-digit number.
                FrmShowImage frm = Open(main, "20001");
                ListBox list = Ui.Field<ListBox>(frm, "listBox1");
                Label view = Ui.Field<Label>(frm, "PicBoxView1");
                Assert.Equal(2, list.Items.Count);
                list.SelectedIndex = 1;
                // Index 1 is the 300×100 JPEG.
                Assert.Equal(new Size(300, 100), view.Image.Size);
                list.SelectedIndex = 0;
                Assert.Equal(new Size(200, 100), view.Image.Size);
                Ui.Call(frm, "MenuItemPicZoomOut_Click", null, EventArgs.Empty);
                // Zoom-out takes 200×100 to 240×120, a factor of 1.2 on each side.
                Assert.Equal(new Size(240, 120), view.Image.Size);
                Ui.Call(frm, "MenuItemPicCircumvolveRight_Click", null, EventArgs.Empty);
                // Rotating right swaps the sides of the view to 120×240.
                Assert.Equal(new Size(120, 240), view.Size);
                // After a clockwise turn the top-left square (12 px once zoomed) lands at the
                // top-right, so x 114 of 120 is red.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)view.Image).GetPixel(114, 5).ToArgb());
                Ui.Call(frm, "MenuItemPicOverturnLeft_Click", null, EventArgs.Empty);
                // A left-right mirror brings the square back to x 5.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)view.Image).GetPixel(5, 5).ToArgb());
                Ui.Call(frm, "MenuItemPicOverturnUp_Click", null, EventArgs.Empty);
                // A vertical flip moves it to the bottom edge: y 234 of 240.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)view.Image).GetPixel(5, 234).ToArgb());

                ComboBox status = Ui.Field<ComboBox>(frm, "cmbStatus");
                Assert.True(Ui.Field<Button>(frm, "btnSave").Enabled);
                // Status "2" and a memo are saved, then reopened below to confirm both were kept.
                status.SelectedValue = "2";
                Ui.Field<TextBox>(frm, "txtMemo").Text = "影像模糊";
                Ui.Call(frm, "btnSave_Click", null, EventArgs.Empty);
                frm.Close();

                frm = Open(main, "00020001");
                Assert.Equal("影像模糊", Ui.Field<TextBox>(frm, "txtMemo").Text);
                Assert.Equal("2", Ui.Field<ComboBox>(frm, "cmbStatus").SelectedValue);

                // An account with no images still opens the form, with an empty list.
                frm = Open(main, "00010002");
                Assert.Empty(Ui.Field<ListBox>(frm, "listBox1").Items);
                main.Close();
            }, (dialog, message) =>
            {
                // A dialog with a null message is the account prompt, and its first TextBox gets
                // the typed account. Every dialog is answered OK.
                if (message == null) dialog.Controls.OfType<TextBox>().First().Text = typed;
                return DialogResult.OK;
            });
            // The save's success text must be among the messages collected during the run.
            Assert.Contains("保存成功！", Ui.Messages);
        }
    }
}
