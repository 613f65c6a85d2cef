using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.ImageManage.InfoType;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>Helpers for the archive tests: pictures to add and the viewer's state.</summary>
    public static class ArchiveKit
    {
        /// <summary>A PNG file of the given size, drawn with a mark so its halves differ.</summary>
        public static string Picture(int width, int height)
        {
            string path = Path.Combine(Path.GetTempPath(), "archive-test-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Red, 0, height / 2, width, height / 2);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Every node of a tree, depth first.</summary>
        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in Nodes(n.Nodes)) yield return c;
            }
        }

        public static ImageInfoTypeTree Tree(PicViewBox box)
        {
            return Ui.Field<ImageInfoTypeTree>(box, "ImageInfoTypeTree");
        }

        public static TreeNode Node(PicViewBox box, string info_type)
        {
            return Nodes(Tree(box).Nodes).First(n => n.Tag.ToString() == info_type);
        }

        /// <summary>Selects a type in the viewer's tree, as a click on its node does.</summary>
        public static void Select(PicViewBox box, string info_type)
        {
            Tree(box).SelectedNode = Node(box, info_type);
            Ui.Pump(() => box.SelectedInfoType == info_type);
        }

        /// <summary>The images the viewer lists for the selected type.</summary>
        public static ArrayList Listed(PicViewBox box)
        {
            return Ui.Field<ArrayList>(box, "archives");
        }

        public static Image Shown(PicViewBox box)
        {
            return Ui.Field<Label>(box, "PicBoxView1").Image;
        }

        /// <summary>Uploads the viewer's new images and waits for its background save to end.</summary>
        public static void Upload(PicViewBox box)
        {
            AwaitBackground(box.Upload, Ui.Field<System.ComponentModel.BackgroundWorker>(box, "backgroundWorkerSave"));
            Assert.False(box.HasUnUpload);
        }

        /// <summary>Starts a background save and waits, processing messages, until it has ended.</summary>
        public static void AwaitBackground(Action start, System.ComponentModel.BackgroundWorker worker)
        {
            start();
            Assert.True(Ui.Pump(() => !worker.IsBusy, 20000));
        }

        /// <summary>A form holding one viewer, shown so its tree has a handle.</summary>
        public static PicViewBox ShownViewer(out Form form)
        {
            Form shown = new Form();
            shown.ClientSize = new Size(900, 650);
            PicViewBox box = new PicViewBox();
            box.Dock = DockStyle.Fill;
            shown.Controls.Add(box);
            shown.Show();
            Ui.Pump(() => shown.Visible);
            form = shown;
            return box;
        }

        /// <summary>A customer made through the server (branch 0103), with no images yet.</summary>
        public static string NewCustomer(string account, string client_type)
        {
            new CustBaseInfo().AddCustBase("0103", account, "1", client_type);
            return account;
        }
    }

    /// <summary>Info types, the customer archive's data layer and the viewer.</summary>
    public class ArchiveDataTests
    {
        [Fact]
        public void TypeTreeIsBuiltFromTheSeed()
        {
            Ui.Run(() =>
            {
                DataTable types = new ImageInfoType().ImageInfoTypeTreeTable;
                ImageInfoTypeTree tree = new ImageInfoTypeTree();
                tree.Init();
                List<TreeNode> nodes = ArchiveKit.Nodes(tree.Nodes).ToList();
                Assert.Equal(types.Rows.Count, nodes.Count);
                foreach (DataRow r in types.Rows)
                {
                    TreeNode n = nodes.Single(x => x.Tag.ToString() == r["INFO_TYPE"].ToString());
                    Assert.Equal(r["TYPE_NAME"].ToString(), n.Text);
                    Assert.Equal(r["PRI_INFO_TYPE"].ToString(), n.Parent == null ? ImageInfoType.RootInfoType : n.Parent.Tag.ToString());
                }
                Assert.Equal(new[] { "开户资料", "变更资料", "营业部资料", "证件影像" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("身份证反面", nodes.Single(n => n.Tag.ToString() == "23").Text);

                // A customer's tree: only the types of his client type, each with uploaded/minimum.
                string acc = ArchiveKit.NewCustomer("91000001", "0");
                tree.Init("0", "0103", acc, false, ImageInfoType.RootInfoType);
                nodes = ArchiveKit.Nodes(tree.Nodes).ToList();
                Assert.Equal(new[] { "10", "11", "12", "20", "21", "22", "23" }, nodes.Select(n => n.Tag.ToString()));
                Assert.Equal("身份证明(0/1)", nodes[1].Text);
                Assert.Equal("10", tree.SelectedInfoType);
            });
        }

        [Fact]
        public void PicturesAreConvertedToJpegWithinTheSystemLimit()
        {
            Ui.Run(() =>
            {
                Assert.Equal(2048, ImageInfoTypeItem.SYS_MAXSIZE);
                ImageInfoTypeItem item = new ImageInfoType().GetImageInfoTypeItem("11");
                Assert.True(item.IMAGE_UPLOAD);
                Assert.Equal(1, item.MINI_AMOUNT);
                Assert.Equal(2, item.MAX_AMOUNT);
                Assert.Equal(1024, item.MaxPicSize);
                string png = ArchiveKit.Picture(120, 80);
                foreach (string jpg in new[] { item.ConvertPicture(png), item.ConvertPicture(File.ReadAllBytes(png)), item.ConvertPicture(new MemoryStream(File.ReadAllBytes(png))) })
                {
                    Assert.EndsWith(".jpg", jpg);
                    using (Image img = Image.FromFile(jpg))
                    {
                        Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                        Assert.Equal(new Size(120, 80), img.Size);
                    }
                }
                string text = Path.GetTempFileName();
                File.WriteAllText(text, "不是图片");
                Assert.Equal(text, item.ConvertPicture(text));
                // Added as it is, the user's own file stays when its archive is finalized, though it lies in the temp folder.
                EleArchives document = new EleArchives(text, "11", item.BUSINESS_TYPE);
                Assert.False(document.IsPicture);
                typeof(EleArchives).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(document, null);
                Assert.True(File.Exists(text));
            });
        }

        [Fact]
        public void ImagesOfTwoTypesAreListedUnderTheirTypesWithTheTreeCounts()
        {
            Ui.Run(() =>
            {
                string acc = ArchiveKit.NewCustomer("91000002", "0");
                CustBaseInfo cbi = new CustBaseInfo();
                ImageInfoType types = new ImageInfoType();
                foreach (string type in new[] { "11", "21" })
                {
                    EleArchives archive = new EleArchives(types.GetImageInfoTypeItem(type).ConvertPicture(ArchiveKit.Picture(300, 200)), type, types.GetImageInfoTypeItem(type).BUSINESS_TYPE);
                    archive.PicinfoKey[0] = "key" + type;
                    cbi.CustPlusInfoAdd("0103", acc, type, "备注" + type, archive.PicinfoKey, archive.data, archive.FileExt, archive.ImageSize.ToString());
                }
                DataTable counts = cbi.GetUploadImageAmount("0103", acc).Tables["upcount"];
                Assert.Equal(1, counts.Select("INFO_TYPE=11")[0]["UPCOUNT"]);
                Assert.Equal(1, counts.Select("INFO_TYPE=21")[0]["UPCOUNT"]);
                Assert.Equal(0, counts.Select("INFO_TYPE=12")[0]["UPCOUNT"]);

                Form form;
                PicViewBox box = ArchiveKit.ShownViewer(out form);
                box.Init("0103", acc, "0", long.MaxValue);
                // Initialised again with the tree's handle in place: the first node is selected
                // once it has its type, so no error is shown.
                box.Init("0103", acc, "0", long.MaxValue);
                Ui.Pump(() => false, 300);
                Assert.Empty(Ui.Messages);
                Assert.Equal("10", box.SelectedInfoType);
                Assert.Equal("身份证明(1/1)", ArchiveKit.Node(box, "11").Text);
                Assert.Equal("开户申请表(0/1)", ArchiveKit.Node(box, "12").Text);
                Assert.Equal("变更申请表(1/0)", ArchiveKit.Node(box, "21").Text);
                Assert.Equal(Color.DarkGoldenrod, ArchiveKit.Node(box, "12").ForeColor);
                Assert.Equal(Color.DarkGreen, ArchiveKit.Node(box, "11").ForeColor);

                foreach (string type in new[] { "11", "21" })
                {
                    ArchiveKit.Select(box, type);
                    EleArchives shown = (EleArchives)ArchiveKit.Listed(box).Cast<EleArchives>().Single();
                    Assert.Equal(type, shown.InfoType);
                    Assert.Equal("key" + type, shown.PicinfoKey[0]);
                    Assert.Equal("备注" + type, shown.ImageRemark);
                    Assert.Equal(new Size(300, 200), ArchiveKit.Shown(box).Size);
                    Assert.Equal("1/1", Ui.Field<ToolStripLabel>(box, "LabPicNumValue").Text);
                }
                ArchiveKit.Select(box, "12");
                Assert.Empty(ArchiveKit.Listed(box));
                Assert.Null(ArchiveKit.Shown(box));

                // The viewer then kept for the branch: what it saves is the branch's, not the customer's.
                box.InitBranchInfo("0103");
                ArchiveKit.Select(box, "40");
                box.AddPic(ArchiveKit.Picture(200, 100));
                ArchiveKit.Upload(box);
                Assert.Empty(((DataSet)cbi.CustInfoPicAndKeysSearch("0103", acc, "40")[0]).Tables[0].Rows);
                Assert.Single(((DataSet)cbi.CustInfoPicAndKeysSearch("0103", "", "40")[0]).Tables[0].Rows);

                // Opened by its index after a type with fewer keys was shown, an image is shown with no error.
                string index = ((DataSet)cbi.CustInfoPicAndKeysSearch("0103", acc, "21")[0]).Tables[0].Rows[0]["IMAGE_INDEX_NO"].ToString();
                ArchiveKit.Select(box, "40");
                box.Init(index);
                Assert.Equal(new Size(300, 200), ArchiveKit.Shown(box).Size);
                Assert.Equal(new[] { "资料保存成功,总共上传了1个文档!" }, Ui.Messages);
                form.Close();

                // The image-only view, where no type has shown its keys, keeps the shown image's remark.
                FrmSimDis view = new FrmSimDis();
                view.SetParams(index);
                view.Show();
                Ui.Field<PicViewBox>(view, "picViewBox1").SavePicInfo();
                Assert.Equal("备注21", ((EleArchives)ArchiveKit.Listed(Ui.Field<PicViewBox>(view, "picViewBox1"))[0]).ImageRemark);
                view.Close();
            });
        }

        [Fact]
        public void AnIdCopyIsSplitIntoFrontAndBackAndBothAreListedAndUploaded()
        {
            Ui.Run(() =>
            {
                string acc = ArchiveKit.NewCustomer("91000003", "0");
                Form form;
                PicViewBox box = ArchiveKit.ShownViewer(out form);
                box.Init("0103", acc, "0", long.MaxValue);
                ArchiveKit.Select(box, "22");

                // Too small for the split rules (400x500): the viewer's own message, nothing added.
                box.AddPicSafe(ArchiveKit.Picture(300, 300));
                Assert.Contains("图片的宽度太小,不能拆分图片", Ui.Messages);
                Assert.False(box.HasUnUpload);

                // White above, red below: the front is the top 400x250, the back the next 250 rows.
                box.AddPic(ArchiveKit.Picture(600, 800));
                Assert.Equal(new Size(400, 250), ArchiveKit.Shown(box).Size);
                Assert.True(((Bitmap)ArchiveKit.Listed(box).Cast<EleArchives>().Single().Picture).GetPixel(200, 200).G > 200);
                Assert.Equal("身份证复印件(1/0)", ArchiveKit.Node(box, "22").Text);
                Assert.Equal("身份证反面(1/0)", ArchiveKit.Node(box, "23").Text);
                ArchiveKit.Select(box, "23");
                EleArchives back = ArchiveKit.Listed(box).Cast<EleArchives>().Single();
                Assert.Equal("23", back.InfoType);
                Assert.True(((Bitmap)back.Picture).GetPixel(200, 100).G > 200);
                Assert.True(((Bitmap)back.Picture).GetPixel(200, 200).G < 60);

                // While the save runs, nothing is added to its queue.
                ArchiveKit.AwaitBackground(() => { box.Upload(); box.AddPicSafe(ArchiveKit.Picture(600, 800)); },
                    Ui.Field<System.ComponentModel.BackgroundWorker>(box, "backgroundWorkerSave"));
                Assert.Contains("正在保存,请稍候...", Ui.Messages);
                Assert.False(box.HasUnUpload);
                Assert.Contains("资料保存成功,总共上传了2个文档!", Ui.Messages);
                CustBaseInfo cbi = new CustBaseInfo();
                foreach (string type in new[] { "22", "23" })
                {
                    object[] found = cbi.CustInfoPicAndKeysSearch("0103", acc, type);
                    Assert.Equal(1, ((DataSet)found[0]).Tables[0].Rows.Count);
                }

                box.Init("0103", acc, "0", long.MaxValue);
                ArchiveKit.Select(box, "23");
                Assert.Equal("身份证反面(1/0)", ArchiveKit.Node(box, "23").Text);
                Assert.Single(ArchiveKit.Listed(box));
                Assert.Equal(new Size(400, 250), ArchiveKit.Shown(box).Size);
                form.Close();
            });
        }
    }

    public static class PicViewBoxTestExtensions
    {
        /// <summary>AddPic as the entry form calls it: an error is shown, not thrown.</summary>
        public static void AddPicSafe(this PicViewBox box, string file)
        {
            try { box.AddPic(file); }
            catch (Exception e) { Fenbevel.Client.ClientInfo.ShowError(e); }
        }
    }
}
