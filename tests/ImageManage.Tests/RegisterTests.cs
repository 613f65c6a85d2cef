/*
 * Drives the look-up and borrow registers from FrmMain's register menu. Open clicks an entry and
 * returns the single MDI child it opened, comparing MdiChildren before and after. OpenStep does
 * the same for a step's list: it finds the record's row by serial, opens it by button or double
 * click, and closes the list. Type refuses read-only boxes, so a test cannot fill what a user
 * could not. Each step then checks the last message shown. PrintedTable returns the DataTable
 * drawn by the report window that print opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Fenbevel.Client;
using Fenbevel.ImageManage.QueryManage;
using Fenbevel.Reports;
using Fenbevel.Services;
using Fenbevel.Venture;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>
    /// The look-up and the borrow register, each run from the main window through its steps as a
    /// user would: add (with the form's own validation), department advice, law department advice,
    /// the handler's signature, the user's signature, print. After each step the record is read
    /// back through InfoQueryJour / InfoBorrowJour.
    /// </summary>
    public class RegisterTests
    {
        /// <summary>Clicks the register menu's entry and returns the MDI child it opened.</summary>
        private static Form Open(FrmMain main, string entry)
        {
            // Matched on the exact caption, including its & accelerator.
            ToolStripMenuItem register = main.MainMenu.Items.Cast<ToolStripMenuItem>().Single(m => m.Text == "档案登记(&R)");
            ToolStripItem item = register.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry);
            // Single: the entry must open exactly one new child.
            return Opened(main, () => item.PerformClick()).Single();
        }

        /// <summary>Runs action and returns the MDI children it opened.</summary>
        private static List<Form> Opened(FrmMain main, Action action)
        {
            // Children present before the action; any child not among them afterwards counts as
            // opened.
            HashSet<Form> before = new HashSet<Form>(main.MdiChildren);
            action();
            // DoEvents runs messages the click posted before the children are read again.
            Application.DoEvents();
            return main.MdiChildren.Where(f => !before.Contains(f)).ToList();
        }

        private static DataGridView Grid(Form list)
        {
            // The grid of the current search function of the list's commSearch1 control.
            return Ui.Field<CommSearch>(list, "commSearch1").GetCurFunc().datagrid;
        }

        /// <summary>The list's row of the record, by the serial in grid column 5; null when absent.</summary>
        private static DataGridViewRow Row(Form list, string serial)
        {
            // Convert.ToString turns a null cell into an empty string instead of throwing.
            return Grid(list).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[5].Value) == serial);
        }

        /// <summary>
        /// Opens a step's list from the menu, selects the record and opens it, by the button or by a
        /// double click on the grid; exactly one form opens and it is of the step's type.
        /// </summary>
        private static Form OpenStep(FrmMain main, string entry, string serial, string stepType, bool doubleClick)
        {
            Form list = Open(main, entry);
            DataGridViewRow row = Row(list, serial);
            Assert.NotNull(row);
            DataGridView grid = Grid(list);
            // Makes the record's row current; the step form opens for the current row.
            grid.CurrentCell = row.Cells[1];
            List<Form> opened = Opened(main, delegate
            {
                // OnDoubleClick is the protected Control method that raises DoubleClick, as a
                // user's double click on the grid does.
                if (doubleClick) Ui.Call(grid, "OnDoubleClick", EventArgs.Empty);
                else Ui.Field<Button>(list, "btnQue").PerformClick();
            });
            // Fails when the action opened nothing or more than one form.
            Form step = Assert.Single(opened);
            Assert.Equal(stepType, step.GetType().Name);
            // Only the list is closed; the step form stays open for the test.
            list.Close();
            return step;
        }

        private static T Get<T>(Form form, string name)
        {
            return Ui.Field<T>(form, name);
        }

        /// <summary>Sets an input the user types into: it must be editable.</summary>
        private static void Type(Form form, string name, string text)
        {
            TextBox box = Get<TextBox>(form, name);
            // Fails with the field's name when the box is read-only.
            Assert.False(box.ReadOnly, name + " is read-only");
            box.Text = text;
        }

        private static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            // DoEvents runs what the click posted, such as the form closing, before IsDisposed is
            // checked.
            Application.DoEvents();
        }

        private static string LastMessage()
        {
            // Last throws when no message has been shown.
            return Ui.Messages.Last();
        }

        /// <summary>The report window that the print button opened, and the table it draws.</summary>
        private static DataTable PrintedTable(Action print)
        {
            // Forms open before print are excluded, so exactly one new FrmCReport must appear.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            print();
            Application.DoEvents();
            FrmCReport sheet = Application.OpenForms.OfType<FrmCReport>().Single(f => !before.Contains(f));
            IndiReport report = Ui.Field<IndiReport>(sheet, "report");
            // The report's private table, the rows the sheet draws.
            DataTable table = Ui.Field<DataTable>(report, "table");
            // The sheet is closed before returning; the table is still read afterwards.
            sheet.Close();
            return table;
        }

        private static void AssertEveryFieldHasCaption(string report, DataTable table)
        {
            // The dictionary entry for the report, one row per field caption, matched on its value
            // column.
            DataTable captions = DataDictoinaryBuilder.Build()[report];
            foreach (DataColumn c in table.Columns)
                Assert.True(captions.Select("value='" + c.ColumnName + "'").Length == 1, c.ColumnName + " has no caption");
            // The report's name must itself appear once in the dictionary's report list.
            Assert.Single(DataDictoinaryBuilder.Build()["report"].Select("value='" + report + "'"));
        }

        [Fact]
        public void LookupRegisterThroughItsSteps()
        {
            Ui.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();

                // Add, with the form's own messages for an empty required field and a non-numeric file number.
                Form add = Open(main, "查阅利用登记");
                // The entry opens the add form.
                Assert.IsType<FrmQueryJourAdd>(add);
                // Saving with nothing typed gives the required-user message.
                Click(add, "btnQue");
                Assert.Equal("查阅人是必输内容！", LastMessage());
                Type(add, "TxtQueryUser", "周查阅");
                Type(add, "TxtQueryDept", "经纪业务部");
                // 12A is not numeric, so the save below is refused and the form stays visible.
                Type(add, "TxtFileNo", "12A");
                Type(add, "TxtFileRoll", "2");
                Type(add, "TxtFilePages", "15");
                Type(add, "TxtQueryName", "客户开户资料");
                Type(add, "TxbUseAchieve", "核对开户资料");
                Click(add, "btnQue");
                Assert.Equal("档案卷号或文件号需要填写数值类型！", LastMessage());
                Assert.True(add.Visible);
                // With a numeric file number the save succeeds and the form disposes itself.
                Type(add, "TxtFileNo", "1208");
                Click(add, "btnQue");
                Assert.Equal("添加信息成功！", LastMessage());
                Assert.True(add.IsDisposed);

                Form all = Open(main, "查阅利用登记单查询");
                Assert.Equal("查阅利用登记单查询", all.Text);
                // The last row with the typed user in column 1 is the new record. Its column 5
                // serial drives every later step.
                DataGridViewRow added = Grid(all).Rows.Cast<DataGridViewRow>().Last(r => Convert.ToString(r.Cells[1].Value) == "周查阅");
                string serial = Convert.ToString(added.Cells[5].Value);
                all.Close();
                InfoQueryJour record = new InfoQueryJour();
                // Search loads the record by serial. USE_TYPE "1" and today's QUERY_DATE were
                // never typed, so the add form set them.
                record.Search(serial);
                Assert.Equal("1208", record.FILE_NO);
                Assert.Equal("客户开户资料", record.QUERY_NAME);
                Assert.Equal("1", record.USE_TYPE);
                Assert.Equal(ClientInfo.DateFormat(DateTime.Today), record.QUERY_DATE);

                // The law department's list waits for the department's advice.
                Form law = Open(main, "查阅登记-法律及合规部负责人意见");
                // Before the department advice, the record is absent from the law department's
                // list.
                Assert.Null(Row(law, serial));
                law.Close();

                // Department advice.
                Form dept = OpenStep(main, "查阅登记-部门负责人意见", serial, "FrmQueryDeptAdviceModify", true);
                Assert.Equal("周查阅", Get<TextBox>(dept, "TxtQueryUser").Text);
                Type(dept, "TxbDeptAdvice", "同意查阅");
                Click(dept, "btnQue");
                Assert.Equal("保存意见成功！", LastMessage());
                record.Search(serial);
                Assert.Equal("同意查阅", record.DEPT_ADVICE);

                // Law department advice: the saved department advice is there when the record is reopened.
                Form lawStep = OpenStep(main, "查阅登记-法律及合规部负责人意见", serial, "FrmQueryLawDeptAdviceModify", false);
                // The department advice is shown but read-only here.
                Assert.Equal("同意查阅", Get<TextBox>(lawStep, "TxbDeptAdvice").Text);
                Assert.True(Get<TextBox>(lawStep, "TxbDeptAdvice").ReadOnly);
                Type(lawStep, "TxbLawDeptAdvice", "符合规定");
                Click(lawStep, "btnQue");
                Assert.Equal("保存意见成功！", LastMessage());
                record.Search(serial);
                Assert.Equal("符合规定", record.LAW_DEPT_ADVICE);
                // Saving the law advice leaves the department advice unchanged.
                Assert.Equal("同意查阅", record.DEPT_ADVICE);

                // The handler signs.
                Form handler = OpenStep(main, "查阅登记-经手人签名", serial, "FrmQueryLawDeptUserSign", true);
                Assert.Equal("符合规定", Get<TextBox>(handler, "TxbLawDeptAdvice").Text);
                // The handler's name starts empty.
                Assert.Equal("", Get<TextBox>(handler, "TxtLawDeptUser").Text);
                Type(handler, "TxtLawDeptUser", "赵经手");
                Click(handler, "btnQue");
                Assert.Equal("保存签名成功！", LastMessage());
                record.Search(serial);
                Assert.Equal("赵经手", record.LAW_DEPT_USER);

                // The user's signature is typed, not prefilled; a wrong name is refused.
                Form sign = OpenStep(main, "查阅登记-查阅人签名", serial, "FrmQueryQueryUserSign", false);
                // The user's signature box starts empty, while the handler's name is shown.
                Assert.Equal("", Get<TextBox>(sign, "TxtQueryUserSign").Text);
                Assert.Equal("赵经手", Get<TextBox>(sign, "TxtLawDeptUser").Text);
                // A prefix of the user's name is refused, and the form stays open for another try.
                Type(sign, "TxtQueryUserSign", "周查");
                Click(sign, "btnQue");
                Assert.Equal("签名不符，请确认！", LastMessage());
                Assert.False(sign.IsDisposed);
                // The exact name typed when the record was added is accepted, and the form closes.
                Type(sign, "TxtQueryUserSign", "周查阅");
                Click(sign, "btnQue");
                Assert.Equal("签名已确认，谢谢合作！", LastMessage());
                Assert.True(sign.IsDisposed);

                // Print: the sheet has every field of the record, each with a caption.
                Form view = OpenStep(main, "查阅利用登记单查询", serial, "FrmQueryJourJour", true);
                // In the look-up record view, btnQue is the print button.
                Assert.Equal("打印", Get<Button>(view, "btnQue").Text);
                DataTable printed = PrintedTable(() => Click(view, "btnQue"));
                // The sheet holds only this record, with every typed and added value.
                DataRow row = printed.Rows.Cast<DataRow>().Single();
                Assert.Equal(serial, row["QUERY_SERIAL"]);
                Assert.Equal("周查阅", row["QUERY_USER"]);
                Assert.Equal("经纪业务部", row["QUERY_DEPT"]);
                Assert.Equal("1208", row["FILE_NO"]);
                Assert.Equal("2", row["FILE_ROLL"]);
                Assert.Equal("15", row["FILE_PAGES"]);
                Assert.Equal("客户开户资料", row["QUERY_NAME"]);
                Assert.Equal("同意查阅", row["DEPT_ADVICE"]);
                Assert.Equal("符合规定", row["LAW_DEPT_ADVICE"]);
                Assert.Equal("赵经手", row["LAW_DEPT_USER"]);
                Assert.Equal("核对开户资料", row["USE_ACHIEVE"]);
                // CrptQueryJour is the report's key in the data dictionary.
                AssertEveryFieldHasCaption("CrptQueryJour", printed);
                Assert.True(view.IsDisposed);
                main.Close();
            });
        }

        [Fact]
        public void BorrowRegisterThroughItsSteps()
        {
            Ui.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();

                Form add = Open(main, "借阅利用登记");
                // The entry opens the borrow add form.
                Assert.IsType<FrmBorrowJourAdd>(add);
                Click(add, "btnQue");
                Assert.Equal("借阅人是必输内容！", LastMessage());
                Type(add, "TxtBorrUser", "孙借阅");
                Type(add, "TxtBorrDept", "稽核部");
                // B-9 is not numeric, so the first save is refused.
                Type(add, "TxtFileNo", "B-9");
                Type(add, "TxtFileRoll", "1");
                Type(add, "TxtFilePages", "3");
                Type(add, "TxtBorrName", "机构客户开户档案");
                Type(add, "TxmBorrReason", "稽核检查");
                Type(add, "TxtLimitDays", "7");
                Type(add, "TxtUseType1", "本市");
                DateTimePicker returnDate = Get<DateTimePicker>(add, "DtpReturnDate");
                // The return date can be set; it is read back as RETURN_DATE seven days ahead.
                Assert.True(returnDate.Enabled);
                returnDate.Value = DateTime.Today.AddDays(7);
                Click(add, "btnQue");
                Assert.Equal("档案卷号或文件号需要填写数值类型！", LastMessage());
                Assert.True(add.Visible);
                Type(add, "TxtFileNo", "2031");
                Click(add, "btnQue");
                Assert.Equal("添加信息成功！", LastMessage());
                Assert.True(add.IsDisposed);

                Form all = Open(main, "借阅利用登记单查询");
                Assert.Equal("借阅利用登记单查询", all.Text);
                DataGridViewRow added = Grid(all).Rows.Cast<DataGridViewRow>().Last(r => Convert.ToString(r.Cells[1].Value) == "孙借阅");
                string serial = Convert.ToString(added.Cells[5].Value);
                all.Close();
                InfoBorrowJour record = new InfoBorrowJour();
                record.Search(serial);
                Assert.Equal("2031", record.FILE_NO);
                // TxtUseType1's text is stored as IN_AERA.
                Assert.Equal("本市", record.IN_AERA);
                Assert.Equal(ClientInfo.DateFormat(DateTime.Today.AddDays(7)), record.RETURN_DATE);

                Form law = Open(main, "借阅登记-法律及合规部负责人意见");
                // Before the department advice, the record is absent from the law department's
                // list.
                Assert.Null(Row(law, serial));
                law.Close();

                // The steps alternate between button and double click, the opposite of the look-up
                // test, so each register is opened both ways at every step.
                Form dept = OpenStep(main, "借阅登记-部门负责人意见", serial, "FrmBorrowDeptAdviceModify", false);
                Type(dept, "TxmDeptAdvice", "同意借出");
                Click(dept, "btnQue");
                Assert.Equal("保存意见成功！", LastMessage());
                record.Search(serial);
                Assert.Equal("同意借出", record.DEPT_ADVICE);

                Form lawStep = OpenStep(main, "借阅登记-法律及合规部负责人意见", serial, "FrmBorrowLawDeptAdviceModify", true);
                Assert.Equal("同意借出", Get<TextBox>(lawStep, "TxmDeptAdvice").Text);
                Type(lawStep, "TxmLawDeptAdvice", "按期归还");
                Click(lawStep, "btnQue");
                Assert.Equal("保存意见成功！", LastMessage());
                record.Search(serial);
                Assert.Equal("按期归还", record.LAW_DEPT_ADVICE);

                Form handler = OpenStep(main, "借阅登记-经手人签名", serial, "FrmBorrowLawDeptUserSign", false);
                Assert.Equal("按期归还", Get<TextBox>(handler, "TxmLawDeptAdvice").Text);
                Type(handler, "TxtLawDeptUser", "赵经手");
                Click(handler, "btnQue");
                Assert.Equal("保存签名成功！", LastMessage());
                record.Search(serial);
                Assert.Equal("赵经手", record.LAW_DEPT_USER);
                // Saving the handler's signature leaves IN_AERA as added.
                Assert.Equal("本市", record.IN_AERA);

                Form sign = OpenStep(main, "借阅登记-借阅人签名", serial, "FrmBorrowQueryUserSign", true);
                // The borrower's signature box starts empty.
                Assert.Equal("", Get<TextBox>(sign, "TxtBorrUserSign").Text);
                // A prefix of the borrower's name is refused.
                Type(sign, "TxtBorrUserSign", "孙借");
                Click(sign, "btnQue");
                Assert.Equal("签名不符，请确认！", LastMessage());
                Assert.False(sign.IsDisposed);
                Type(sign, "TxtBorrUserSign", "孙借阅");
                Click(sign, "btnQue");
                Assert.Equal("签名已确认，谢谢合作！", LastMessage());
                Assert.True(sign.IsDisposed);

                Form view = OpenStep(main, "借阅利用登记单查询", serial, "FrmBorrowJourJour", false);
                // In the borrow record view btnQue is hidden, and btnPrt prints.
                Assert.False(Get<Button>(view, "btnQue").Visible);
                DataTable printed = PrintedTable(() => Click(view, "btnPrt"));
                DataRow row = printed.Rows.Cast<DataRow>().Single();
                Assert.Equal(serial, row["BORROW_SERIAL"]);
                Assert.Equal("孙借阅", row["BORR_USER"]);
                Assert.Equal("稽核部", row["BORR_DEPT"]);
                Assert.Equal("2031", row["FILE_NO"]);
                Assert.Equal("1", row["FILE_ROLL"]);
                Assert.Equal("3", row["FILE_PAGES"]);
                Assert.Equal("机构客户开户档案", row["BORR_NAME"]);
                Assert.Equal("同意借出", row["DEPT_ADVICE"]);
                Assert.Equal("按期归还", row["LAW_DEPT_ADVICE"]);
                Assert.Equal("赵经手", row["LAW_DEPT_USER"]);
                Assert.Equal("稽核检查", row["BORR_REASON"]);
                Assert.Equal("7", row["LIMIT_DAYS"]);
                Assert.Equal("本市", row["IN_AERA"]);
                // BORR_DATE is the day the record was added; RETURN_DATE is the date picked then.
                Assert.Equal(ClientInfo.DateFormat(DateTime.Today), row["BORR_DATE"]);
                Assert.Equal(ClientInfo.DateFormat(DateTime.Today.AddDays(7)), row["RETURN_DATE"]);
                // CrptBorrowJour is the report's key in the data dictionary.
                AssertEveryFieldHasCaption("CrptBorrowJour", printed);
                Assert.True(view.IsDisposed);
                main.Close();
            });
        }
    }
}
