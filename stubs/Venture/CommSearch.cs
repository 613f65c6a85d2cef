// Stand-in for the maker's generic search control (Fenbevel.Venture.CommSearch, InterFaceFunc):
// it runs a search function of the application server stand-in into InterFaceFunc.searchresult
// and shows it in InterFaceFunc.datagrid, bound to a DataView. A user narrows the search by a
// column and a value (the grid's right-click menu shows and hides the condition bar) and
// refreshes it.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.Services;

namespace Fenbevel.Venture
{
    /// <summary>
    /// 查询功能
    /// </summary>
    public class InterFaceFunc
    {
        public string FunctionId = "";
        public string FunctionName = "";
        public DataGridView datagrid = null;
        public DataSet searchresult = null;
    }

    /// <summary>
    /// 通用查询
    /// </summary>
    public class CommSearch : UserControl
    {
        private readonly Panel inputArea = new Panel();
        private readonly Panel addArea = new Panel();
        private readonly ComboBox cbxColumn = new ComboBox();
        private readonly TextBox txtValue = new TextBox();
        private readonly Button btnSearch = new Button();
        private InterFaceFunc func = null;
        private Form parent = null;

        public CommSearch()
        {
            inputArea.Dock = DockStyle.Top;
            inputArea.Height = 32;
            Label label = new Label();
            label.Text = "查询条件:";
            label.AutoSize = true;
            label.Location = new Point(6, 9);
            cbxColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxColumn.Location = new Point(72, 5);
            cbxColumn.Width = 120;
            txtValue.Location = new Point(198, 5);
            txtValue.Width = 150;
            btnSearch.Text = "查询";
            btnSearch.Location = new Point(354, 4);
            btnSearch.Click += delegate { Search(); };
            txtValue.KeyPress += delegate(object s, KeyPressEventArgs e) { if (e.KeyChar == '\r') Search(); };
            inputArea.Controls.AddRange(new Control[] { label, cbxColumn, txtValue, btnSearch });
            addArea.Dock = DockStyle.Top;
            addArea.Height = 0;
            Controls.Add(addArea);
            Controls.Add(inputArea);
        }

        public bool AddAreaVisual
        {
            get { return addArea.Visible; }
            set { addArea.Visible = value; }
        }

        /// <summary>
        /// 查询条件栏是否显示
        /// </summary>
        public bool InputAreaVisual
        {
            get { return inputArea.Visible; }
            set { inputArea.Visible = value; }
        }

        public int PageCurIndex { get; set; }

        public void SetParent(Form form)
        {
            parent = form;
        }

        /// <summary>
        /// 设置查询功能并查询
        /// </summary>
        public void SetFunctionId(string function_id)
        {
            func = new InterFaceFunc();
            func.FunctionId = function_id;
            func.datagrid = new DataGridView();
            func.datagrid.Dock = DockStyle.Fill;
            func.datagrid.ReadOnly = true;
            func.datagrid.AllowUserToAddRows = false;
            func.datagrid.AllowUserToDeleteRows = false;
            func.datagrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(func.datagrid);
            func.datagrid.BringToFront();
            func.datagrid.DataBindingComplete += delegate { ShowCaptions(); };
            RefreshData();
            func.FunctionName = func.searchresult.DataSetName;
            cbxColumn.Items.Clear();
            foreach (DataColumn c in func.searchresult.Tables[0].Columns)
                cbxColumn.Items.Add(c.Caption);
            if (cbxColumn.Items.Count > 0) cbxColumn.SelectedIndex = 0;
        }

        /// <summary>
        /// 表格的右键菜单：显示查询条件、刷新
        /// </summary>
        public void AddMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("查询条件", null, delegate { InputAreaVisual = !InputAreaVisual; });
            menu.Items.Add("刷新", null, delegate { RefreshData(); });
            func.datagrid.ContextMenuStrip = menu;
        }

        public InterFaceFunc GetCurFunc()
        {
            return func;
        }

        private void Search()
        {
            try
            {
                RefreshData();
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }

        /// <summary>
        /// 按当前条件重新查询
        /// </summary>
        public void RefreshData()
        {
            string condition = "";
            if (func.searchresult != null && txtValue.Text.Trim().Length > 0 && cbxColumn.SelectedIndex >= 0)
            {
                string column = func.searchresult.Tables[0].Columns[cbxColumn.SelectedIndex].ColumnName;
                condition = column + " like '%" + txtValue.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'";
            }
            func.searchresult = BaseService.service.SearchFunction(func.FunctionId, condition);
            DataTable t = func.searchresult.Tables[0];
            func.datagrid.DataSource = new DataView(t);
            ShowCaptions();
        }

        /// <summary>
        /// 列标题用功能给的列名称；Mono在表格显示时才生成列，所以绑定完成时再设一次
        /// </summary>
        private void ShowCaptions()
        {
            DataTable t = func.searchresult.Tables[0];
            foreach (DataGridViewColumn c in func.datagrid.Columns)
                if (t.Columns.Contains(c.DataPropertyName)) c.HeaderText = t.Columns[c.DataPropertyName].Caption;
        }
    }

    /// <summary>
    /// 批注权限
    /// </summary>
    public class PostilFunc
    {
        public bool CheckPostilRight(string user_code)
        {
            return BaseService.service.CheckPostilRight(user_code);
        }
    }
}
