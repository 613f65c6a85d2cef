/*
 * Reads the search-key configuration table once per process into a static field, and turns the
 * rows for one business type into input items. Each item carries its storage field and caption and
 * creates at most one TextBox, when that box is first needed. A caller can lay out the label and
 * input control, then read or set the entered value later through InputControlValue.
 */
using System.Data;
using System.Windows.Forms;
using Fenbevel.Services;

namespace Fenbevel.ImageManage.InfoType
{
    /// <summary>
    /// 影像搜寻字的输入配置
    /// </summary>
    public class ImageFindKeyInputConfig
    {
        /// <summary>
        /// 配置表，进程内只读取一次
        /// </summary>
        private static DataTable table = null;

        public ImageFindKeyInputConfig()
        {
            if (table == null)
                table = BaseService.service.GetTable("FindKey", "");
        }

        /// <summary>
        /// 业务类型的搜寻字，每次调用得到新的输入项
        /// </summary>
        public ImageFindKeyInputItem[] GetItems(string business_type)
        {
            // Single quotes are doubled for the DataTable filter; for example, a'b gives
            // BUSINESS_TYPE='a''b'. With no matching rows the result is an empty array.
            DataRow[] drs = table.Select("BUSINESS_TYPE='" + business_type.Replace("'", "''") + "'");
            ImageFindKeyInputItem[] items = new ImageFindKeyInputItem[drs.Length];
            for (int i = 0; i < drs.Length; i++)
                items[i] = new ImageFindKeyInputItem(drs[i]);
            return items;
        }
    }

    /// <summary>
    /// 影像搜寻字的输入项
    /// </summary>
    public class ImageFindKeyInputItem
    {
        /// <summary>
        /// 存储搜寻字的字段
        /// </summary>
        public string STORAGE_FIELD_NAME = "";
        public string FIELD_CAPTION = "";
        private TextBox input = null;

        public ImageFindKeyInputItem(DataRow dr)
        {
            // A DBNull cell becomes an empty string through ToString.
            STORAGE_FIELD_NAME = dr["STORAGE_FIELD_NAME"].ToString();
            FIELD_CAPTION = dr["FIELD_CAPTION"].ToString();
        }

        public Label CreateLable()
        {
            // Each call returns a new Label, unlike the input control.
            Label label = new Label();
            label.Text = FIELD_CAPTION;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            return label;
        }

        /// <summary>
        /// 输入框，每次得到同一个
        /// </summary>
        public Control CreateInputControl()
        {
            if (input == null)
            {
                input = new TextBox();
                input.Dock = DockStyle.Fill;
            }
            return input;
        }

        public string InputControlValue
        {
            // The getter and setter both create the box if it does not exist yet, so the value can
            // be set before layout.
            get { return CreateInputControl().Text; }
            set { CreateInputControl().Text = value; }
        }
    }
}
