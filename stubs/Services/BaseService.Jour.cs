// Part of the application server stand-in (see BaseService.cs): the look-up and borrow registers,
// parameters, the image audit and the search functions of CommSearch.
using System;
using System.Data;
using Fenbevel.Client;

namespace Fenbevel.Services
{
    public partial class BaseService
    {
        /// <summary>
        /// 新增登记：流水号由服务器生成
        /// </summary>
        private void JourAdd(DataSet dset, string table, string serialColumn)
        {
            lock (sync)
            {
                DataTable target = db.Tables[table];
                foreach (DataRow src in dset.Tables[table].Rows)
                {
                    long serial = 0;
                    foreach (DataRow r in target.Rows)
                        serial = Math.Max(serial, long.Parse(r[serialColumn].ToString()));
                    DataRow n = target.NewRow();
                    foreach (DataColumn c in target.Columns)
                        if (src.Table.Columns.Contains(c.ColumnName)) n[c.ColumnName] = src[c.ColumnName].ToString();
                    n[serialColumn] = (serial + 1).ToString();
                    n["TRADEDATE"] = DateTime.Today.ToString("yyyyMMdd");
                    target.Rows.Add(n);
                    src[serialColumn] = n[serialColumn];
                }
                Save();
            }
        }

        /// <summary>
        /// 修改登记：按流水号修改，客户端送来的空值不修改
        /// </summary>
        private void JourUpdate(DataSet dset, string table, string serialColumn)
        {
            lock (sync)
            {
                DataTable target = db.Tables[table];
                foreach (DataRow src in dset.Tables[table].Rows)
                {
                    DataRow[] rows = target.Select(serialColumn + "=" + Quote(src[serialColumn].ToString()));
                    if (rows.Length == 0) throw new Exception("流水号" + src[serialColumn] + "不存在!");
                    foreach (DataColumn c in target.Columns)
                        if (c.ColumnName != serialColumn && src.Table.Columns.Contains(c.ColumnName)
                            && src[c.ColumnName].ToString().Length > 0)
                            rows[0][c.ColumnName] = src[c.ColumnName].ToString();
                }
                Save();
            }
        }

        public void ImgManInfoAdd(DataSet dset) { JourAdd(dset, "InfoQueryJour", "QUERY_SERIAL"); }

        public void ImgManInfoUpdate(DataSet dset) { JourUpdate(dset, "InfoQueryJour", "QUERY_SERIAL"); }

        public DataSet ImgManInfoQueryQueryComm(string query_serial)
        {
            lock (sync) return Result(db.Tables["InfoQueryJour"], "QUERY_SERIAL=" + Quote(query_serial), "", "InfoQueryJour");
        }

        public void ImgManInfoBorrowAdd(DataSet dset) { JourAdd(dset, "InfoBorrowJour", "BORROW_SERIAL"); }

        public void ImgManInfoBorrowUpdate(DataSet dset) { JourUpdate(dset, "InfoBorrowJour", "BORROW_SERIAL"); }

        public DataSet ImgManInfoBorrowQueryComm(string borrow_serial)
        {
            lock (sync) return Result(db.Tables["InfoBorrowJour"], "BORROW_SERIAL=" + Quote(borrow_serial), "", "InfoBorrowJour");
        }

        /// <summary>
        /// 个性化参数，没有时为空串
        /// </summary>
        public string GetIndivParamValue(string name)
        {
            lock (sync)
            {
                DataRow[] rows = db.Tables["IndivParam"].Select("PARAM_NAME=" + Quote(name));
                return rows.Length > 0 ? rows[0]["PARAM_VALUE"].ToString() : "";
            }
        }

        public void ImageAuditCheck(string capital_account, string status, string memo)
        {
            lock (sync)
            {
                if (!CheckPostilRight(ClientInfo.user_code))
                    throw new Exception("用户" + ClientInfo.user_code + "没有批注权限!");
                DataRow[] rows = db.Tables["ImageAudit"].Select("capital_account=" + Quote(capital_account));
                DataRow r = rows.Length > 0 ? rows[0] : db.Tables["ImageAudit"].Rows.Add();
                r["capital_account"] = capital_account;
                r["status"] = status;
                r["memo"] = memo;
                r["audit_man"] = ClientInfo.user_code;
                r["audit_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Save();
            }
        }

        public DataSet GetimageAuditInfo(string capital_account)
        {
            lock (sync) return Result(db.Tables["ImageAudit"], "capital_account=" + Quote(capital_account), "", "ImageAudit");
        }

        /// <summary>
        /// 用户是否有批注权限
        /// </summary>
        public bool CheckPostilRight(string user_code)
        {
            lock (sync) return db.Tables["PostilRight"].Select("user_code=" + Quote(user_code)).Length > 0;
        }

        /// <summary>
        /// 运行一个查询功能：功能的数据表按功能条件和用户条件过滤，只取功能的列
        /// </summary>
        public DataSet SearchFunction(string function_id, string condition)
        {
            lock (sync)
            {
                DataRow[] funcs = db.Tables["SearchFunction"].Select("FUNCTION_ID=" + Quote(function_id));
                if (funcs.Length == 0) throw new Exception("功能" + function_id + "不存在!");
                DataRow f = funcs[0];
                string filter = f["ROW_FILTER"].ToString();
                if (!string.IsNullOrEmpty(condition))
                    filter = filter.Length > 0 ? "(" + filter + ") and (" + condition + ")" : condition;
                string source = f["SOURCE_TABLE"].ToString();
                DataTable all = source == "Customer" ? CustResult("").Tables[0] : db.Tables[source];
                DataTable t = new DataTable(source);
                foreach (string col in f["COLUMNS"].ToString().Split(';'))
                {
                    string[] parts = col.Split('|');
                    t.Columns.Add(parts[0]).Caption = parts[1];
                }
                foreach (DataRow r in all.Select(filter))
                {
                    DataRow n = t.NewRow();
                    foreach (DataColumn c in t.Columns) n[c] = r[c.ColumnName];
                    t.Rows.Add(n);
                }
                t.AcceptChanges();
                DataSet ds = new DataSet(f["FUNCTION_NAME"].ToString());
                ds.Tables.Add(t);
                return ds;
            }
        }
    }
}
