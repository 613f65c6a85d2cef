using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Fenbevel.ImageManage.CustInfoCheck;
using Fenbevel.Services;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>
    /// Reviewing one customer (FrmCheckCustQuery → FrmCustInfoCheck, or
    /// FrmCustInfoCheckindiv when parameter 1009 is "1") and the random batch review
    /// (FrmRndCheckDialog), run from the main window through the product's own forms.
    /// Each test reviews only customers of its own, narrowed to in the list as a user would.
    /// </summary>
    public class ReviewTests
    {
        /// <summary>
        /// Every customer these tests add or read is in this branch, and the list is narrowed only
        /// by account. The distinct prefixes 000681 to 000684 therefore keep each test to its own
        /// customers.
        /// </summary>
        private const string Branch = "0102";

        /// <summary>
        /// Adds each account as a customer of Branch straight through the server service, so only
        /// the review steps go through the forms.
        /// </summary>
        private static void AddCustomers(params string[] accounts)
        {
            Ui.Messages.Clear(); // Ui starts the server stand-in from its seed: before it is first used
            foreach (string account in accounts)
                BaseService.service.ImgManAddCustBase(Branch, account, "0", "0");
        }

        /// <summary>
        /// Overwrites a parameter in place in the server's DataSet, which is read through its
        /// private db field. The row with that PARAM_ID must already exist, or indexing [0] throws.
        /// </summary>
        private static void SetParam(int id, string value)
        {
            DataTable t = Ui.Field<DataSet>(BaseService.service, "db").Tables["SysParam"];
            t.Select("PARAM_ID='" + id + "'")[0]["PARAM_VALUE"] = value;
        }

        /// <summary>
        /// Reads the row from the server afresh on each call, so asserts see what has been saved
        /// since the last read. Rows[0] throws if the account was never added.
        /// </summary>
        private static DataRow Cust(string account)
        {
            return BaseService.service.GetTable("Customer", "branch_code='" + Branch + "' and capital_account='" + account + "'").Rows[0];
        }

        /// <summary>Opens the review list from the menu and narrows it to accounts containing part.</summary>
        private static FrmCheckCustQuery OpenList(string part)
        {
            FrmMain main = new FrmMain();
            main.Show();
            // Open clicks the entry of menu 0 and returns the last MDI child of this type, which
            // is the list just opened.
            FrmCheckCustQuery query = Ui.Open<FrmCheckCustQuery>(main, 0, "电子档案复核");
            Assert.True(query.PanelCheck.Visible);
            Venture.CommSearch search = Ui.Field<Venture.CommSearch>(query, "commSearch1");
            // The search column is chosen by the index of capital_account among the columns of the
            // search result, so it follows that result's column order rather than a fixed
            // position.
            Ui.Field<ComboBox>(search, "cbxColumn").SelectedIndex = search.GetCurFunc().searchresult.Tables[0].Columns.IndexOf("capital_account");
            Ui.Field<TextBox>(search, "txtValue").Text = part;
            // Applies the filter. For example, part "000681" lists 00068101 and 00068102 but none
            // of the other tests' customers.
            search.RefreshData();
            return query;
        }

        private static string[] Listed(FrmCheckCustQuery query)
        {
            DataGridView grid = Ui.Field<DataGridView>(query, "dgv");
            // Each account comes from the row's bound DataRowView, so the result reflects the list
            // as it is bound at the time of the call.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["capital_account"].ToString()).ToArray();
        }

        private static void Pick(FrmCheckCustQuery query, string account)
        {
            DataGridView grid = Ui.Field<DataGridView>(query, "dgv");
            // Making a row current is how a user picks it before clicking 电子档案复核. First throws if
            // the account is not listed.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
                .First(r => ((DataRowView)r.DataBoundItem)["capital_account"].ToString() == account).Cells[0];
        }

        /// <summary>
        /// Picks each account in turn and clicks 电子档案复核; the review form that opens is
        /// handed to fill, then 保存 is clicked (a fill returning false leaves the form to itself).
        /// </summary>
        private static List<FrmCustInfoCheck> Review(string part, string[] accounts, Func<FrmCustInfoCheck, bool> fill)
        {
            // Forms are recorded in the order they first open, and fill sees them in that same
            // order.
            List<FrmCustInfoCheck> opened = new List<FrmCustInfoCheck>();
            // Holds one entry per opened form and is asserted only after the run has ended.
            List<bool> browsable = new List<bool>();
            Ui.Run(() =>
            {
                FrmCheckCustQuery query = OpenList(part);
                foreach (string account in accounts)
                {
                    // An account must still be listed when it is picked, because reviewed accounts
                    // leave the list.
                    Assert.Contains(account, Listed(query));
                    Pick(query, account);
                    Ui.Field<Button>(query, "btnCheck").PerformClick();
                }
                // Once every account has been reviewed, none of them may remain in the list.
                Assert.Empty(Listed(query).Intersect(accounts));
            }, (form, message) =>
            {
                FrmCustInfoCheck check = form as FrmCustInfoCheck;
                // Any other modal form, such as a message box, is closed with OK.
                if (check == null) return DialogResult.OK;
                // The timer calls back about every 100 ms while a form stays open. A form already
                // seen is skipped, so fill runs once per form.
                if (opened.Contains(check)) return DialogResult.None;
                opened.Add(check);
                browsable.Add(Ui.Field<Form>(check, "simdis").Enabled); // the customer's images can be paged
                // The save click is posted with BeginInvoke so that it runs after this timer tick
                // returns. Returning None leaves the form for that save to close.
                if (fill(check))
                    check.BeginInvoke((Action)(() => Ui.Field<Button>(check, "btnSave").PerformClick()));
                return DialogResult.None;
            });
            Assert.All(browsable, Assert.True);
            return opened;
        }

        /// <summary>
        /// The returned closure shares states between calls. While states is empty it chooses pass,
        /// so the first form passes and every later one fails; for example, two forms record "1"
        /// and then "0".
        /// </summary>
        private static Func<FrmCustInfoCheck, bool> PassThenFail(List<string> states)
        {
            return check =>
            {
                bool pass = states.Count == 0;
                Ui.Field<RadioButton>(check, pass ? "RadPass" : "RadFail").Checked = true;
                Ui.Field<TextBox>(check, "TxtRemark").Text = pass ? "资料齐全" : "身份证复印件不清";
                states.Add(pass ? "1" : "0");
                return true;
            };
        }

        /// <summary>
        /// The row must show check_flag "1", the given state and remark, and admin as check_man.
        /// </summary>
        private static void AssertReviewed(string account, string state, string remark)
        {
            DataRow r = Cust(account);
            Assert.Equal("1", r["check_flag"]);
            Assert.Equal(state, r["check_state"]);
            Assert.Equal(remark, r["check_remark"]);
            Assert.Equal("admin", r["check_man"]);
        }

        [Fact]
        public void OneCustomerIsReviewedPassedAndAnotherFailed()
        {
            string[] accounts = { "00068101", "00068102" };
            AddCustomers(accounts);
            List<string> states = new List<string>();
            List<FrmCustInfoCheck> opened = Review("000681", accounts, PassThenFail(states));
            Assert.Equal(2, opened.Count);
            Assert.All(opened, f => Assert.IsType<FrmCustInfoCheck>(f));
            // No message box may appear during the run.
            Assert.Empty(Ui.Messages);
            AssertReviewed(accounts[0], "1", "资料齐全");
            AssertReviewed(accounts[1], "0", "身份证复印件不清");
        }

        [Fact]
        public void WithParameter1009TheIndividualFormHoldsTheCustomerWhileOpen()
        {
            string[] accounts = { "00068201", "00068202" };
            AddCustomers(accounts);
            // With 1009 set to "1" the list opens FrmCustInfoCheckindiv, as asserted below. The
            // finally block restores "0" for later tests.
            SetParam(1009, "1");
            try
            {
                // Saved passed and failed the same way; while its form is open the customer is
                // held (someone else's review is refused).
                List<string> held = new List<string>();
                List<string> states = new List<string>();
                Func<FrmCustInfoCheck, bool> fill = PassThenFail(states);
                List<FrmCustInfoCheck> opened = Review("000682", accounts, check =>
                {
                    // The customer under review is read from the form's capital_account field.
                    string account = Ui.Field<string>(check, "capital_account");
                    string refused = "accepted";
                    // A second review of the same customer, made through the server while the form
                    // is still open, counts as refused if it throws. The entry records this
                    // together with the flag the customer shows at that moment.
                    try { new ImageInfoCheck().CustInfoCheck(Branch, account, "1", "", "0"); }
                    catch (Exception) { refused = "refused"; }
                    held.Add(Cust(account)["check_flag"] + " " + refused);
                    return fill(check);
                });
                Assert.All(opened, f => Assert.IsType<FrmCustInfoCheckindiv>(f));
                // Both customers already show check_flag "1" while their forms are open, and a
                // review by anyone else is refused.
                Assert.Equal(new[] { "1 refused", "1 refused" }, held);
                // The title ends with the 30-minute time limit.
                Assert.EndsWith("(时限30分钟)", opened[0].Text);
                Assert.Empty(Ui.Messages);
                AssertReviewed(accounts[0], "1", "资料齐全");
                AssertReviewed(accounts[1], "0", "身份证复印件不清");

                // Cancelled, or past the time limit of parameter 1008: the customer is let go.
                string[] others = { "00068203", "00068204" };
                AddCustomers(others);
                // Counts how many times the callback has seen an individual form. The first is
                // cancelled, and the second has its timer fired by hand.
                int n = 0;
                Ui.Run(() =>
                {
                    FrmCheckCustQuery query = OpenList("000682");
                    foreach (string account in others)
                    {
                        Pick(query, account);
                        Ui.Field<Button>(query, "btnCheck").PerformClick();
                        // After each click, whether the form was cancelled or timed out, the
                        // customer is back to unreviewed.
                        Assert.Equal("0", Cust(account)["check_flag"]);
                    }
                    // Both customers are listed again, since they are awaiting review.
                    Assert.Equal(others, Listed(query));
                }, (form, message) =>
                {
                    FrmCustInfoCheckindiv check = form as FrmCustInfoCheckindiv;
                    if (check == null) return DialogResult.OK;
                    // n++ == 0 compares before it increments, so the first form gets Cancel and n
                    // becomes 1.
                    if (n++ == 0) return DialogResult.Cancel;
                    // For the second form n reaches 2 on only one tick. Any later tick pushes n
                    // past 2 and just waits.
                    if (n == 2)
                    {
                        // 30 * 60000 ms is the 30-minute limit.
                        Assert.Equal(30 * 60000, Ui.Field<Timer>(check, "timer").Interval);
                        // Calling timer_Tick directly makes the limit pass without waiting 30
                        // minutes.
                        check.BeginInvoke((Action)(() => Ui.Call(check, "timer_Tick", check, EventArgs.Empty)));
                    }
                    return DialogResult.None;
                });
                Assert.Equal(new[] { "已超过复核时限30分钟，该客户退回待复核!" }, Ui.Messages);
            }
            finally
            {
                // Restores the usual review form even if an assert above failed.
                SetParam(1009, "0");
            }
        }

        [Fact]
        public void RandomBatchReviewMarksExactlyTheCountAsked()
        {
            // Six accounts, 00068301 to 00068306.
            string[] accounts = Enumerable.Range(1, 6).Select(i => "0006830" + i).ToArray();
            AddCustomers(accounts);
            string[] left = null;
            // The dialog is answered twice. First 7, which is more than the six listed and is
            // refused with a message, then 4, which is accepted.
            string[] counts = { "7", "4" };
            int step = 0;
            // Stops later timer ticks from posting another answer while one is still waiting to
            // run on the dialog.
            bool busy = false;
            Ui.Run(() =>
            {
                FrmCheckCustQuery query = OpenList("000683");
                Assert.Equal(6, Listed(query).Length);
                Ui.Field<Button>(query, "btnBatCheck").PerformClick();
                // Read after the batch, so the list holds only the customers that were not picked.
                left = Listed(query);
            }, (form, message) =>
            {
                FrmRndCheckDialog dialog = form as FrmRndCheckDialog;
                if (dialog == null) return DialogResult.OK;
                if (busy || step == counts.Length) return DialogResult.None;
                busy = true;
                string count = counts[step++];
                dialog.BeginInvoke((Action)(() =>
                {
                    Ui.Field<TextBox>(dialog, "txtCount").Text = count;
                    Ui.Field<Button>(dialog, "btnOk").PerformClick();
                    busy = false;
                }));
                return DialogResult.None;
            });
            // The refused count and the success message are the only message boxes, in that order.
            Assert.Equal(new[] { "抽样的数量不能大于总数量！", "批量复核成功!" }, Ui.Messages);
            // Which four are picked is random, so the test checks the count and that each picked
            // customer passed, not which ones were picked.
            string[] reviewed = accounts.Where(a => Cust(a)["check_flag"].ToString() == "1").ToArray();
            Assert.Equal(4, reviewed.Length);
            Assert.All(reviewed, a => Assert.Equal("1", Cust(a)["check_state"]));
            Assert.Equal(accounts.Except(reviewed).ToArray(), left);
        }

        [Fact]
        public void ABatchWithACustomerReviewedMeanwhileReviewsNone()
        {
            string[] accounts = { "00068401", "00068402", "00068403" };
            AddCustomers(accounts);
            Ui.Run(() =>
            {
                FrmCheckCustQuery query = OpenList("000684");
                // Reviews one listed customer through the server after the list was loaded, so the
                // list still shows it as unreviewed when the batch runs.
                new ImageInfoCheck().CustInfoCheck(Branch, accounts[1], "1", "", "0"); // someone else, meanwhile
                Ui.Field<Button>(query, "btnBatCheck").PerformClick();
            }, (form, message) =>
            {
                FrmRndCheckDialog dialog = form as FrmRndCheckDialog;
                if (dialog == null) return DialogResult.OK;
                Ui.Field<TextBox>(dialog, "txtCount").Text = "3";
                Ui.Field<Button>(dialog, "btnOk").PerformClick();
                return DialogResult.None;
            });
            // All three customers are asked for. The changed one is reported by its account, and
            // the flags of the other two stay "0", so none is marked.
            Assert.Equal(new[] { "资金帐号:00068402的复核状态已改变,请刷新后再复核!" }, Ui.Messages);
            Assert.Equal("0", Cust(accounts[0])["check_flag"]);
            Assert.Equal("0", Cust(accounts[2])["check_flag"]);
        }

        [Fact]
        public void TheBatchDialogClosesWithOkOnlyOnAValidCountOrProportion()
        {
            Ui.Messages.Clear();
            // Each input is tried against a total of 5: empty, zero, more than the total, 1000,
            // text, and then the proportion 40%, marked by the leading %.
            string[] inputs = { "", "0", "6", "1000", "abc", "%40" };
            int step = 0;
            bool busy = false;
            DialogResult result = DialogResult.None;
            int rndCount = 0;
            Ui.Run(() =>
            {
                FrmRndCheckDialog dialog = new FrmRndCheckDialog();
                dialog.SetParams(5);
                // ShowDialog returns only after a valid input sets OK. A refused input leaves the
                // dialog open for the next one.
                result = dialog.ShowDialog();
                rndCount = dialog.RndCount;
            }, (form, message) =>
            {
                FrmRndCheckDialog dialog = form as FrmRndCheckDialog;
                if (dialog == null) return DialogResult.OK;
                if (busy || step == inputs.Length) return DialogResult.None;
                busy = true;
                string input = inputs[step++];
                dialog.BeginInvoke((Action)(() =>
                {
                    // A leading % selects the proportion in comScale instead of typing a count;
                    // for example, %40 selects the item "40%".
                    if (input.StartsWith("%"))
                        Ui.Field<ComboBox>(dialog, "comScale").SelectedItem = input.Substring(1) + "%";
                    else
                        Ui.Field<TextBox>(dialog, "txtCount").Text = input;
                    Ui.Field<Button>(dialog, "btnOk").PerformClick();
                    busy = false;
                }));
                return DialogResult.None;
            });
            // 40% of 5 is 2: a proportion closes it with OK.
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(2, rndCount);
            // Every input was used, so the proportion, which comes last, is the one that closed
            // the dialog.
            Assert.Equal(inputs.Length, step);
            // There is one message for each refused input, in order. Input 1000 gets its own
            // message although it also exceeds 5, so the 1000 limit is checked before the total.
            Assert.Equal(new[] { "数量或比例至少要输入一项！", "抽样的数量不能小于等于0！", "抽样的数量不能大于总数量！",
                "抽样的数量不能大于等于1000！", "数量输入错误！" }, Ui.Messages);
        }
    }
}
