// Stand-in for the maker's Excel import helper (Fenbevel.XLS.ImportExcel): hands on to the NuGet
// package ExcelDataReader to read the first sheet of an .xls file, every cell as text.
using System.Data;
using System.IO;
using ExcelDataReader;

namespace Fenbevel.XLS
{
    /// <summary>
    /// Excel导入
    /// </summary>
    public class ImportExcel
    {
        private readonly string path;
        private DataTable table = null;

        public ImportExcel(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取第一个工作表，第一行也是数据
        /// </summary>
        public void Read()
        {
            using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                table = new DataTable();
                while (reader.Read())
                {
                    while (table.Columns.Count < reader.FieldCount) table.Columns.Add();
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.IsDBNull(i) ? "" : System.Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture);
                    table.Rows.Add(row);
                }
            }
        }

        public DataTable Table
        {
            get { return table; }
        }
    }
}
