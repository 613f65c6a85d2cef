/*
 * A user control that shows the stored images and documents of a customer, a branch or a
 * certificate, one information type at a time, and lets the user browse, zoom, rotate, flip, crop,
 * print, save, add, move and delete them. One of the Init overloads, InitBranchInfo or
 * InitCertInfo first sets the owner keys and fills the type tree; selecting a tree node loads that
 * type's archive list once into the archivesList cache, builds the key input rows and shows
 * archives[currentImage]. PicBoxView1.Tag always holds the archive on screen, and every editing,
 * saving and deleting handler reads it from there. AddPic puts new archives at the front of the
 * current list and queues them in unUploadArchives; Upload later sends that queue either
 * synchronously or on backgroundWorkerSave. Crop mode is a toggle shared by the two cut buttons
 * and the mouse handlers, which draw a reversible frame on screen and apply the cut on a right
 * click.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

using Fenbevel.Client;
using Fenbevel.ImageManage.InfoType;
using System.Diagnostics;

namespace Fenbevel.ImageManage.CustInfoManage
{

    /// <summary>
    /// 图片浏览框
    /// </summary>
    public partial class PicViewBox : UserControl
    {
        /// <summary>
        /// Raised by ImageInfoTypeTree_AfterSelect with the newly selected type code. The
        /// constructor attaches OnInfoTypeChanged, so the event has a handler when it is raised
        /// without a null check.
        /// </summary>
        public event InfoTypeChangedEventHandler InfoTypeChanged;

        /// <summary>
        /// Raised with true once per AddPic call, however many split pieces were added, and with
        /// false once per DeletePic.
        /// </summary>
        public event ImageCountChangedEventHandler ImageCountChanged;

        /// <summary>
        /// Raised on a double-click of a picture: true when the tree and remark areas are hidden to
        /// enlarge the view, false when they are shown again.
        /// </summary>
        public event ImageZoomChangedEventHandler ImageZoomChanged;

        /// <summary>
        /// Empty hook attached to InfoTypeChanged in the constructor; a derived control overrides
        /// it to react to a change of type.
        /// </summary>
        protected virtual void OnInfoTypeChanged(string info_type)
        {
        }

        /// <summary>
        /// Empty hook attached to ImageCountChanged; isAdd is true after an add and false after a
        /// delete.
        /// </summary>
        protected virtual void OnImageCountChanged(bool isAdd)
        {
        }

        /// <summary>
        /// Empty hook attached to ImageZoomChanged; isZoom is true when the view has just been
        /// enlarged.
        /// </summary>
        protected virtual void OnImageZoomChanged(bool isZoom)
        {
        }

        public PicViewBox()
        {
            InitializeComponent();
            // Attaching the protected hooks here keeps the three events non-null, because the rest
            // of the class raises them directly.
            InfoTypeChanged += new InfoTypeChangedEventHandler(OnInfoTypeChanged);
            ImageCountChanged += new ImageCountChangedEventHandler(OnImageCountChanged);
            ImageZoomChanged += new ImageZoomChangedEventHandler(OnImageZoomChanged);
            // In design mode the configuration and business objects are not created, so cfg,
            // imgtype, imgsplit and cbi stay null and no method that uses them may run there;
            // Dispose skips DisposeThread under the same flag.
            if (!Fenbevel.Client.ClientInfo.DesignMode)
            {
                cfg = new ImageFindKeyInputConfig();
                imgtype = new ImageInfoType();
                imgsplit = new ImageInfoSplit();
                cbi = new CustBaseInfo();
                rootInfoType = ImageInfoType.RootInfoType;
            }
        }

        /// <summary>
        /// Supplies the key input items (label plus input control) for a business type through
        /// GetItems.
        /// </summary>
        private ImageFindKeyInputConfig cfg = null;

        /// <summary>
        /// Lookup of per-type settings used here: upload permission, maximum size in KB, display
        /// name, business type and ConvertPicture.
        /// </summary>
        private ImageInfoType imgtype = null;

        /// <summary>
        /// Split rules per information type; when a type has any, AddPic cuts one source image into
        /// several archives.
        /// </summary>
        private ImageInfoSplit imgsplit = null;

        //图片业务
        CustBaseInfo cbi = null;

        //业务主键
        private ImageFindKeyInputItem[] items = null;

        //存放档案记录的
        private ArrayList archives = new ArrayList();

        /// <summary>
        /// Archives added on this client and not yet uploaded, across all types; Save and
        /// backgroundWorkerSave_DoWork remove each one once it has been uploaded, and HasUnUpload
        /// reads its count.
        /// </summary>
        private ArrayList unUploadArchives = new ArrayList();

        /// <summary>
        /// Cache from type code to its ArrayList of archives, filled the first time a type is
        /// selected; every Init variant clears it, which forces a reload from the server.
        /// </summary>
        private Hashtable archivesList = new Hashtable();

        /// <summary>
        /// Index into archives of the item on screen; loads, adds and deletes reset it to 0, and
        /// DeletePic removes at this index.
        /// </summary>
        private int currentImage = 0;

        /// <summary>
        /// When true, ShowImageInfo never offers the delete button, so neither deleting nor
        /// dragging to another type is possible.
        /// </summary>
        private bool isreadonly = false;

        string branch_code = "";

        /// <summary>
        /// Empty for branch images; backgroundWorkerSave_DoWork then uploads through
        /// BranchPlusInfoAdd instead of CustPlusInfoAdd.
        /// </summary>
        string cap_acc = "";

        //中证登记存储依据
        //是不是证件图片
        private bool iscertPic = false;

        //证件存储方式
        string certStorageType = "0";

        //证件类型
        string certType = "";

        //证件号码
        string certId = "";

        //离线最后检查图片索引号
        long last_check_pic_index = 0;

        //设置上传的画面个数
        int iupcount = 0;

        //是否处于编辑图片状态
        private bool isedit = false;

        //类别根目录的配置
        private string rootInfoType = ImageInfoType.RootInfoType;

        /// <summary>
        /// True from a left button press in crop mode until the button is released; the frame
        /// follows the mouse only while it is set.
        /// </summary>
        private bool isdrag = false;

        /// <summary>
        /// Selection frame in screen coordinates; ControlPaint.DrawReversibleFrame inverts the
        /// screen, so drawing the same rectangle a second time erases it.
        /// </summary>
        private Rectangle therectangle = new Rectangle(new Point(0, 0), new Size(0, 0));

        /// <summary>
        /// True for a free crop; false makes the frame height follow the drag width, as set by
        /// toolStripButtonCut_Click.
        /// </summary>
        private bool isfreecut = true;

        /// <summary>
        /// Sets the offline flag and the root type; call it before the Init overloads that pass
        /// rootInfoType on to the tree.
        /// </summary>
        public void SetParams(bool isOffLine, string rootInfoType)
        {
            cbi.IsOffLine = isOffLine;
            this.rootInfoType = rootInfoType;
        }

        /// <summary>
        /// 初始化 
        /// </summary>
        /// <param name="imageIndexno"></param>
        public void Init(string imageIndexno)
        {
            // Pending uploads and the per-type cache are dropped, as this overload shows one fixed
            // set of images.
            unUploadArchives.Clear();
            archivesList.Clear();
            //客户信息图片
            object[] ret = cbi.CustInfoPicAndKeysSearchFromImgNo(imageIndexno);
            archives = new ArrayList();
            DataTable dt = ((DataSet)ret[0]).Tables[0];

            object[] pics = (object[])ret[1];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                archives.Add(new EleArchives(dt.Rows[i], (byte[])pics[i]));
            }
            // An empty business type makes loadImage build no key input rows; it then shows the
            // first archive.
            loadImage("");
            // There is no type selection in this mode, so the tree panel is collapsed and only the
            // viewer stays visible.
            splitContainer1.SplitterDistance = 0;
            splitContainer1.Panel1Collapsed = true;
        }

        /// <summary>
        /// 初始化 
        /// </summary>
        /// <param name="branch_code"></param>
        /// <param name="cap_acc"></param>
        /// <param name="client_type"></param>
        /// <param name="last_check_pic"></param>
        public void Init(string branch_code, string cap_acc, string client_type, long last_check_pic)
        {
            // Unlike the other overload, nothing is loaded here; images are read when the user
            // selects a node in the tree.
            this.branch_code = branch_code;
            this.cap_acc = cap_acc;
            last_check_pic_index = last_check_pic;
            unUploadArchives.Clear();
            archivesList.Clear();

            ImageInfoTypeTree.Init(client_type, branch_code, cap_acc, cbi.IsOffLine, rootInfoType);
        }

        /// <summary>
        /// 初始化 
        /// </summary>
        /// <param name="branch_code"></param>
        public void InitBranchInfo(string branch_code)
        {
            // Same reset as Init, but for branch images: no account, fixed client type "2" with
            // empty branch and account passed to the tree.
            this.branch_code = branch_code;
            // No client account: the background save then uploads to the branch.
            this.cap_acc = "";
            unUploadArchives.Clear();
            archivesList.Clear();

            ImageInfoTypeTree.Init("2","","",cbi.IsOffLine, rootInfoType);
        }

        /// <summary>
        /// 初始化 
        /// </summary>
        /// <param name="certType"></param>
        /// <param name="certId"></param>
        /// <param name="storageType"></param>
        public void InitCertInfo(string certType, string certId, string storageType)
        {
            // A repeat call with the same non-empty certificate type and number returns at once,
            // which keeps the loaded list and any pending uploads; an empty certId always
            // reinitialises.
            bool isexit = certId.Length > 0 && this.certType.Equals(certType) && this.certId.Equals(certId);
            if (isexit) return;

            // iscertPic makes Save and DeletePic use the certificate calls instead of the customer
            // calls.
            iscertPic = true;
            certStorageType = storageType;
            this.certType = certType;
            this.certId = certId;
            unUploadArchives.Clear();
            archivesList.Clear();

            //中登使用离线模式
            cbi.IsOffLine = true;
            ImageInfoTypeTree.Init("9", "", "", cbi.IsOffLine, rootInfoType);

            // Images are read only when a certificate number was given.
            if (certId.Length > 0)
            {
                //客户信息图片
                object[] ret = cbi.CertInfoPicAndKeysSearch(certType, certId, storageType);
                archives = new ArrayList();
                DataTable dt = ((DataSet)ret[0]).Tables[0];
                object[] pics = (object[])ret[1];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    archives.Add(new EleArchives(dt.Rows[i], (byte[])pics[i]));
                }
                loadImage("");
            }

            // As in Init(imageIndexno), there is no type choice here, so the tree panel is
            // collapsed.
            splitContainer1.SplitterDistance = 0;
            splitContainer1.Panel1Collapsed = true;
        }

        /// <summary>
        /// 当前显示类别
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedInfoType
        {
            // Empty when no node is selected; CanUp and AddPic rely on this.
            get { return ImageInfoTypeTree.SelectedInfoType; }
        }

        /// <summary>
        /// Read by ShowImageInfo when deciding whether the delete button appears.
        /// </summary>
        public bool ReadOnly
        {
            get { return isreadonly; }
            set { isreadonly =value; }
        }

        /// <summary>
        /// 是否可以上传
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanUp
        {
            get
            {
                // No selected type means nothing can be uploaded.
                if (SelectedInfoType.Length == 0) return false;

                // The selected type's IMAGE_UPLOAD flag decides the answer.
                ImageInfoTypeItem item = imgtype.GetImageInfoTypeItem(SelectedInfoType);
                return item.IMAGE_UPLOAD;
            }
        }

        /// <summary>
        /// Without split rules the whole file becomes one archive of the selected type; with rules
        /// it is cut into one archive per rule, and pieces for other types are queued and counted
        /// on their own tree node. New archives go to index 0 and become the one shown.
        /// </summary>
        public void AddPic(string filename)
        {
            // The background save walks unUploadArchives; it is left alone until the save ends.
            if (backgroundWorkerSave.IsBusy)
                throw new Exception("正在保存,请稍候...");
            // The limit of the selected type is checked before anything changes, so a full type
            // throws with no archive added.
            if (ImageInfoTypeTree.IsMaxCount)
                throw new Exception("该类别已经达到最大的上传数量了");

            // An empty array means the selected type has no split rules.
            ImageInfoSplitItem[] splits = imgsplit.GetSplitItems(SelectedInfoType);
            if (splits.Length == 0)
            {
                string business_type = imgtype.GetImageInfoTypeItem(SelectedInfoType).BUSINESS_TYPE;
                EleArchives archive = new EleArchives(filename, SelectedInfoType, business_type);
                archives.Insert(0, archive);
                unUploadArchives.Add(archive);
                // Adds one to the upload count shown for the selected node.
                ImageInfoTypeTree.SetImageUploadAmount(1);
            }
            else
            {
                // A copy made while the stream is open: an image read from a stream needs it
                // for as long as it is drawn.
                Image oldimage;
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                using (Image img = Image.FromStream(fs)) oldimage = new Bitmap(img);
                // Each rule yields one piece; if ImageSplit throws on a bad rule, pieces already
                // queued by earlier rules stay queued.
                for (int i = 0; i < splits.Length; i++)
                {
                    // The piece is converted for the rule's own type, not for the selected type.
                    EleArchives archive = ImageSplit(oldimage, splits[i]);
                    // Pieces of the selected type join the list on screen.
                    if (splits[i].SPLIT_INFO_TYPE.Equals(SelectedInfoType))
                    {
                        archives.Insert(0, archive);
                        unUploadArchives.Add(archive);
                        ImageInfoTypeTree.SetImageUploadAmount(1);
                    }
                    else
                    {
                        //在类别树里面查找
                        for (int j = 0; j < ImageInfoTypeTree.Nodes.Count; j++)
                        {
                            // Each root is searched depth first for the node whose Tag equals the
                            // piece's type.
                            TreeNode node = FindNode(ImageInfoTypeTree.Nodes[j], splits[i].SPLIT_INFO_TYPE);
                            if (node != null)
                            {
                                // A full target type only gets a message and the piece is skipped,
                                // unlike the selected type, which throws.
                                if (ImageInfoTypeTree.GetIsMaxCount(splits[i].SPLIT_INFO_TYPE))
                                    ClientInfo.ShowInfo("该类别已经达到最大的上传数量了");
                                else
                                {
                                    ArrayList tmparchives = null;
                                    if (archivesList.ContainsKey(splits[i].SPLIT_INFO_TYPE)) tmparchives = (ArrayList)archivesList[splits[i].SPLIT_INFO_TYPE];
                                    else tmparchives = new ArrayList();
                                    tmparchives.Insert(0, archive);
                                    unUploadArchives.Add(archive);
                                    // The count goes to the node that was found, not to the
                                    // selected node.
                                    ImageInfoTypeTree.SetImageUploadAmount(node, 1);
                                }
                            }
                        }
                    }
                }
            }

            // The event is raised once for the whole call, even when several pieces were added.
            ImageCountChanged(true);
            // Index 0 is the newest archive, because every addition is inserted at the front.
            currentImage = 0;
            ShowImageInfo();
        }

        /// <summary>
        /// 图片分割
        /// </summary>
        /// <param name="newimage">目标图片</param>
        /// <param name="itemsplit">分割条件</param>
        private EleArchives ImageSplit(Image newimage, ImageInfoSplitItem itemsplit)
        {
            // The rule's rectangle must have a positive size and lie inside the image: with
            // PIC_LEFT 100 and PIC_WIDTH 300, an image 350 pixels wide fails because 400 > 350.
            if (itemsplit.PIC_WIDTH <= 0 || itemsplit.PIC_HEIGHT <= 0)
            {
                throw new Exception("配置信息错误,拆分图片的宽度或高度不能小于等于0");
            }
            if (itemsplit.PIC_LEFT + itemsplit.PIC_WIDTH > newimage.Width)
            {
                throw new Exception("图片的宽度太小,不能拆分图片");
            }

            if (itemsplit.PIC_TOP + itemsplit.PIC_HEIGHT > newimage.Height)
            {
                throw new Exception("图片的高度太小,不能拆分图片");
            }

            // The piece is drawn pixel for pixel from srcRect into a bitmap of the same size, so
            // no scaling takes place.
            Bitmap bitmap = new Bitmap(itemsplit.PIC_WIDTH, itemsplit.PIC_HEIGHT);
            Graphics g = Graphics.FromImage(bitmap);
            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(itemsplit.PIC_WIDTH, itemsplit.PIC_HEIGHT));
            Rectangle srcRect = new Rectangle(new Point(itemsplit.PIC_LEFT, itemsplit.PIC_TOP), new Size(itemsplit.PIC_WIDTH, itemsplit.PIC_HEIGHT));
            g.DrawImage(newimage,  //要改变大小的图片
                destRect, //目标位置
                srcRect, //源图象的矩形区域
                GraphicsUnit.Pixel); //度量单位
            MemoryStream ms = new MemoryStream();
            // The piece is written to memory as BMP before the bitmap is freed; the stream then
            // holds the only copy.
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            g.Dispose();
            bitmap.Dispose();

            ImageInfoTypeItem item = imgtype.GetImageInfoTypeItem(itemsplit.SPLIT_INFO_TYPE);
            // ConvertPicture of the target type turns the stream into a file and returns its name,
            // which the new archive then points to.
            string filename = item.ConvertPicture(ms);
            ms.Close();

            string business_type = imgtype.GetImageInfoTypeItem(itemsplit.SPLIT_INFO_TYPE).BUSINESS_TYPE;
            return new EleArchives(filename, itemsplit.SPLIT_INFO_TYPE, business_type);
        }

        /// <summary>
        /// 存储修改
        /// </summary>
        public void SavePicInfo()
        {
            // Copies the remark box and the key input values back into the archive on screen, so
            // edits survive navigation, a change of type and an upload; callers run it before they
            // change the shown archive.
            if (PicBoxView1.Tag != null)
            {
                EleArchives archive = (EleArchives)PicBoxView1.Tag;
                archive.ImageRemark = TsTxtRemark.Text;
                // Copying stops at the shorter of the configured key items and the archive's key
                // array; before any type has shown its key items there are none.
                for (int i = 0; items != null && i < items.Length && i < archive.PicinfoKey.Length; i++)
                {
                            // Position i of the archive's keys takes the value of the i-th
                            // configured input item.
                            archive.PicinfoKey[i] = items[i].InputControlValue;
                }
            }
        }

        /// <summary>
        /// 类别是否已经填满
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsFull
        {
            // Besides returning false, the getter shows an error and selects the first type below
            // its minimum, which raises AfterSelect and loads that type.
            get
            {
                // Null means every type has met its minimum count.
                TreeNode node = GetUnFullNode();
                if (node != null)
                {
                    ClientInfo.ShowError(node.Text + ",未达到最小上传数!");
                    ImageInfoTypeTree.SelectedNode = node;
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the first tree node, in the order GetUnFullInfoTypes lists the types, whose type
        /// is below its minimum; types not found in the tree are skipped, and null means none.
        /// </summary>
        public TreeNode GetUnFullNode()
        {
            //在类别树里面查找
            string[] types = ImageInfoTypeTree.GetUnFullInfoTypes();
            for (int i = 0; i < types.Length; i++)
            {
                for (int j = 0; j < ImageInfoTypeTree.Nodes.Count; j++)
                {
                    TreeNode node = FindNode(ImageInfoTypeTree.Nodes[j], types[i]);
                    if (node != null)
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order depth-first search comparing info_type with each node's Tag string; a node's
        /// Tag must not be null or the call throws.
        /// </summary>
        private TreeNode FindNode(TreeNode node, string info_type)
        {
            if (info_type.Equals(node.Tag.ToString()))
            {
                return node;
            }

            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode tmp = FindNode(node.Nodes[i], info_type);
                if (tmp != null) return tmp;
            }
            return null;
        }

        /// <summary>
        /// 是否还有没有保存的图片
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasUnUpload
        {
            get
            {
                return unUploadArchives.Count > 0;
            }
        }

        /// <summary>
        /// Synchronous upload on the UI thread, used in offline mode; the first failure stops the
        /// loop, is shown, and the count of archives uploaded before it is still reported.
        /// </summary>
        private void Save()
        {
            iupcount = 0;
            try
            {
                for (int i = 0; i < unUploadArchives.Count; i++)
                {
                    EleArchives archive = (EleArchives)unUploadArchives[i];
                    //未上传过的就上传
                    if (archive.ImageIndex.Length == 0)
                    {
                        ImageInfoTypeItem item = imgtype.GetImageInfoTypeItem(archive.InfoType);
                        // ImageSize and MaxPicSize are both in KB, so a 600 KB file against a 500
                        // KB limit throws and stops the loop.
                        if (archive.ImageSize > item.MaxPicSize)
                            throw new Exception(item.TYPE_NAME + "的文件大小不能超过" +
                                                item.MaxPicSize.ToString() + "KB");

                        // Certificate images and customer images are stored through different
                        // calls; the returned index marks the archive as uploaded.
                        if (iscertPic)
                            archive.ImageIndex = cbi.CertPlusInfoAdd(certType, certId, certStorageType, archive);
                        else
                            archive.ImageIndex = cbi.CustPlusInfoAdd(branch_code, cap_acc, archive);

                        // Removing at i and stepping i back keeps the loop on the element that
                        // slid into slot i: with [a, b], uploading a makes b the new slot 0, which
                        // is read next.
                        unUploadArchives.RemoveAt(i);
                        i--;
                        iupcount++;
                    }
                }
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }

            if (iupcount > 0)
                ClientInfo.ShowInfo("资料保存成功,总共保存了" + iupcount.ToString() + "个文档!");
        }

        /// <summary>
        /// 上传
        /// </summary>
        public void Upload()
        {
            // Only one upload may run at a time; AddPic and DeletePic refuse under the same
            // condition, so the queue is not changed while the worker walks it.
            if (backgroundWorkerSave.IsBusy)
            {
                throw new Exception("正在保存,请稍候...");
            }
            if (unUploadArchives.Count > 0)
            {
                // The shown archive's last edits are stored first so they are uploaded too.
                SavePicInfo();

                if (cbi.IsOffLine)
                    Save();
                else
                {
                    // The status message is keyed by the worker's hash code; RunWorkerCompleted
                    // and DisposeThread reset it with the same key.
                    StatusMessage.ShowDynamicMessage(backgroundWorkerSave.GetHashCode(), "正在保存,请稍候...");
                    backgroundWorkerSave.RunWorkerAsync();
                }
            }
            else throw new Exception("没有未保存的图片!");
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls; like Save it uploads every queued
        /// archive without an index, but chooses branch or customer storage by cap_acc and passes
        /// each field separately.
        /// </summary>
        private void backgroundWorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                iupcount = 0;
                for (int i = 0; i < unUploadArchives.Count; i++)
                {
                    EleArchives archive = (EleArchives)unUploadArchives[i];
                    //未上传过的就上传
                    if (archive.ImageIndex.Length == 0)
                    {
                        ImageInfoTypeItem item = imgtype.GetImageInfoTypeItem(archive.InfoType);
                        if (archive.ImageSize > item.MaxPicSize)
                            throw new Exception(item.TYPE_NAME + "的文件大小不能超过" +
                                                item.MaxPicSize.ToString() + "KB");
                        // A non-empty account means customer images; otherwise they belong to the
                        // branch.
                        if (cap_acc.Length > 0)
                            archive.ImageIndex = cbi.CustPlusInfoAdd(branch_code, cap_acc, archive.InfoType, archive.ImageRemark, archive.PicinfoKey, archive.data, archive.FileExt, archive.ImageSize.ToString());
                        else
                            //营业部图片
                            archive.ImageIndex = cbi.BranchPlusInfoAdd(branch_code, archive.InfoType, archive.ImageRemark, archive.PicinfoKey, archive.data, archive.FileExt, archive.ImageSize.ToString());
                        // Same remove-and-step-back as in Save, so each remaining archive is
                        // visited once.
                        unUploadArchives.RemoveAt(i);
                        i--;
                        iupcount++;
                    }
                }
            }
            catch (Exception error)
            {
                // A failure is passed on to RunWorkerCompleted as e.Error unless cancellation was
                // requested, in which case it is dropped.
                if (!backgroundWorkerSave.CancellationPending)
                    throw error;
            }
            finally
            {
                // The count is stored even after a failure, and a pending cancel marks the run as
                // cancelled so that the completion handler shows nothing. The loop never polls
                // CancellationPending, so uploads already started keep going.
                e.Result = iupcount;
                if (backgroundWorkerSave.CancellationPending)
                    e.Cancel = true;  
            }
        }

        /// <summary>
        /// Raised on the thread that started the worker; the status line returns to ready in every
        /// case.
        /// </summary>
        private void backgroundWorkerSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StatusMessage.ShowStaticMessage(backgroundWorkerSave.GetHashCode(), "就绪");

            // A cancelled run comes from DisposeThread while the control is closing, so no message
            // is shown.
            if (e.Cancelled)
            {

            }
            else
            {
                if (e.Error != null)
                {
                    ClientInfo.ShowError(e.Error.Message);
                }
                // The field iupcount is read rather than e.Result; it can be above zero after an
                // error, in which case both messages appear.
                if (iupcount > 0)
                    ClientInfo.ShowInfo("资料保存成功,总共上传了" + iupcount.ToString() + "个文档!");
            }
        }

        /// <summary>
        /// After a delete the first archive of the list is shown.
        /// </summary>
        private void btnDeletePic_Click(object sender, EventArgs e)
        {
            try
            {
                DeletePic(true);
                currentImage = 0;
                ShowImageInfo();
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        /// <summary>
        /// Deletes the archive held in PicBoxView1.Tag: an uploaded one is deleted on the server
        /// (after confirmation when isShowCheck is true), a local one is only taken off the upload
        /// queue; either way it is removed from the list at currentImage.
        /// </summary>
        public void DeletePic(bool isShowCheck)
        {
            if (backgroundWorkerSave.IsBusy)
                throw new Exception("正在保存,请稍候...");
            EleArchives archive = (EleArchives)PicBoxView1.Tag;
            if (archive.ImageIndex.Length > 0)
            {
                if (isShowCheck)
                {
                    // Cancel returns before anything is deleted or any count changes.
                    if( MessageBox.Show("确实要删除该文件吗?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).Equals(DialogResult.Cancel) )
                        return;
                }
                if (iscertPic)
                    cbi.CertPlusInfoDel(certType, certId, certStorageType, archive.ImageIndex);
                else
                    cbi.CustPlusInfoDel(branch_code, cap_acc, archive.ImageIndex);
            }
            else
                unUploadArchives.Remove(archive);

            // Relies on the archive in Tag sitting at currentImage, which ShowImageInfo keeps
            // true.
            archives.RemoveAt(currentImage);
            // The count is taken off the selected node.
            ImageInfoTypeTree.SetImageUploadAmount(-1);
            ImageCountChanged(false);
        }

        /// <summary>
        /// Switching type stores edits to the previous archive, rebuilds the key input rows for the
        /// new type's business type, then takes the type's archive list from the cache or builds
        /// it, and shows its first item.
        /// </summary>
        private void ImageInfoTypeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // This must come before items is replaced, because SavePicInfo reads the old
                // type's input items.
                SavePicInfo();
                string infotype = e.Node.Tag.ToString();
                string business_type = imgtype.GetImageInfoTypeItem(infotype).BUSINESS_TYPE;
                InfoTypeChanged(infotype);
                // Every row but the first is removed, and the table height falls back to that
                // first row's height.
                tableLayoutPanel.Controls.Clear();
                tableLayoutPanel.RowCount = 1;
                for (int i = tableLayoutPanel.RowStyles.Count - 1; i > 0; i--)
                {
                    tableLayoutPanel.RowStyles.RemoveAt(i);
                }
                tableLayoutPanel.Height =  Convert.ToInt32( tableLayoutPanel.RowStyles[0].Height );

                // One table row per key item, at rows 1 to n: label in column 0, input control in
                // column 1.
                items = cfg.GetItems(business_type);
                for (int i = 0; i < items.Length; i++)
                {
                    addInputRow();
                    tableLayoutPanel.Controls.Add(items[i].CreateLable(), 0, i + 1);
                    tableLayoutPanel.Controls.Add(items[i].CreateInputControl(), 1, i + 1);
                }

                // The group box is 20 pixels taller than the table when there are items: with a
                // 1-pixel first row and two 30-pixel rows, 61 becomes 81.
                groupBox1.Height = tableLayoutPanel.Height;
                if (items.Length > 0)
                    groupBox1.Height += 20;

                // A cached list is reused, so server-side changes show only after an Init clears
                // the cache.
                if (archivesList.ContainsKey(infotype))
                {
                    archives = (ArrayList)archivesList[infotype];
                }
                else
                {
                    archives = new ArrayList();
                    // The server is asked only when the tree reports stored images for this type;
                    // otherwise the list starts empty.
                    if (ImageInfoTypeTree.ImageUploadAmount(infotype) > 0)
                    {
                        object[] ret = cbi.CustInfoPicAndKeysSearch(branch_code, cap_acc, infotype);

                        //加上未上传的
                        for (int i = 0; i < unUploadArchives.Count; i++)
                        {
                            EleArchives archive = (EleArchives)unUploadArchives[i];
                            //添加符合条件的
                            if (archive.InfoType.Equals(SelectedInfoType))
                                archives.Add(archive);
                        }

                        DataTable dt = ((DataSet)ret[0]).Tables[0];
                        object[] pics = (object[])ret[1];
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            archives.Add(new EleArchives(dt.Rows[i], (byte[])pics[i]));
                        }
                    }
                    // The list is cached even when empty, so later additions to this type land in
                    // the cached list.
                    archivesList.Add(infotype, archives);

                }


                // Repeats the row rebuild for the same business type and shows the archive at
                // index 0.
                loadImage(business_type);

            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        /// <summary>
        /// Moves the dragged archive to the type node it is dropped on, after checking that the
        /// type accepts uploads and differs from the current one, and after the user confirms.
        /// </summary>
        private void ImageInfoTypeTree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Drop coordinates arrive in screen space and are turned into tree coordinates
                // before the hit test.
                Point clientPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode node = ((TreeView)sender).GetNodeAt(clientPoint);

                // A drop on empty space does nothing.
                if (node == null) return;
                //获取拖动的
                string infotype = node.Tag.ToString();

                ImageInfoTypeItem item = imgtype.GetImageInfoTypeItem(infotype);
                if (!item.IMAGE_UPLOAD)
                {
                    ClientInfo.ShowInfo(item.TYPE_NAME + "不能添加图片!");
                    return;
                }

                // The archive is the one passed to DoDragDrop in PicBoxView1_MouseDown.
                EleArchives archive = (EleArchives)e.Data.GetData(typeof(EleArchives));

                if (archive.InfoType.Equals(infotype))
                {
                    ClientInfo.ShowInfo("该图片已经在" + item.TYPE_NAME + "里了");
                    return;
                }

                if ( (DialogResult.OK).Equals( MessageBox.Show("确实要把该图片移到" + item.TYPE_NAME + "吗?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ) )
                {
                    // Removes it from the current type (on the server too when uploaded) before
                    // the target is selected, since DeletePic works on the list and index on
                    // screen.
                    DeletePic(false);
                    // Selecting the node raises AfterSelect, which makes archives the target
                    // type's list; AddPic depends on this because it uses SelectedInfoType.
                    ImageInfoTypeTree.SelectedNode = node;
                    // The stored bytes are rewritten as a file by the target type's ConvertPicture
                    // and added as a new, unuploaded archive.
                    AddPic(item.ConvertPicture(archive.data));
                }

            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        /// <summary>
        /// 添加输入行
        /// </summary>
        public void addInputRow()
        {
            // Each added row is 30 pixels and the table grows by the same amount, so its height
            // always equals the sum of its rows.
            const int sheight = 30;
            tableLayoutPanel.RowCount += 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, Convert.ToSingle(sheight)));
            tableLayoutPanel.Height += sheight;
        }

        /// <summary>
        /// Clears the key input rows, rebuilds them only when business_type is non-empty (an empty
        /// value leaves items as it was), then shows the first archive.
        /// </summary>
        private void loadImage(string business_type)
        {
            try
            {
                // ShowImageInfo also clears the view for an empty list.
                if (archives.Count == 0)
                {
                    PicBoxView1.Image = null;
                }

                tableLayoutPanel.Controls.Clear();
                tableLayoutPanel.RowCount = 1;
                for (int i = tableLayoutPanel.RowStyles.Count - 1; i > 0; i--)
                {
                    tableLayoutPanel.RowStyles.RemoveAt(i);
                }
                tableLayoutPanel.Height = Convert.ToInt32(tableLayoutPanel.RowStyles[0].Height);
                //创建labal以及其关键字输入框 
                if (business_type.Length > 0)
                {
                    items = cfg.GetItems(business_type);
                    for (int i = 0; i < items.Length; i++)
                    {
                        addInputRow();
                        tableLayoutPanel.Controls.Add(items[i].CreateLable(), 0, i + 1);
                        tableLayoutPanel.Controls.Add(items[i].CreateInputControl(), 1, i + 1);
                    }

                    groupBox1.Height = tableLayoutPanel.Height;
                    if (items.Length > 0)
                        groupBox1.Height += 20;
                }
                currentImage = 0;
                ShowImageInfo();
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        /// <summary>
        /// 显示图片消息
        /// </summary>
        public void ShowImageInfo()
        {
            // Shows archives[currentImage] with its size, dimensions, remark, uploader and key
            // values and decides which tools are offered; an empty list or an index past its end
            // resets every field instead.
            if (archives.Count > 0 && currentImage < archives.Count)
            {
                EleArchives archive = (EleArchives)archives[currentImage];
                // Tag is how all other handlers find the archive on screen.
                PicBoxView1.Tag = archive;
                PicBoxView1.Image = archive.Picture;
                // Non-picture documents get no image toolbar and the open/save menu instead of the
                // image menu.
                if (archive.IsPicture)
                {
                    LabXiS.Text = PicBoxView1.Image.Width.ToString() + "*" + PicBoxView1.Image.Height.ToString();
                    toolStrip2.Visible = true;
                    panel1.ContextMenuStrip = contextMenuPic;
                }
                else
                {
                    LabXiS.Text = "";
                    toolStrip2.Visible = false;
                    panel1.ContextMenuStrip = contextMenuStripSave;
                }
                LabPicSize.Text = archive.ImageSize.ToString();

                // The label takes the image's size so that the auto-scrolling panel1 shows
                // scrollbars for large images.
                PicBoxView1.Height = PicBoxView1.Image.Height;
                PicBoxView1.Width = PicBoxView1.Image.Width;

                // Shown as position and total, with a one-based position: index 2 of 5 reads 3/5.
                LabPicNumValue.Text = (currentImage + 1).ToString() + "/" + archives.Count.ToString();

                // Key values are matched to input items by position, up to the shorter of the two
                // as in SavePicInfo.
                if (items != null)
                    for (int i = 0; i < archive.PicinfoKey.Length && i < items.Length; i++)
                    {
                        Control control = items[i].CreateInputControl();
                        // Keys and input items are matched by position; uploaded archives get
                        // read-only text boxes or disabled controls.
                        items[i].InputControlValue = archive.PicinfoKey[i];
                        //如果上传过,则只读;
                        if (control is TextBox)
                            ((TextBox)control).ReadOnly = archive.ImageIndex.Length > 0;
                        else
                            control.Enabled = archive.ImageIndex.Length == 0;
                    }

                TsTxtRemark.Text = archive.ImageRemark;

                // Remarks can only be edited before the upload.
                TsTxtRemark.ReadOnly = archive.ImageIndex.Length > 0;
                TsTxtUploadMan.Text = archive.ImageUploadMan;
                TsTxtUploadTime.Text = archive.ImageUploadTime;

                // Deleting needs a writable control and the current user as uploader.
                bool candel = !isreadonly && TsTxtUploadMan.Text.Equals(ClientInfo.user_code);
                //存储与后台资料需要审批(目前中登需要)，如果传入有 <= 当天，则不允许删除
                if (candel && !iscertPic && archive.ImageIndex.Length > 0)
                {
                    // The index is parsed as a number and must be above last_check_pic_index: with
                    // 1000 stored, "1001" may be deleted and "1000" may not.
                    candel = (Int64.Parse(archive.ImageIndex) > last_check_pic_index);
                }

                btnDeletePic.Visible = candel;
                toolStripSeparatorDel.Visible = btnDeletePic.Visible;
                // Cropping is offered only for pictures not yet uploaded; the 4:3 button follows
                // the free-crop button.
                toolStripButtonCut.Visible = archive.ImageIndex.Length == 0 && archive.IsPicture;
                toolStripButtonAlignToGridHS.Visible = toolStripButtonCut.Visible;
            }
            else
            {
                // With no archive the label shrinks to one pixel and every field returns to its
                // designer default.
                PicBoxView1.Tag = null;
                PicBoxView1.Image = null;
                PicBoxView1.Height = 1;
                PicBoxView1.Width = 1;
                LabPicSize.Text = "0";
                LabPicNumValue.Text = "0/0";
                LabXiS.Text = "0*0";
                TsTxtRemark.Text = "";
                TsTxtRemark.ReadOnly = true;
                TsTxtUploadMan.Text = "";
                TsTxtUploadTime.Text = "";
                btnDeletePic.Visible = false;
                toolStripSeparatorDel.Visible = false;
                toolStripButtonCut.Visible= false;
                toolStripButtonAlignToGridHS.Visible = false;
            }
        }

        /// <summary>
        /// Each navigation button stores edits to the shown archive before moving and does nothing
        /// at the list edge, e.g. First when already at index 0.
        /// </summary>
        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            if (archives != null)
            {
                if (archives.Count == 0)
                    PicBoxView1.Image = null;
                else
                {
                    if (currentImage != 0)
                    {
                        SavePicInfo();
                        currentImage = 0;
                        ShowImageInfo();
                    }

                }
            }
        }

        private void btnFrontPage_Click(object sender, EventArgs e)
        {
            if (archives != null)
            {
                if (archives.Count == 0)
                    PicBoxView1.Image = null;
                else
                {
                    // Previous works only above index 0.
                    if (currentImage > 0)
                    {
                        SavePicInfo();
                        currentImage--;
                        ShowImageInfo();
                    }

                }

            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (archives != null)
            {
                if (archives.Count == 0)
                    PicBoxView1.Image = null;
                else
                {
                    // Next works only below the last index: with 3 archives at index 2 it does
                    // nothing.
                    if (currentImage < (archives.Count - 1))
                    {
                        SavePicInfo();
                        currentImage++;
                        ShowImageInfo(); 
                    }
                }

            }
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            if (archives != null)
            {
                if (archives.Count == 0)
                    PicBoxView1.Image = null;
                else
                {
                    // Last jumps to Count - 1 unless already there.
                    if (currentImage != (archives.Count - 1))
                    {
                        SavePicInfo();
                        currentImage = (archives.Count - 1);
                        ShowImageInfo(); 
                    }

                }

            }
        }

        //显示更改后的图片
        private void ShowNewImage(Image originalImage)
        {
            // Puts a rotated, flipped, zoomed or original image on screen and sizes the label to
            // it, one pixel square for null.
            Image shown = PicBoxView1.Image;
            PicBoxView1.Image = originalImage;
            // A view made by a rotate, flip or zoom is released once replaced; the archive's own
            // picture is kept.
            if (shown != null && shown != originalImage && shown != ((EleArchives)PicBoxView1.Tag).Picture) shown.Dispose();
            if (originalImage != null)
            {
                PicBoxView1.Width = PicBoxView1.Image.Width;
                PicBoxView1.Height = PicBoxView1.Image.Height;
            }
            else
            {
                PicBoxView1.Width = 1;
                PicBoxView1.Height = 1;
            }
        }

        /// <summary>
        /// Rotates a copy of the current view 90 degrees clockwise, so the result builds on any
        /// zoom or earlier rotation.
        /// </summary>
        private void MenuItemPicCircumvolveRight_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            Image img = new Bitmap(PicBoxView1.Image);
            img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            ShowNewImage(img);
        }

        /// <summary>
        /// A 270-degree clockwise turn, i.e. 90 degrees counter-clockwise, of a copy of the current
        /// view.
        /// </summary>
        private void MenuItemPicCircumvolveLeft_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            Image img = new Bitmap(PicBoxView1.Image);
            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            ShowNewImage(img);
        }

        private void MenuItemPicOverturnLeft_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            Image img = (Image)PicBoxView1.Image.Clone();// Mono flips nothing in a new Bitmap copy: flip a clone.
            img.RotateFlip(RotateFlipType.RotateNoneFlipX);//左右翻转
            ShowNewImage(img);
        }

        private void MenuItemPicOverturnUp_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            Image img = (Image)PicBoxView1.Image.Clone();// Mono flips nothing in a new Bitmap copy: flip a clone.
            // A 180-degree turn followed by a horizontal mirror gives a vertical flip.
            img.RotateFlip(RotateFlipType.Rotate180FlipX);//上下翻转
            ShowNewImage(img);
        }

        /// <summary>
        /// Scales the archive's own picture to fit the panel, so earlier zooms, rotations and flips
        /// are dropped; an image that already fits is left as shown.
        /// </summary>
        private void MenuItemPicFitSize_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            try
            {
                EleArchives archive = (EleArchives)PicBoxView1.Tag;
                Image originalImage = archive.Picture;
                if (originalImage.Height <= panel1.Height &&
                    originalImage.Width <= panel1.Width) return;

                // The larger of the two ratios against the panel size less 4 pixels wins: 1600x900
                // in a 404x304 panel gives 1600/400 = 4 and 900/300 = 3, so 4 is used and the
                // result is 400x225.
                double rate = Convert.ToDouble(originalImage.Width) / (panel1.Width - 4);
                double newrate = Convert.ToDouble(originalImage.Height) / (panel1.Height - 4);
                if (newrate > rate) rate = newrate;
                Image img = new Bitmap(originalImage,
                    Convert.ToInt32((originalImage.Width /rate)),
                    Convert.ToInt32((originalImage.Height / rate)));
                ShowNewImage(img);
            }
            catch ( Exception error )
            {
                 ClientInfo.ShowError( error );
            }

        }

        /// <summary>
        /// Shows the archive's own picture again, undoing every view change.
        /// </summary>
        private void MenuItemPicOriginalSize_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            EleArchives archive = (EleArchives)PicBoxView1.Tag;
            ShowNewImage(archive.Picture);
        }

        /// <summary>
        /// Enlarges the current view by 1.2 on both sides: 500 becomes 600.
        /// </summary>
        private void MenuItemPicZoomOut_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            Image img = new Bitmap(PicBoxView1.Image,
                Convert.ToInt32((PicBoxView1.Image.Width * 1.2)), 
                Convert.ToInt32((PicBoxView1.Image.Height * 1.2)));
            ShowNewImage(img);
        }

        /// <summary>
        /// Shrinks the current view to 0.8 of its size; after an enlarge this does not return the
        /// old size: 500, then 600, then 480.
        /// </summary>
        private void MenuItemPicZoomIn_Click(object sender, EventArgs e)
        {
            if (PicBoxView1.Image == null) return;
            Image img = new Bitmap(PicBoxView1.Image,
                Convert.ToInt32((PicBoxView1.Image.Width * 0.8)),
                Convert.ToInt32((PicBoxView1.Image.Height * 0.8)));
            ShowNewImage(img);
        }

        /// <summary>
        /// Prints the current view, with any zoom or rotation, as a single page on the default
        /// printer.
        /// </summary>
        private void MenuItemPicPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (PicBoxView1.Image == null)
                {
                    ClientInfo.ShowError("没有图片可以打印!");
                    return;
                }
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
                pd.Print();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            } 
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // 不做变换地绘出位图
            Graphics g = e.Graphics;
            // The image is drawn at its own size with the top-left corner at (30, 30) in page
            // units.
            g.DrawImage(PicBoxView1.Image, new Point(30, 30));
        }

        /// <summary>
        /// Opens the document in the program the system associates with its extension: the source
        /// file when it still exists, otherwise the stored bytes written to a fixed temporary name
        /// that is overwritten on each use.
        /// </summary>
        private void MenuItemFileOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (PicBoxView1.Image == null)
                {
                    ClientInfo.ShowError("没有文件可以打开!");
                    return;
                }
                EleArchives archive = (EleArchives)PicBoxView1.Tag;
                string filepath = "";
                if (archive.FullName.Length > 0 && System.IO.File.Exists(archive.FullName))
                {
                    filepath = archive.FullName;
                }
                else
                {
                    filepath = Path.GetTempPath() + "TempMenuItemFileOpen" + archive.FileExt;
                    FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);

                    fs.Write(archive.data, 0, archive.data.Length);
                    fs.Close();
                }

                Process.Start(filepath);
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            } 
        }

        /// <summary>
        /// Saves the stored bytes under a name the user chooses; the filter limits the choice to
        /// the archive's extension, and view changes are not saved.
        /// </summary>
        private void MenuItemSaveOther_Click(object sender, EventArgs e)
        {
            try
            {
                if (PicBoxView1.Image == null)
                {
                    ClientInfo.ShowError("没有文件可以保存!");
                    return;
                }

                EleArchives archive = (EleArchives)PicBoxView1.Tag;

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = "另存为";
                dialog.Filter = "*" + archive.FileExt + "|*" + archive.FileExt;
                dialog.DefaultExt = archive.FileExt;

                if ( (DialogResult.OK).Equals( dialog.ShowDialog() ) )
                {
                    FileStream fs = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write);
                    fs.Write(archive.data, 0, archive.data.Length);
                    fs.Close();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            } 
        }

        /// <summary>
        /// Accepts whatever effect the source offers; the type tree uses this handler too, so it
        /// accepts drops.
        /// </summary>
        private void PicBoxView1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Opens non-picture documents; for pictures it switches between the full layout and an
        /// enlarged view with the tree panel and the remark group hidden. Nothing happens while the
        /// splitter distance is 1 or less.
        /// </summary>
        private void PicBoxView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (splitContainer1.SplitterDistance > 1)
                {
                    if (PicBoxView1.Image == null) return;
                    EleArchives archive = (EleArchives)PicBoxView1.Tag;
                    if (!archive.IsPicture)
                    {
                        MenuItemFileOpen_Click(null, null);
                        return;
                    }
                    if (splitContainer1.Panel1Collapsed)
                    {
                        splitContainer1.Panel1Collapsed = false;
                        groupBox2.Visible = true;
                        ImageZoomChanged(false);
                    }
                    else
                    {
                        splitContainer1.Panel1Collapsed = true;
                        groupBox2.Visible = false;
                        ImageZoomChanged(true);
                    }
                }
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }

        }

        /// <summary>
        /// Passing null event arguments makes toolStripButtonCut_Click start the fixed-ratio crop
        /// instead of the free one.
        /// </summary>
        private void toolStripButtonAlignToGridHS_Click(object sender, EventArgs e)
        {
            toolStripButtonCut_Click(toolStripButtonAlignToGridHS, null);
        }

        /// <summary>
        /// 图片裁剪 
        /// </summary>
        private void toolStripButtonCut_Click(object sender, EventArgs e)
        {
            // Each call switches crop mode on or off; a real click (non-null arguments) selects a
            // free crop. Switching on clears the old frame and points.
            try
            {
                EleArchives archive = (EleArchives)PicBoxView1.Tag;
                isedit = !isedit;
                isfreecut = e != null;
                if (isedit)
                {
                    isdrag = false;
                    therectangle = new Rectangle(new Point(0, 0), new Size(0, 0));

                    startpoint = new Point(0, 0);
                    endpoint = new Point(0, 0);
                    screenStartPoint = new Point(0, 0);
                }
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        /// <summary>
        /// startpoint and endpoint are in PicBoxView1 client coordinates; screenStartPoint is
        /// startpoint in screen coordinates for the frame.
        /// </summary>
        private Point startpoint, screenStartPoint, endpoint;

        /// <summary>
        /// In crop mode a left press starts a new frame and a right press applies the selection;
        /// outside crop mode a single left press starts dragging the shown archive.
        /// </summary>
        private void PicBoxView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (isedit)
            {
                if (e.Button == MouseButtons.Left)
                {
                    isdrag = true;
                    Control c = (Control)sender;
                    startpoint = new Point(e.X, e.Y);
                    screenStartPoint = c.PointToScreen(startpoint);
                    // Redrawing the previous frame erases it, because the reversible frame inverts
                    // the screen.
                    ControlPaint.DrawReversibleFrame(therectangle, Color.RosyBrown, FrameStyle.Dashed);
                    therectangle.Width = 0;
                    therectangle.Height = 0;
                    therectangle.X = screenStartPoint.X;
                    therectangle.Y = screenStartPoint.Y;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    if (PicBoxView1.Image == null) return;
                    EleArchives archive = (EleArchives)PicBoxView1.Tag;
                    Image originalImage = archive.Picture;
                    // View coordinates are scaled to the archive's own picture by the height
                    // ratio: with a 2000-pixel original shown 500 pixels tall the rate is 4, and a
                    // selection from (10,20) to (110,95) becomes left 40, top 80, width 400,
                    // height 300.
                    double rate = (1.0 * originalImage.Height) / PicBoxView1.Image.Height;
                    int left = 0, top = 0;
                    if (endpoint.X < startpoint.X)
                        left = endpoint.X;
                    else
                        left = startpoint.X;
                    left = Convert.ToInt32(left * rate);

                    int width = Convert.ToInt32(Math.Abs(endpoint.X - startpoint.X) * rate);

                    if (endpoint.Y < startpoint.Y)
                        top = endpoint.Y;
                    else
                        top = startpoint.Y;
                    top = Convert.ToInt32(top * rate);

                    int height = Convert.ToInt32(Math.Abs(endpoint.Y - startpoint.Y) * rate);

                    // A press without a drag leaves width or height at 0 and nothing is cut.
                    if (width > 0 && height > 0)
                    {
                        Bitmap bitmap = new Bitmap(width, height);
                        Graphics g = Graphics.FromImage(bitmap);
                        Rectangle destRect = new Rectangle(new Point(0, 0),
                                                           new Size(width, height));
                        Rectangle srcRect = new Rectangle(new Point(left, top),
                                                          new Size(width, height));
                        g.DrawImage(originalImage, //要改变大小的图片
                                    destRect, //目标位置
                                    srcRect, //源图象的矩形区域
                                    GraphicsUnit.Pixel); //度量单位
                        g.Dispose();

                        MemoryStream ms = new MemoryStream();
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ImageInfoTypeItem item = imgtype.GetImageInfoTypeItem(SelectedInfoType);
                        // The old bytes, size and picture are kept so that a Cancel in the next
                        // dialog can restore them.
                        byte[] olddata = archive.data;
                        long oldsize = archive.ImageSize;
                        Image oldimage = archive.Picture;

                        // The cut is written as BMP, converted by the selected type's
                        // ConvertPicture and read back from the returned file as the new bytes.
                        archive.data = File.ReadAllBytes(item.ConvertPicture(ms));
                        // Size is in KB rounded up: 1025 bytes gives (1025 + 1023) / 1024 = 2.
                        archive.ImageSize = (archive.data.Length + 1023) / 1024;
                        // The new bitmap is kept as the archive's picture, so it is not disposed
                        // here.
                        archive.Picture = bitmap;
                        ShowImageInfo();

                        if (MessageBox.Show("确定要这样裁减吗?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).Equals(DialogResult.Cancel))
                        {
                            archive.data = olddata;
                            archive.ImageSize = oldsize;
                            archive.Picture = oldimage;
                            ShowImageInfo();
                        }
                        // Called with null arguments, this turns crop mode off after each applied
                        // or cancelled cut.
                        toolStripButtonCut_Click(toolStripButtonCut, null);
                    }
                    //贴图后,由于他将激发click事件,必须从右键关联菜单中恢复 
                    contextMenuPic.Tag = "1";
                }
            }
            else
            {
                // Only archives the user may delete can be dragged to another type; a double-click
                // is left for PicBoxView1_DoubleClick.
                if (btnDeletePic.Visible && e.Button == MouseButtons.Left && e.Clicks < 2)
                    this.DoDragDrop((EleArchives)PicBoxView1.Tag, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Erases the last frame, computes the new end point and draws the frame again at the new
        /// size.
        /// </summary>
        private void PicBoxView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isdrag)
            {
                ControlPaint.DrawReversibleFrame(therectangle, Color.RosyBrown, FrameStyle.Dashed);
                // In the fixed-ratio mode the height is 4/3 of the dragged width in integer
                // arithmetic: a drag 60 pixels right puts the end point 80 pixels below the start.
                if (isfreecut)
                    endpoint = new Point(e.X, e.Y);
                else
                    endpoint = new Point(e.X, startpoint.Y + (e.X - startpoint.X) * 4 / 3);
                Point point = PicBoxView1.PointToScreen(endpoint);
                    therectangle.Width = point.X - screenStartPoint.X;
                    therectangle.Height = point.Y - screenStartPoint.Y;
                    ControlPaint.DrawReversibleFrame(therectangle, Color.RosyBrown, FrameStyle.Dashed);
            }
        }

        private void PicBoxView1_MouseUp(object sender, MouseEventArgs e)
        {
            // Stops the frame from following the mouse; the last frame stays on screen until the
            // next left press erases it.
            isdrag = false;
        }

        /// <summary>
        /// 右键弹出菜单可用性判断
        /// </summary>
        private void contextMenuPic_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A right click that applied a crop set Tag to "1"; this cancels that one opening of
            // the menu and clears the flag.
            if (contextMenuPic.Tag != null)
            {
                contextMenuPic.Tag = null;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Run from Dispose outside design mode: asks a running upload to stop and resets the
        /// status line, as RunWorkerCompleted shows nothing for a cancelled run.
        /// </summary>
        private void DisposeThread()
        {
            try
            {
                if (backgroundWorkerSave.IsBusy)
                {
                    backgroundWorkerSave.CancelAsync();
                    StatusMessage.ShowStaticMessage(backgroundWorkerSave.GetHashCode(), "就绪");
                }
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
    }
}
