/*
 * Checks server-side classes directly, without forms. Register records written with Add must be
 * found again by their serial after the server instance is dropped. Review calls must change the
 * check_flag and check_state values that CustBaseInfoSearch reads back. Restart drops the instance
 * by setting the private static field instance to null through reflection.
 */
using System;
using System.Data;
using System.Reflection;
using Fenbevel.ImageManage.CustInfoCheck;
using Fenbevel.ImageManage.CustInfoManage;
using Fenbevel.ImageManage.QueryManage;
using Fenbevel.Services;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>The application server's work, reached through the product's own classes.</summary>
    public class ServerTests
    {
        /// <summary>Drops the server instance, as a restart of the program does.</summary>
        private static void Restart()
        {
            typeof(BaseService).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void RegisterRecordsAreFoundBySerialAfterRestart()
        {
            InfoQueryJour query = new InfoQueryJour();
            query.QUERY_USER = "王五";
            query.FILE_NO = "12";
            query.Add();
            // Add assigns the serial, and it must not be empty.
            string querySerial = query.QUERY_SERIAL;
            InfoBorrowJour borrow = new InfoBorrowJour();
            borrow.BORR_USER = "赵六";
            borrow.FILE_NO = "34";
            borrow.Add();
            string borrowSerial = borrow.BORROW_SERIAL;
            Assert.NotEqual("", querySerial);
            Assert.NotEqual("", borrowSerial);

            Restart();
            query = new InfoQueryJour();
            query.Search(querySerial);
            Assert.Equal("王五", query.QUERY_USER);
            query.DEPT_ADVICE = "同意";
            // The user is cleared before Update, yet after the next restart the record still holds
            // the registered user alongside the saved advice.
            query.QUERY_USER = "";
            query.Update();
            borrow = new InfoBorrowJour();
            borrow.Search(borrowSerial);
            Assert.Equal("34", borrow.FILE_NO);

            Restart();
            query = new InfoQueryJour();
            query.Search(querySerial);
            Assert.Equal("同意", query.DEPT_ADVICE);
            Assert.Equal("王五", query.QUERY_USER);
        }

        private static DataRow Customer(string branch, string account)
        {
            return new CustBaseInfo().CustBaseInfoSearch(branch, account, "0").Rows[0];
        }

        [Fact]
        public void ReviewsAreWhatTheServerHolds()
        {
            CustBaseInfo cbi = new CustBaseInfo();
            cbi.AddCustBase("0103", "30000001", "1", "0");
            cbi.AddCustBase("0103", "30000002", "1", "0");
            cbi.AddCustBase("0103", "30000003", "1", "1");
            ImageInfoCheck check = new ImageInfoCheck();

            check.CustInfoCheck("0103", "30000001", "0", "身份证明不清晰", "0");
            DataRow row = Customer("0103", "30000001");
            Assert.Equal("1", row["check_flag"]);
            Assert.Equal("0", row["check_state"]);
            Assert.Equal("身份证明不清晰", row["check_remark"]);
            // Reviewed meanwhile: the flag the client read is stale.
            Assert.ThrowsAny<Exception>(() => check.CustInfoCheck("0103", "30000001", "1", "", "0"));

            // Branches and accounts are paired by position. Both customers are marked reviewed and
            // passed, including 30000003, which was added with a different last argument.
            check.BatCheckUpdate(new[] { "0103", "0103" }, new[] { "30000002", "30000003" }, "0");
            Assert.Equal("1", Customer("0103", "30000002")["check_flag"]);
            Assert.Equal("1", Customer("0103", "30000003")["check_state"]);

            // Removing the check state sets check_flag back to "0".
            check.RemoveCustCheckState("0103", "30000003");
            Assert.Equal("0", Customer("0103", "30000003")["check_flag"]);
        }
    }
}
