/*
 * Stores, lists and deletes customer image archives either through BaseService.service or on local
 * disk. Account-keyed calls use a local cache under cdp, laid out as branch\account\infoType\,
 * when IsOffLine is true, and the service otherwise. Certificate-keyed calls go to the service
 * when storageType is "1"; otherwise they use the flat folder from nss and name files
 * [certType_]certId_NN plus the extension. An offline add writes an image file and a metadata
 * DataSet file that share a tick-based stem, and the offline search reads them back as a pair. The
 * static flags read system parameters 1006 and 1011 to 1014 anew on every access.
 */
using System;
using System.Data;
using Fenbevel.Services;
using System.IO;
using Fenbevel.Data;

namespace Fenbevel.ImageManage.CustInfoManage
{
    /// <summary>
    /// 客户信息操作类
    /// </summary>
    public class CustBaseInfo
    {
        /// <summary>
        /// Root of the offline cache. It stays null until IsOffLine is set to true. Every offline
        /// branch below calls GetDirPathAndLogin on it, and so does the EleArchives overload of
        /// CustPlusInfoAdd, which does not check IsOffLine, so IsOffLine must be set true first.
        /// </summary>
        private CacheDirPath cdp = null;
        /// <summary>
        /// Created with the object: the certificate paths use it whenever storageType is not "1",
        /// whatever IsOffLine holds.
        /// </summary>
        Fenbevel.ImageManage.VoucInfoManage.NetSaveSetting nss = new Fenbevel.ImageManage.VoucInfoManage.NetSaveSetting();
        public bool IsOffLine
        {
            // Turning the flag on creates cdp once and recreates nss only if it was null. Turning
            // it off leaves both objects in place, so a later switch back reuses them.
            set
            {
                isOffLine = value;
                if (isOffLine) { if (cdp == null) cdp = new CacheDirPath(); }
                if (isOffLine) { if (nss == null) nss = (new Fenbevel.ImageManage.VoucInfoManage.NetSaveSetting()); }
            }
            get {
                return isOffLine;
            }
        }
        private bool isOffLine = false;

        /// <summary>
        /// Name of the per-account file that ModifyFullInfo writes. Its extension comes from
        /// OfflineLocalCacheType and is computed once, when the type initializes, not per call.
        /// </summary>
        public static string ModifyFullInfo_Filename = "ModifyFullInfo" + DataCache.GetExt(DataCachePolic.OfflineLocalCacheType);
        
        
        /// <summary>
        /// 客户号补位数
        /// </summary>
        /// <returns></returns>
        public static int Cappre
        {
            // Padding width for account numbers: parameter 1006 with default "0", read through a
            // new SysParamsDict on each access. Int32.Parse throws FormatException when the stored
            // value is not an integer.
            get { SysParamsDict spd = new SysParamsDict(); return Int32.Parse(spd.GetDictValue(1006, "0")); }
        }
        /// <summary>
        /// 数字转换成补位长字符串
        /// </summary>
        /// <param name="ShortString">源字符串</param>
        /// <returns></returns>
        public string ShortToLong(string ShortString)
        {
            // Left-pads with zeros only when the input is shorter than Cappre. With Cappre 8,
            // "1234" becomes "00001234", while "123456789" comes back unchanged and is never
            // truncated; Cappre 0 returns the input as is.
            if (Cappre > ShortString.Length) return ShortString.PadLeft(Cappre, '0');
            return ShortString;
        }

        /// <summary>
        /// 只允许缓存文件修改为补充资料的类型
        /// </summary>
        /// <param name="branch_code"></param>
        /// <param name="cap_acc"></param>
        /// <param name="archive"></param>
        /// <returns></returns>
        public string CustPlusInfoAdd(string branch_code, string cap_acc, EleArchives archive)
        {
            // The image and its metadata file share one stem, so an image carrying the metadata
            // extension would land on the same path and be overwritten by the metadata written
            // below.
            if (DataCache.GetExt(DataCachePolic.ModifyLocalCacheType).Equals(archive.FileExt))
                throw new Exception("文件扩展名不能为" + archive.FileExt);
            // The tick count is both the file stem and the return value. CustPlusInfoDel later
            // takes it as IMAGE_INDEX_NO and deletes every file named stem.*.
            string filetime = DateTime.Now.Ticks.ToString();
            // Layout is cache root, branch, account and info type, each ending in a backslash.
            // CustInfoPicAndKeysSearch reads this same folder, and GetUploadImageAmount counts
            // files per info-type subfolder.
            string savepath = cdp.GetDirPathAndLogin() + 
                branch_code + @"\" + cap_acc + @"\" + archive.InfoType + @"\";
            if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);

            byte[] bd = archive.data;
            // With compression on, the bytes are zipped; if Zip throws, the raw bytes are written
            // instead. The reader likewise keeps the raw bytes when Unzip fails.
            if (EncryptCacheFile) { try { bd = CompressZip.Zip(bd); } catch { } }
            File.WriteAllBytes(savepath +
                filetime + archive.FileExt, bd);
            // The offline search enumerates this metadata DataSet, keyed by the stem, and its
            // FILEEXT column tells the search which image file belongs to it.
            DataSetType.SaveBinaryFile(archive.ConvertToDataSet(filetime), 
                savepath + filetime + DataCache.GetExt(DataCachePolic.ModifyLocalCacheType));
            return filetime;
        }

        /// <summary>
        /// 支持所有类型的文件修改，提供上载数据到服务器使用
        /// </summary>
        /// <param name="certType">证件类型</param>
        /// <param name="certId">证件号码</param>
        /// <param name="archive">扫描件数据</param>
        /// <returns></returns>
        public string CertPlusInfoAdd(string certType, string certId, string storageType, EleArchives archive)
        {
            // Only the exact string "1" goes to the service. Any other value, including empty,
            // stores the file locally under the nss folder without compression, and a null
            // storageType throws on Equals.
            if (storageType.Equals("1"))
            {
                return BaseService.service.ImgManCustCertInfoAdd(certType, certId,
                    archive.InfoType, archive.ImageRemark, archive.PicinfoKey, archive.data,
                    archive.FileExt, archive.ImageSize.ToString());
            }
            string savepath = nss.GetDirPathAndLogin();
            if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);
            int indx = -1;
            string indxs = "";
            string outFilename = "";
            // Finds the first unused two-digit suffix. With certType "A", certId "123", ext
            // ".jpg", and A_123_00.jpg and A_123_01.jpg already present, it writes A_123_02.jpg
            // and returns "02", the index CertPlusInfoDel takes. An empty certType drops the "A_"
            // prefix, and past 99 the suffix grows to three digits.
            do { indx++; indxs = indx.ToString().PadLeft(2, '0');
            outFilename = (savepath + 
                 (certType.Length > 0 ? certType + "_" : "") + 
                 certId + @"_" + indxs + archive.FileExt); }
            while (File.Exists(outFilename));
            File.WriteAllBytes(outFilename, archive.data);
            return indxs;
        }


        /// <summary>
        /// 提供客户开关户补充资料单图像上载使用
        /// </summary>
        /// <param name="branch_code">营业部代码</param>
        /// <param name="cap_acc">资金账号</param>
        /// <param name="info_type">影像类型</param>
        /// <param name="filedata">文件二进制流</param>
        /// <param name="file_ext">文件拓展名</param>
        /// <param name="pic_size">影像大小</param>
        /// <returns>是否有效</returns>
        public string CustPlusInfoAdd(string branch_code, string cap_acc, string info_type,
            byte[] filedata, string file_ext, string pic_size)
        {
            // Always goes to the service regardless of IsOffLine. It sends an empty remark and an
            // empty trans_info_type array to the same call the next overload makes.
            return BaseService.service.ImgManCustPlusInfoAdd(
                branch_code, cap_acc, info_type, "", new string[0], filedata, file_ext, pic_size);
        }

        /// <summary>
        /// 提供客户信息修改资料单图像上载使用
        /// </summary>
        /// <param name="branch_code">营业部代码</param>
        /// <param name="cap_acc">资金账号</param>
        /// <param name="info_type">影像类型</param>
        /// <param name="remark">修改备注</param>
        /// <param name="trans_info_type">转业务追加的影像类型资料</param>
        /// <param name="filedata">文件二进制流</param>
        /// <param name="file_ext">文件拓展名</param>
        /// <param name="pic_size">影像大小</param>
        /// <returns>是否有效</returns>
        public string CustPlusInfoAdd(string branch_code, string cap_acc, string info_type, string remark,
            string[] trans_info_type,
            byte[] filedata, string file_ext, string pic_size)
        {
            return BaseService.service.ImgManCustPlusInfoAdd(
                branch_code, cap_acc, info_type, remark, trans_info_type, filedata, file_ext, pic_size);
        }

        /// <summary>
        /// 可以上传营业部相关的影像类型的资料
        /// </summary>
        /// <param name="branch_code">营业部代码</param>
        /// <param name="info_type">影像类型</param>
        /// <param name="remark">修改备注</param>
        /// <param name="trans_info_type">转业务追加的影像类型资料</param>
        /// <param name="filedata">文件二进制流</param>
        /// <param name="file_ext">文件拓展名</param>
        /// <param name="pic_size">影像大小</param>
        /// <returns>是否有效</returns>
        public string BranchPlusInfoAdd(string branch_code,string info_type, string remark,
            string[] trans_info_type,
            byte[] filedata, string file_ext, string pic_size)
        {
            return BaseService.service.ImgManBranchPlusInfoAdd(
                branch_code, info_type, remark, trans_info_type, filedata, file_ext, pic_size);
        }

        /// <summary>
        /// 删除资料影像
        /// </summary>
        /// <param name="branch_code"></param>
        /// <param name="capital_account"></param>
        /// <param name="IMAGE_INDEX_NO"></param>
        public void CustPlusInfoDel(string branch_code, string capital_account, string IMAGE_INDEX_NO)
        {
            // Offline deletion searches the account folder and all of its info-type subfolders for
            // files named IMAGE_INDEX_NO followed by a dot. This removes both the image and the
            // metadata file that CustPlusInfoAdd wrote under that stem; a missing folder is
            // skipped.
            if (IsOffLine)
            {
                string savepath = cdp.GetDirPathAndLogin() +
                    branch_code + @"\" + capital_account + @"\";
                if (Directory.Exists(savepath))
                {
                    string[] delFileNo = Directory.GetFiles(savepath, IMAGE_INDEX_NO + @".*", SearchOption.AllDirectories);
                    for (int i = 0; i < delFileNo.Length; i++)
                    {
                        File.Delete(delFileNo[i]);
                    }
                }
            }
            else
                BaseService.service.ImgManCustPlusInfoDel(branch_code, capital_account, IMAGE_INDEX_NO);
        }

        /// <summary>
        /// Mirrors CertPlusInfoAdd: storageType "1" deletes through the service. Otherwise it
        /// removes files matching [certType_]certId_index.* in the nss folder only, for example
        /// A_123_02.* when IMAGE_INDEX_NO is "02".
        /// </summary>
        public void CertPlusInfoDel(string certType, string certId, string storageType, string IMAGE_INDEX_NO)
        {
            if (storageType.Equals("1"))
            {
                BaseService.service.ImgManCustCertInfoDel(certType, certId, IMAGE_INDEX_NO);
            }
            else
            {
                string savepath = nss.GetDirPathAndLogin();
                if (Directory.Exists(savepath))
                {
                    string[] delFileNo = Directory.GetFiles(savepath, (
                        certType.Length > 0 ? certType + "_" : "")
                        + certId + @"_" + IMAGE_INDEX_NO + ".*", SearchOption.TopDirectoryOnly);
                    for (int i = 0; i < delFileNo.Length; i++)
                    {
                        File.Delete(delFileNo[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 查询影像信息数据
        /// </summary>
        /// <param name="branch_code">营业部代码</param>
        /// <param name="capital_account">资金账号</param>
        /// <param name="op_type">影像类型</param>
        /// <returns></returns>
        public DataTable CustBaseInfoSearch(string branch_code, string capital_account, string op_type)
        {
            // Returns only the first table of the service result, so the service must return at
            // least one table.
            return BaseService.service.ImgManCustBaseInfoSearch(branch_code, capital_account, op_type).Tables[0];
        }

        /// <summary>
        /// 添加客户基本信息
        /// </summary>
        /// <param name="branch_code">营业部代码</param>
        /// <param name="cap_acc">资金账号</param>
        /// <param name="make_type">操作类型</param>
        /// <param name="client_type">客户类型</param>
        /// <returns></returns>
        public DataTable AddCustBase(string branch_code, string cap_acc, string make_type, string client_type)
        {
            return BaseService.service.ImgManAddCustBase(branch_code, cap_acc, make_type, client_type).Tables[0];
        }

        /// <summary>
        /// 根据图像索引获取图像数据和图像key数据
        /// </summary>
        /// <param name="imageIndexno">图像索引</param>
        /// <returns></returns>
        public Object[] CustInfoPicAndKeysSearchFromImgNo(string imageIndexno)
        {
            return BaseService.service.ImgManCustBaseInfoPicQueryFromImgNo(imageIndexno);
        }

        /// <summary>
        /// 根据客户号和影像类型获取该类型影像数据和键值
        /// </summary>
        /// <param name="branch_code">客户营业部</param>
        /// <param name="cap_acc">客户资金账号</param>
        /// <param name="info_type">影像类型</param>
        /// <returns></returns>
        public Object[] CustInfoPicAndKeysSearch(string branch_code, string cap_acc, string info_type)
        {
            // Offline, each metadata file in the info-type folder is read and merged into one key
            // DataSet, and rt[i] holds the image bytes for metadata file i. Entries stay null when
            // that file's first table has no rows.
            if (IsOffLine)
            {
                string savepath = cdp.GetDirPathAndLogin() +
                    branch_code + @"\" + cap_acc + @"\" + info_type + @"\";
                object[] rt = new Object[0];
                DataSet keySet = new DataSet();               
                if (Directory.Exists(savepath))
                {
                    string[] jourfiles = Directory.GetFiles(savepath, "*" + DataCache.GetExt(DataCachePolic.ModifyLocalCacheType));
                    rt = new Object[jourfiles.Length];
                    for (int i = 0; i < jourfiles.Length; i++)
                    {
                        DataSet dset = DataSetType.ReadBinaryFile(jourfiles[i]);
                        // The first file's DataSet becomes the accumulator and later ones merge
                        // into it, so rows keep the order in which the files were enumerated.
                        if (i == 0) keySet = dset; else keySet.Merge(dset);
                        if (dset.Tables[0].Rows.Count > 0)
                        {
                            // The image path is the metadata path with its extension swapped for
                            // the first row's FILEEXT, matching the shared stem written by
                            // CustPlusInfoAdd.
                            byte[] bd = File.ReadAllBytes(jourfiles[i].
                                Substring(0, jourfiles[i].Length - DataCache.GetExt(DataCachePolic.ModifyLocalCacheType).Length) + 
                                dset.Tables[0].Rows[0]["FILEEXT"].ToString());
                            if(EncryptCacheFile) { try { bd = CompressZip.Unzip(bd); } catch { } }
                            rt[i] = bd;
                        }
                    }
                }
                // Keeps Tables[0] present for callers even when the folder is missing or holds no
                // metadata files.
                if (keySet.Tables.Count == 0) keySet.Tables.Add(new DataTable());
                return new Object[] { keySet, rt };
            }
            return BaseService.service.ImgManCustBaseInfoPicQuery(branch_code, cap_acc, info_type);
            
        }

        /// <summary>
        /// 根据证件类型和证件号码获取该类型影像数据和键值
        /// </summary>
        /// <param name="certType">客户证件类型</param>
        /// <param name="certId">客户证件</param>
        /// <param name="storageType">柜台类型</param>
        /// <returns></returns>
        public Object[] CertInfoPicAndKeysSearch(string certType, string certId, string storageType)
        {
            object[] KeyImage = new Object[0];
            DataSet dset = new DataSet();
            // Any storageType other than "1" reads the nss folder. The result has the same
            // two-element shape as the offline customer search: a DataSet of keys and an array of
            // file bytes.
            if (!storageType.Equals("1"))
            {
                string savepath = nss.GetDirPathAndLogin();
                if (Directory.Exists(savepath))
                {
                    string[] imageList = Directory.GetFiles(savepath, (
                        certType.Length > 0 ? certType + "_" : "")
                        + certId + @"_*.*");
                    // In the order of their suffixes, as Windows lists them; Mono's order is the disk's.
                    Array.Sort(imageList, StringComparer.Ordinal);
                    KeyImage = new Object[imageList.Length];
                    for (int i = 0; i < imageList.Length; i++)
                    {                       
                        string busiType = new Fenbevel.ImageManage.InfoType.ImageInfoType().
                            GetImageInfoTypeItem(Fenbevel.ImageManage.InfoType.ImageInfoType.CustPicImageType).BUSINESS_TYPE;
                        EleArchives archives = new EleArchives(imageList[i],
                            Fenbevel.ImageManage.InfoType.ImageInfoType.CustPicImageType, busiType);
                        // Takes the text between "certId_" and the last dot as the key. For
                        // ...\A_123_02.jpg with certId "123", prefixLen is 4 and the key is "02",
                        // the same index that CertPlusInfoAdd returned.
                        int prefixLen = certId.Length + 1;
                        int certIdIndex = imageList[i].IndexOf(certId + "_"); 
                        int dotIndex = imageList[i].LastIndexOf(".");
                        DataSet objset = archives.ConvertToDataSet(
                          imageList[i].Substring(certIdIndex + prefixLen, dotIndex - certIdIndex - prefixLen));
                        if (i == 0) dset = objset; else dset.Merge(objset);
                        // Bytes are read unchanged, since CertPlusInfoAdd writes them without
                        // compression.
                        KeyImage[i] = File.ReadAllBytes(imageList[i]);
                    }
                }
                if (dset.Tables.Count == 0) dset.Tables.Add(new DataTable());
                return new Object[] { dset, KeyImage };
            }
            return BaseService.service.ImgManCustBaseInfoCertPicQuery(certType, certId,
                Fenbevel.ImageManage.InfoType.ImageInfoType.CustPicImageType);
        }

        /// <summary>
        /// 影像完整性修改
        /// </summary>
        /// <param name="branch_code">营业部代码</param>
        /// <param name="cap_acc">资金账号</param>
        /// <param name="full_flag">完整性标记</param>
        /// <param name="strCustRM">备注</param>
        public void ModifyFullInfo(string branch_code, string cap_acc, string full_flag, string strCustRM)
        {
            // Offline, the flag and remark are saved in the account folder, created if missing, as
            // a one-row FullInfo table with columns FULL_INFO_FLAG and REMARK, instead of being
            // sent to the service.
            if (IsOffLine)
            {
                string savepath = cdp.GetDirPathAndLogin()
                    + branch_code + @"\" + cap_acc + @"\";
                if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);

                DataSet fullInfoDataSet = new DataSet();
                DataTable infoTable = fullInfoDataSet.Tables.Add("FullInfo");
                infoTable.Columns.Add("FULL_INFO_FLAG"); infoTable.Columns.Add("REMARK");
                infoTable.Rows.Add(new object[] { full_flag, strCustRM });
                DataSetType.SaveCodeFile(fullInfoDataSet, savepath + ModifyFullInfo_Filename);
            }
            else
            BaseService.service.ImgManModifyFullInfo(branch_code, cap_acc, full_flag, strCustRM);
        }

        /// <summary>
        /// 获取上载的影像记录数
        /// </summary>
        /// <param name="branch_code">营业部</param>
        /// <param name="cap_acc">资金账号</param>
        /// <returns></returns>
        public DataSet GetUploadImageAmount(string branch_code, string cap_acc)
        {
            // The service is called even when offline, and local pending uploads are then added on
            // top of its counts.
            DataSet dset = BaseService.service.ImgManGetUploadImageAmount(branch_code, cap_acc);
            if (IsOffLine)
            {
                string savepath = cdp.GetDirPathAndLogin()
                    + branch_code + @"\" + cap_acc + @"\";
                if (Directory.Exists(savepath))
                {
                    // Each subfolder name is an info type. Its count of metadata files is added to
                    // the upcount of the first row whose INFO_TYPE matches; for example, a row
                    // with upcount 3 and a folder holding 2 metadata files gives 5. Folders with
                    // no matching row or no metadata files change nothing.
                    string[] infotypes = Directory.GetDirectories(savepath);
                    for (int i = 0; i < infotypes.Length; i++)
                    {
                        string[] filelist = Directory.GetFiles(
                            infotypes[i], "*" + DataCache.GetExt(DataCachePolic.ModifyLocalCacheType), SearchOption.TopDirectoryOnly);
                        if (filelist.Length > 0)
                        {
                            DataRow[] drs = dset.Tables[0].Select("INFO_TYPE=" + Path.GetFileName(infotypes[i]));
                            if (drs.Length > 0) { drs[0]["upcount"] = int.Parse(drs[0]["upcount"].ToString()) + filelist.Length; }
                        }
                    }
                }
            }
            return dset;
        }
        /// <summary>
        /// True only when parameter 1011 is exactly "1". It switches zipping in CustPlusInfoAdd and
        /// unzipping in CustInfoPicAndKeysSearch and is reread on every access, so a file written
        /// while it was on and read after it is turned off comes back still zipped.
        /// </summary>
        public static bool EncryptCacheFile
        {
            get
            {
                SysParamsDict spd = new SysParamsDict();
                //必须等于1才缓存文件压缩
                return spd.GetDictValue(1011, "0").Equals("1");
                
            }
        }
        /// <summary>
        /// Raw value of parameter 1012, an empty string when it is unset.
        /// </summary>
        public static string UploadCacheFileTime
        {
            get
            {
                SysParamsDict spd = new SysParamsDict();
                return spd.GetDictValue(1012, "");

            }
        }

        /// <summary>
        /// True only when parameter 1013 is exactly "1"; the default "0" gives false.
        /// </summary>
        public static bool UnExistsCanUpload
        {
            get
            {
                SysParamsDict spd = new SysParamsDict();
                return spd.GetDictValue(1013, "0").Equals("1");

            }
        }

        public static bool IsFullTip
        {
            get
            {
                SysParamsDict spd = new SysParamsDict();
                return spd.GetDictValue(1014, "0").Equals("1");

            }
        }
    }
}
