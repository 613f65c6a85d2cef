// Stand-in for the maker's report renderer (Fenbevel.Reports.IndiReport, FrmCReport): a report
// is drawn as a plain sheet, the report's title and then each field's caption and value for each
// row of its table. Titles and captions come from the application server stand-in's dictionary
// ("report" for titles, the report's name for its fields); a field without a caption shows its
// column name.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.Services;

namespace Fenbevel.Reports
{
    /// <summary>
    /// 报表
    /// </summary>
    public class IndiReport
    {
        private readonly string name;
        private DataTable table = null;

        public IndiReport(string name)
        {
            this.name = name;
        }

        public void SetDataSource(DataTable table)
        {
            this.table = table;
        }

        private string Caption(string code, string value, string defaultText)
        {
            DataRow[] rows = DataDictoinaryBuilder.Build()[code].Select("value='" + value.Replace("'", "''") + "'");
            return rows.Length > 0 ? rows[0]["text"].ToString() : defaultText;
        }

        /// <summary>
        /// 画出报表
        /// </summary>
        public void Draw(Graphics g, Rectangle bounds)
        {
            using (Font titleFont = new Font("WenQuanYi Zen Hei", 16, FontStyle.Bold))
            using (Font font = new Font("WenQuanYi Zen Hei", 10))
            {
                float y = bounds.Top;
                string title = Caption("report", name, name);
                SizeF size = g.MeasureString(title, titleFont);
                g.DrawString(title, titleFont, Brushes.Black, bounds.Left + (bounds.Width - size.Width) / 2, y);
                y += size.Height + 20;
                foreach (DataRow row in table.Rows)
                {
                    foreach (DataColumn c in table.Columns)
                    {
                        g.DrawString(Caption(name, c.ColumnName, c.ColumnName) + ":", font, Brushes.Black, bounds.Left, y);
                        g.DrawString(row[c].ToString(), font, Brushes.Black, bounds.Left + 160, y);
                        g.DrawLine(Pens.Gray, bounds.Left, y + 22, bounds.Right, y + 22);
                        y += 26;
                    }
                    y += 20;
                }
            }
        }
    }

    /// <summary>
    /// 报表窗口：显示和打印
    /// </summary>
    public class FrmCReport : Form
    {
        private readonly PictureBox picture = new PictureBox();
        private IndiReport report = null;

        public FrmCReport()
        {
            Text = "报表";
            Size = new Size(700, 800);
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("打印", null, delegate { Print(); });
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            panel.BackColor = Color.Gray;
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            panel.Controls.Add(picture);
            Controls.Add(panel);
            Controls.Add(bar);
        }

        public void SetReportSource(IndiReport report)
        {
            this.report = report;
            Bitmap page = new Bitmap(640, 900);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                report.Draw(g, new Rectangle(40, 40, 560, 820));
            }
            picture.Image = page;
        }

        private void Print()
        {
            try
            {
                PrintDocument doc = new PrintDocument();
                doc.PrintPage += delegate(object s, PrintPageEventArgs e) { report.Draw(e.Graphics, e.MarginBounds); };
                PrintDialog dialog = new PrintDialog();
                dialog.Document = doc;
                if (dialog.ShowDialog() == DialogResult.OK) doc.Print();
            }
            catch (Exception error)
            {
                ClientInfo.ShowError(error);
            }
        }
    }
}
