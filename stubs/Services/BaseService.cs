// Stand-in for the maker's application server, reached by the modules through
// Fenbevel.Services.BaseService.service. This replacement runs in-process: it keeps its tables in
// one DataSet, saved as an XML file in the data folder named by the setting "DataDir" in the
// program's .config, and seeded on first run from seed.xml (dictionaries, parameters, image info
// types, search functions). Each method does its work on those tables and returns fresh DataSets.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;

namespace Fenbevel.Services
{
    /// <summary>
    /// 应用服务器
    /// </summary>
    public partial class BaseService
    {
        private static BaseService instance = null;
        private static readonly object sync = new object();

        /// <summary>
        /// 服务器实例
        /// </summary>
        public static BaseService service
        {
            get
            {
                lock (sync)
                {
                    if (instance == null) instance = new BaseService();
                    return instance;
                }
            }
        }

        private readonly DataSet db;
        private readonly string dataFile;

        private BaseService()
        {
            string dir = ConfigurationManager.AppSettings["DataDir"];
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Directory.CreateDirectory(dir);
            dataFile = Path.Combine(dir, "imageserver.xml");
            db = CreateSchema();
            if (File.Exists(dataFile))
                db.ReadXml(dataFile, XmlReadMode.IgnoreSchema);
            else
            {
                using (Stream seed = Assembly.GetExecutingAssembly().GetManifestResourceStream("Fenbevel.Services.seed.xml"))
                    db.ReadXml(seed, XmlReadMode.IgnoreSchema);
                Save();
            }
            db.AcceptChanges();
        }

        private static DataSet CreateSchema()
        {
            DataSet ds = new DataSet("ImageServer");
            AddTable(ds, "Dictionary", "DICT_CODE", "value", "text");
            AddTable(ds, "SysParam", "PARAM_ID", "PARAM_VALUE");
            AddTable(ds, "IndivParam", "PARAM_NAME", "PARAM_VALUE");
            DataTable t = AddTable(ds, "InfoType", "BUSINESS_CATEGORY", "TYPE_NAME", "BUSINESS_DESC", "BUSINESS_TYPE", "IMAGE_UPLOAD");
            t.Columns.Add("INFO_TYPE", typeof(int));
            t.Columns.Add("PRI_INFO_TYPE", typeof(int));
            t.Columns.Add("MINI_AMOUNT", typeof(int));
            t.Columns.Add("MAX_AMOUNT", typeof(int));
            t.Columns.Add("MAX_PIC_SIZE", typeof(int));
            t.Columns["BUSINESS_CATEGORY"].DefaultValue = "";
            t = AddTable(ds, "ImageInfoSplit");
            foreach (string c in new string[] { "INFO_TYPE", "SPLIT_INFO_TYPE", "PIC_LEFT", "PIC_TOP", "PIC_HEIGHT", "PIC_WIDTH" })
                t.Columns.Add(c, typeof(int));
            t = AddTable(ds, "FindKey", "BUSINESS_TYPE", "STORAGE_FIELD_NAME", "FIELD_CAPTION");
            AddTable(ds, "SearchFunction", "FUNCTION_ID", "FUNCTION_NAME", "SOURCE_TABLE", "ROW_FILTER", "COLUMNS");
            t = AddTable(ds, "Customer", "branch_code", "capital_account", "client_name", "client_type",
                "full_info_flag", "remark", "open_date", "certificate_id", "tel", "post_zip", "address",
                "check_flag", "check_state", "check_remark", "check_man", "check_time");
            t.Columns.Add("last_check_pic", typeof(long)).DefaultValue = 0L;
            t.Columns["full_info_flag"].DefaultValue = "0";
            t.Columns["check_flag"].DefaultValue = "0";
            t = AddTable(ds, "Image", "branch_code", "capital_account", "CERT_TYPE", "CERT_ID", "INFO_TYPE",
                "BUSINESS_TYPE", "FILEEXT", "PIC_SIZE", "UPLOAD_MAN", "UPLOAD_TIME", "REMARK", "STORE_TYPE",
                "FILE_PATH", "IMAGE_KEY1", "IMAGE_KEY2", "IMAGE_KEY3");
            t.Columns.Add("IMAGE_INDEX_NO", typeof(long));
            t.Columns.Add("DATA", typeof(byte[]));
            AddTable(ds, "InfoQueryJour", "TRADEDATE", "QUERY_SERIAL", "QUERY_USER", "QUERY_DEPT", "BRANCH_CODE",
                "CAPITAL_ACCOUNT", "FILE_NO", "FILE_ROLL", "FILE_PAGES", "QUERY_NAME", "DEPT_ADVICE",
                "LAW_DEPT_ADVICE", "HEADER_ADVICE", "QUERY_DATE", "LAW_DEPT_USER", "USE_ACHIEVE", "USE_TYPE");
            AddTable(ds, "InfoBorrowJour", "TRADEDATE", "BORROW_SERIAL", "BORR_USER", "BORR_DEPT", "FILE_NO",
                "FILE_ROLL", "FILE_PAGES", "BORR_NAME", "DEPT_ADVICE", "LAW_DEPT_ADVICE", "HEADER_ADVICE",
                "BORR_DATE", "RETURN_DATE", "LAW_DEPT_USER", "BORR_REASON", "LIMIT_DAYS", "IN_AERA", "OUT_AERA");
            AddTable(ds, "ImageAudit", "capital_account", "status", "memo", "audit_man", "audit_time");
            AddTable(ds, "PostilRight", "user_code");
            return ds;
        }

        private static DataTable AddTable(DataSet ds, string name, params string[] columns)
        {
            DataTable t = ds.Tables.Add(name);
            foreach (string c in columns) t.Columns.Add(c);
            return t;
        }

        /// <summary>
        /// 保存全部表到数据文件
        /// </summary>
        private void Save()
        {
            db.AcceptChanges();
            string tmp = dataFile + ".tmp";
            db.WriteXml(tmp, XmlWriteMode.IgnoreSchema);
            if (File.Exists(dataFile)) File.Delete(dataFile);
            File.Move(tmp, dataFile);
        }

        /// <summary>
        /// 表中符合条件的行复制到一个新的DataSet
        /// </summary>
        private static DataSet Result(DataTable source, string filter, string sort, string tableName)
        {
            DataTable t = source.Clone();
            t.TableName = tableName;
            foreach (DataRow r in source.Select(filter, sort)) t.ImportRow(r);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>
        /// 过滤条件中的字符串值
        /// </summary>
        private static string Quote(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// 读取一张表的副本，供客户端的数据字典和查询使用
        /// </summary>
        public DataTable GetTable(string name, string filter)
        {
            DataSet ds;
            lock (sync) ds = Result(db.Tables[name], filter, "", name);
            DataTable t = ds.Tables[0];
            ds.Tables.Remove(t);
            return t;
        }
    }
}
