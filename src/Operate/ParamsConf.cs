/*
 * Looks up a dictionary table by name from DataDictoinaryBuilder and gives the caller a copy.
 */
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
        /// 字典表(value, text)的副本，如证件类别表CertType(缺省类别"0"在最前)；没有该字典时为null
        /// </summary>
        public DataTable GetTable(string name)
        {
            DataTable dict = DataDictoinaryBuilder.Build()[name];
            // An empty table gives null. Copy keeps the caller's changes out of the table returned
            // by the builder.
            return dict.Rows.Count == 0 ? null : dict.Copy();
        }
    }
}
