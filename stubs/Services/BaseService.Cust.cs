// Part of the application server stand-in (see BaseService.cs): customers, their images,
// certificate images, completeness, review and capital account changes.
using System;
using System.Collections.Generic;
using System.Data;
using Fenbevel.Client;

namespace Fenbevel.Services
{
    public partial class BaseService
    {
        private static readonly string[] KeyColumns = { "IMAGE_KEY1", "IMAGE_KEY2", "IMAGE_KEY3" };

        private static string CustFilter(string branch_code, string capital_account)
        {
            return "branch_code=" + Quote(branch_code) + " and capital_account=" + Quote(capital_account);
        }

        private DataRow FindCust(string branch_code, string capital_account)
        {
            DataRow[] rows = db.Tables["Customer"].Select(CustFilter(branch_code, capital_account));
            if (rows.Length == 0)
                throw new Exception("资金帐号:" + capital_account + ",该客户不存在!");
            return rows[0];
        }

        /// <summary>
        /// 客户表加上营业部简称
        /// </summary>
        private DataSet CustResult(string filter)
        {
            DataSet ds = Result(db.Tables["Customer"], filter, "branch_code,capital_account", "Customer");
            DataTable t = ds.Tables[0];
            t.Columns.Add("branch_abbrev");
            foreach (DataRow r in t.Rows)
            {
                DataRow[] b = db.Tables["Dictionary"].Select("DICT_CODE='branch' and value=" + Quote(r["branch_code"].ToString()));
                r["branch_abbrev"] = b.Length > 0 ? b[0]["text"] : r["branch_code"];
            }
            t.AcceptChanges();
            return ds;
        }

        public DataSet ImgManCustBaseInfoSearch(string branch_code, string capital_account, string op_type)
        {
            lock (sync) return CustResult(CustFilter(branch_code, capital_account));
        }

        public DataSet ImgManAddCustBase(string branch_code, string capital_account, string make_type, string client_type)
        {
            lock (sync)
            {
                if (db.Tables["Customer"].Select(CustFilter(branch_code, capital_account)).Length > 0)
                    throw new Exception("资金帐号:" + capital_account + "已经存在!");
                DataRow r = db.Tables["Customer"].NewRow();
                r["branch_code"] = branch_code;
                r["capital_account"] = capital_account;
                r["client_name"] = "";
                r["client_type"] = client_type;
                r["open_date"] = DateTime.Today.ToString("yyyyMMdd");
                db.Tables["Customer"].Rows.Add(r);
                Save();
                return CustResult(CustFilter(branch_code, capital_account));
            }
        }

        public void ImgManModifyFullInfo(string branch_code, string capital_account, string full_flag, string remark)
        {
            lock (sync)
            {
                DataRow r = FindCust(branch_code, capital_account);
                r["full_info_flag"] = full_flag;
                r["remark"] = remark;
                Save();
            }
        }

        /// <summary>
        /// 每个可上传影像类型一行：已上传数和最少上传数
        /// </summary>
        public DataSet ImgManGetUploadImageAmount(string branch_code, string capital_account)
        {
            lock (sync)
            {
                DataTable t = new DataTable("upcount");
                t.Columns.Add("INFO_TYPE", typeof(int));
                t.Columns.Add("UPCOUNT", typeof(int));
                t.Columns.Add("MINI_AMOUNT", typeof(int));
                foreach (DataRow it in db.Tables["InfoType"].Select("IMAGE_UPLOAD='1'", "INFO_TYPE"))
                {
                    int count = db.Tables["Image"].Select(CustFilter(branch_code, capital_account)
                        + " and INFO_TYPE=" + Quote(it["INFO_TYPE"].ToString())).Length;
                    t.Rows.Add(it["INFO_TYPE"], count, it["MINI_AMOUNT"]);
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(t);
                return ds;
            }
        }

        private string AddImage(string branch_code, string capital_account, string cert_type, string cert_id,
            string info_type, string remark, string[] keys, byte[] filedata, string file_ext, string pic_size)
        {
            DataTable images = db.Tables["Image"];
            object max = images.Compute("max(IMAGE_INDEX_NO)", "");
            long index = (max == DBNull.Value ? 0L : (long)max) + 1;
            DataRow[] type = db.Tables["InfoType"].Select("INFO_TYPE=" + Quote(info_type));
            DataRow r = images.NewRow();
            r["IMAGE_INDEX_NO"] = index;
            r["branch_code"] = branch_code;
            r["capital_account"] = capital_account;
            r["CERT_TYPE"] = cert_type;
            r["CERT_ID"] = cert_id;
            r["INFO_TYPE"] = info_type;
            r["BUSINESS_TYPE"] = type.Length > 0 ? type[0]["BUSINESS_TYPE"] : "";
            r["FILEEXT"] = file_ext;
            r["PIC_SIZE"] = pic_size;
            r["UPLOAD_MAN"] = ClientInfo.user_code;
            r["UPLOAD_TIME"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            r["REMARK"] = remark;
            r["STORE_TYPE"] = "1";
            for (int i = 0; i < KeyColumns.Length && keys != null && i < keys.Length; i++)
                r[KeyColumns[i]] = keys[i];
            r["DATA"] = filedata;
            images.Rows.Add(r);
            return index.ToString();
        }

        /// <summary>
        /// 影像查询结果：影像信息表和对应的影像数据
        /// </summary>
        private object[] PicResult(string filter)
        {
            DataSet ds = Result(db.Tables["Image"], filter, "IMAGE_INDEX_NO", "Image");
            DataTable t = ds.Tables[0];
            object[] pics = new object[t.Rows.Count];
            for (int i = 0; i < pics.Length; i++)
                pics[i] = t.Rows[i]["DATA"] == DBNull.Value ? new byte[0] : (byte[])t.Rows[i]["DATA"];
            t.Columns.Remove("DATA");
            return new object[] { ds, pics };
        }

        /// <summary>
        /// 客户影像上传，新资料使客户回到待复核
        /// </summary>
        public string ImgManCustPlusInfoAdd(string branch_code, string capital_account, string info_type, string remark,
            string[] trans_info_type, byte[] filedata, string file_ext, string pic_size)
        {
            lock (sync)
            {
                DataRow cust = FindCust(branch_code, capital_account);
                string index = AddImage(branch_code, capital_account, "", "", info_type, remark, trans_info_type, filedata, file_ext, pic_size);
                cust["check_flag"] = "0";
                Save();
                return index;
            }
        }

        public string ImgManBranchPlusInfoAdd(string branch_code, string info_type, string remark,
            string[] trans_info_type, byte[] filedata, string file_ext, string pic_size)
        {
            lock (sync)
            {
                string index = AddImage(branch_code, "", "", "", info_type, remark, trans_info_type, filedata, file_ext, pic_size);
                Save();
                return index;
            }
        }

        public void ImgManCustPlusInfoDel(string branch_code, string capital_account, string image_index_no)
        {
            lock (sync)
            {
                DataRow[] rows = db.Tables["Image"].Select(CustFilter(branch_code, capital_account)
                    + " and IMAGE_INDEX_NO=" + long.Parse(image_index_no));
                if (rows.Length == 0) throw new Exception("影像" + image_index_no + "不存在!");
                rows[0].Delete();
                FindCust(branch_code, capital_account)["check_flag"] = "0";
                Save();
            }
        }

        public object[] ImgManCustBaseInfoPicQuery(string branch_code, string capital_account, string info_type)
        {
            lock (sync) return PicResult(CustFilter(branch_code, capital_account) + " and INFO_TYPE=" + Quote(info_type));
        }

        public object[] ImgManCustBaseInfoPicQueryFromImgNo(string image_index_no)
        {
            lock (sync) return PicResult("IMAGE_INDEX_NO=" + long.Parse(image_index_no));
        }

        private static string CertFilter(string cert_type, string cert_id)
        {
            return "CERT_TYPE=" + Quote(cert_type) + " and CERT_ID=" + Quote(cert_id);
        }

        public string ImgManCustCertInfoAdd(string cert_type, string cert_id, string info_type, string remark,
            string[] trans_info_type, byte[] filedata, string file_ext, string pic_size)
        {
            lock (sync)
            {
                string index = AddImage("", "", cert_type, cert_id, info_type, remark, trans_info_type, filedata, file_ext, pic_size);
                Save();
                return index;
            }
        }

        public void ImgManCustCertInfoDel(string cert_type, string cert_id, string image_index_no)
        {
            lock (sync)
            {
                foreach (DataRow r in db.Tables["Image"].Select(CertFilter(cert_type, cert_id) + " and IMAGE_INDEX_NO=" + long.Parse(image_index_no)))
                    r.Delete();
                Save();
            }
        }

        public object[] ImgManCustBaseInfoCertPicQuery(string cert_type, string cert_id, string info_type)
        {
            lock (sync) return PicResult(CertFilter(cert_type, cert_id) + " and INFO_TYPE=" + Quote(info_type));
        }

        /// <summary>
        /// 复核一个客户：check_flag是客户端读到的复核标志，已被他人复核的客户不再复核
        /// </summary>
        public void ImgManCheckUpdate(string branch_code, string capital_account, string checkstate, string remark, string check_flag)
        {
            lock (sync)
            {
                Check(FindCust(branch_code, capital_account), checkstate, remark, check_flag);
                Save();
            }
        }

        public void ImgManBatCheckUpdate(string[] branch_code, string[] capital_account, string check_flag)
        {
            lock (sync)
            {
                List<DataRow> custs = new List<DataRow>();
                for (int i = 0; i < capital_account.Length; i++)
                    custs.Add(FindCust(branch_code[i], capital_account[i]));
                try
                {
                    foreach (DataRow cust in custs)
                        Check(cust, "1", "", check_flag);
                }
                catch
                {
                    foreach (DataRow cust in custs) cust.RejectChanges(); // 一个被拒绝则整批都不复核
                    throw;
                }
                Save();
            }
        }

        private void Check(DataRow cust, string checkstate, string remark, string check_flag)
        {
            if (!cust["check_flag"].ToString().Equals(check_flag))
                throw new Exception("资金帐号:" + cust["capital_account"] + "的复核状态已改变,请刷新后再复核!");
            object max = db.Tables["Image"].Compute("max(IMAGE_INDEX_NO)",
                CustFilter(cust["branch_code"].ToString(), cust["capital_account"].ToString()));
            cust["check_flag"] = "1";
            cust["check_state"] = checkstate;
            cust["check_remark"] = remark;
            cust["check_man"] = ClientInfo.user_code;
            cust["check_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            cust["last_check_pic"] = max == DBNull.Value ? 0L : (long)max;
        }

        public void ImgManremoveCustCheckState(string branch_code, string capital_account)
        {
            lock (sync)
            {
                DataRow cust = FindCust(branch_code, capital_account);
                cust["check_flag"] = "0";
                cust["check_state"] = "";
                cust["check_remark"] = "";
                Save();
            }
        }

        /// <summary>
        /// 资金帐号变更：客户和影像转到新帐号，客户类型为空时不修改
        /// </summary>
        public void ImgManCapitalModify(string branch_code, string old_account, string new_account, string client_type)
        {
            lock (sync)
            {
                DataRow cust = FindCust(branch_code, old_account);
                if (db.Tables["Customer"].Select(CustFilter(branch_code, new_account)).Length > 0)
                    throw new Exception("资金帐号:" + new_account + "已经存在!");
                cust["capital_account"] = new_account;
                if (!string.IsNullOrEmpty(client_type)) cust["client_type"] = client_type;
                foreach (DataRow r in db.Tables["Image"].Select(CustFilter(branch_code, old_account)))
                    r["capital_account"] = new_account;
                Save();
            }
        }

        public void ImgManCapitalDelete(string branch_code, string capital_account)
        {
            lock (sync)
            {
                DataRow cust = FindCust(branch_code, capital_account);
                foreach (DataRow r in db.Tables["Image"].Select(CustFilter(branch_code, capital_account)))
                    r.Delete();
                cust.Delete();
                Save();
            }
        }
    }
}
