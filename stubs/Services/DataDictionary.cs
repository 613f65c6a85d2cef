// Stand-ins for the maker's client-side dictionary and parameter services (Fenbevel.Services:
// SysParamsDict, DataDictoinaryBuilder, WSDataDictionary, GroupFunc). They read the tables of the
// application server stand-in (BaseService) and bind them to combo boxes by "value" and "text".
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Fenbevel.Services
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SysParamsDict
    {
        /// <summary>
        /// 参数值，没有时为空串
        /// </summary>
        public string GetDictValue(int key)
        {
            return GetDictValue(key, "");
        }

        public string GetDictValue(int key, string defaultValue)
        {
            DataTable t = BaseService.service.GetTable("SysParam", "PARAM_ID='" + key + "'");
            return t.Rows.Count > 0 ? t.Rows[0]["PARAM_VALUE"].ToString() : (defaultValue ?? "");
        }
    }

    /// <summary>
    /// 数据字典
    /// </summary>
    public class DataDictoinaryBuilder
    {
        private static readonly DataDictoinaryBuilder builder = new DataDictoinaryBuilder();
        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();

        public static DataDictoinaryBuilder Build()
        {
            return builder;
        }

        /// <summary>
        /// 字典表(value, text)，每个字典只读取一次
        /// </summary>
        public DataTable this[string code]
        {
            get
            {
                lock (tables)
                {
                    if (!tables.ContainsKey(code))
                    {
                        DataTable t = BaseService.service.GetTable("Dictionary", "DICT_CODE='" + code.Replace("'", "''") + "'");
                        t.Columns.Remove("DICT_CODE");
                        t.TableName = code;
                        tables[code] = t;
                    }
                    return tables[code];
                }
            }
        }

        public void DataBind(DataView view, ComboBox combo)
        {
            WSDataDictionary.ListDataBind(view, combo);
        }

        public void DataBind(string code, ComboBox combo)
        {
            DataBind(this[code].DefaultView, combo);
        }
    }

    /// <summary>
    /// 下拉框绑定
    /// </summary>
    public class WSDataDictionary
    {
        public static void ListDataBind(DataView view, ComboBox combo)
        {
            combo.DataSource = null;
            combo.DisplayMember = "text";
            combo.ValueMember = "value";
            combo.DataSource = view;
        }

        /// <summary>
        /// 绑定时在最前面加一项(如"不修改")，加在副本上，字典表本身不变
        /// </summary>
        public static void ListDataBindAll(DataView view, ComboBox combo, bool addFirst, string value, string text)
        {
            DataTable t = view.ToTable();
            if (addFirst)
            {
                DataRow r = t.NewRow();
                r["value"] = value;
                r["text"] = text;
                t.Rows.InsertAt(r, 0);
            }
            ListDataBind(t.DefaultView, combo);
        }
    }

    /// <summary>
    /// 营业部
    /// </summary>
    public class GroupFunc
    {
        public DataView GetBranchCode()
        {
            return DataDictoinaryBuilder.Build()["branch"].DefaultView;
        }
    }
}
