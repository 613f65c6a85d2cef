using System.Data;
using Fenbevel.Services;

namespace Fenbevel.ImageManage.Operate
{
    /// <summary>
    /// 参数配置：按名称取数据字典表
    /// </summary>
    public class ParamsConf
    {
        /// <summary>
        /// 缺省的证件类别
        /// </summary>
        public const string DefaultCertType = "0";

        /// <summary>
        /// 字典表(value, text)的副本；没有该字典时为null。证件类别表以缺省类别"0"开头
        /// </summary>
        public DataTable GetTable(string name)
        {
            DataTable dict = DataDictoinaryBuilder.Build()[name];
            if (dict.Rows.Count == 0) return null;
            DataTable table = dict.Copy();
            if (name == "CertType")
            {
                DataRow[] rows = table.Select("value='" + DefaultCertType + "'");
                if (rows.Length > 0 && table.Rows.IndexOf(rows[0]) > 0)
                {
                    object[] values = rows[0].ItemArray;
                    table.Rows.Remove(rows[0]);
                    DataRow first = table.NewRow();
                    first.ItemArray = values;
                    table.Rows.InsertAt(first, 0);
                }
            }
            table.AcceptChanges();
            return table;
        }
    }
}
