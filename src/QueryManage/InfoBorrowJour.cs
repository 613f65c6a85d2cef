/*
 * Keeps one borrow-register record as string columns of a table named "InfoBorrowJour" inside a
 * private DataSet, starting with one empty row. Each string property reads or writes its column in
 * the row at curRowIndex, and the getters turn DBNull into "" through ToString. Add and Update
 * send the whole DataSet to the service. Search replaces the table with the first table the
 * service returns for a serial, after which the properties read that result.
 */
using System;
using System.Collections.Generic;
using Fenbevel.Services;
using System.Data;

namespace Fenbevel.ImageManage.QueryManage
{
    /// <summary>
    /// 查阅利用登记单类
    /// </summary>
    public class InfoBorrowJour
    {
        /// <summary>
        /// Owned container for the single table. Table replaces its contents, and Add and Update
        /// send it as a whole, so every row goes to the service, not just the one at curRowIndex.
        /// </summary>
        private DataSet dset = null;
        /// <summary>
        /// The row that every property reads and writes. Nothing checks it, so a value past the
        /// last row makes the properties throw IndexOutOfRangeException; after construction only 0
        /// is valid.
        /// </summary>
        public Int32 curRowIndex = 0;
        public InfoBorrowJour()
        {
            dset = new DataSet();
            // The name matters, because the Table getter and setter find the table by
            // "InfoBorrowJour".
            dset.Tables.Add("InfoBorrowJour");
            // Columns added by name alone are of type string, so every field is held as text,
            // dates and day counts included.
            Table.Columns.Add(ATTR_BORROW_SERIAL);
            Table.Columns.Add(ATTR_BORR_USER);//查询人员
            Table.Columns.Add(ATTR_BORR_DEPT);//查询部门
            Table.Columns.Add(ATTR_FILE_NO);//档案号
            Table.Columns.Add(ATTR_FILE_ROLL);//档案卷宗号
            Table.Columns.Add(ATTR_FILE_PAGES);//查询页数
            Table.Columns.Add(ATTR_BORR_NAME);//借阅人签名
            Table.Columns.Add(ATTR_DEPT_ADVICE);//部门意见
            Table.Columns.Add(ATTR_LAW_DEPT_ADVICE);//法律部意见
            Table.Columns.Add(ATTR_HEADER_ADVICE);//总部意见
            Table.Columns.Add(ATTR_BORR_DATE);//提调时间
            Table.Columns.Add(ATTR_RETURN_DATE);//返还日期
            Table.Columns.Add(ATTR_LAW_DEPT_USER);//法律部签字
            Table.Columns.Add(ATTR_BORR_REASON);//查询事由
            Table.Columns.Add(ATTR_LIMIT_DAYS);//期限
            Table.Columns.Add(ATTR_IN_AERA);//场内复制
            Table.Columns.Add(ATTR_OUT_AERA);//场外复制
            // One empty row lets the setters write row 0 right after construction. Until a field
            // is set, its getter returns an empty string from DBNull.
            DataRow dr = Table.NewRow();
            Table.Rows.Add(dr);
        }
        #region 常量定义

        private const string ATTR_BORROW_SERIAL = "BORROW_SERIAL";
        private const string ATTR_BORR_USER = "BORR_USER";
        private const string ATTR_BORR_DEPT = "BORR_DEPT";
        private const string ATTR_FILE_NO = "FILE_NO";
        private const string ATTR_FILE_ROLL = "FILE_ROLL";
        private const string ATTR_FILE_PAGES = "FILE_PAGES";
        private const string ATTR_BORR_NAME = "BORR_NAME";
        private const string ATTR_DEPT_ADVICE = "DEPT_ADVICE";
        private const string ATTR_LAW_DEPT_ADVICE = "LAW_DEPT_ADVICE";
        private const string ATTR_HEADER_ADVICE = "HEADER_ADVICE";
        private const string ATTR_BORR_DATE = "BORR_DATE";
        private const string ATTR_RETURN_DATE = "RETURN_DATE";
        private const string ATTR_LAW_DEPT_USER = "LAW_DEPT_USER";
        private const string ATTR_BORR_REASON = "BORR_REASON";
        private const string ATTR_LIMIT_DAYS = "LIMIT_DAYS";
        private const string ATTR_IN_AERA = "IN_AERA";
        private const string ATTR_OUT_AERA = "OUT_AERA";
        #endregion

        #region 属性访问

        /// <summary>
        /// 查询序列
        /// </summary>
        public string BORROW_SERIAL
        {
            // Like every property below, the setter writes into the current row and the getter
            // converts the cell with ToString.
            set { Table.Rows[curRowIndex][ATTR_BORROW_SERIAL] = value; }
            get { return Table.Rows[curRowIndex][ATTR_BORROW_SERIAL].ToString(); }
        }
        /// <summary>
        /// 查询人
        /// </summary>
        public string BORR_USER
        {
            set { Table.Rows[curRowIndex][ATTR_BORR_USER] = value; }
            get { return Table.Rows[curRowIndex][ATTR_BORR_USER].ToString(); }
        }
        /// <summary>
        /// 查询部门
        /// </summary>
        public string BORR_DEPT
        {
            set { Table.Rows[curRowIndex][ATTR_BORR_DEPT] = value; }
            get { return Table.Rows[curRowIndex][ATTR_BORR_DEPT].ToString(); }
        }
        /// <summary>
        /// 档案号
        /// </summary>
        public string FILE_NO
        {
            set { Table.Rows[curRowIndex][ATTR_FILE_NO] = value; }
            get { return Table.Rows[curRowIndex][ATTR_FILE_NO].ToString(); }
        }
        /// <summary>
        /// 档案卷宗号
        /// </summary>
        public string FILE_ROLL
        {
            set { Table.Rows[curRowIndex][ATTR_FILE_ROLL] = value; }
            get { return Table.Rows[curRowIndex][ATTR_FILE_ROLL].ToString(); }
        }
        /// <summary>
        /// 查询页数
        /// </summary>
        public string FILE_PAGES
        {
            set { Table.Rows[curRowIndex][ATTR_FILE_PAGES] = value; }
            get { return Table.Rows[curRowIndex][ATTR_FILE_PAGES].ToString(); }
        }
        /// <summary>
        /// 查询人签名
        /// </summary>
        public string BORR_NAME
        {
            set { Table.Rows[curRowIndex][ATTR_BORR_NAME] = value; }
            get { return Table.Rows[curRowIndex][ATTR_BORR_NAME].ToString(); }
        }
        /// <summary>
        /// 部门意见
        /// </summary>
        public string DEPT_ADVICE
        {
            set { Table.Rows[curRowIndex][ATTR_DEPT_ADVICE] = value; }
            get { return Table.Rows[curRowIndex][ATTR_DEPT_ADVICE].ToString(); }
        }
        /// <summary>
        /// 法律部意见
        /// </summary>
        public string LAW_DEPT_ADVICE
        {
            set { Table.Rows[curRowIndex][ATTR_LAW_DEPT_ADVICE] = value; }
            get { return Table.Rows[curRowIndex][ATTR_LAW_DEPT_ADVICE].ToString(); }
        }
        /// <summary>
        /// 公司部门意见
        /// </summary>
        public string HEADER_ADVICE
        {
            set { Table.Rows[curRowIndex][ATTR_HEADER_ADVICE] = value; }
            get { return Table.Rows[curRowIndex][ATTR_HEADER_ADVICE].ToString(); }
        }
        /// <summary>
        /// 查询日期
        /// </summary>
        public string BORR_DATE
        {
            set { Table.Rows[curRowIndex][ATTR_BORR_DATE] = value; }
            get { return Table.Rows[curRowIndex][ATTR_BORR_DATE].ToString(); }
        }
        /// <summary>
        /// 归还日期
        /// </summary>
        public string RETURN_DATE
        {
            set { Table.Rows[curRowIndex][ATTR_RETURN_DATE] = value; }
            get { return Table.Rows[curRowIndex][ATTR_RETURN_DATE].ToString(); }
        }
        /// <summary>
        /// 法律部签名
        /// </summary>
        public string LAW_DEPT_USER
        {
            set { Table.Rows[curRowIndex][ATTR_LAW_DEPT_USER] = value; }
            get { return Table.Rows[curRowIndex][ATTR_LAW_DEPT_USER].ToString(); }
        }
        /// <summary>
        /// 查询事由
        /// </summary>
        public string BORR_REASON
        {
            set { Table.Rows[curRowIndex][ATTR_BORR_REASON] = value; }
            get { return Table.Rows[curRowIndex][ATTR_BORR_REASON].ToString(); }
        }
        /// <summary>
        /// 期限天数
        /// </summary>
        public string LIMIT_DAYS
        {
            set { Table.Rows[curRowIndex][ATTR_LIMIT_DAYS] = value; }
            get { return Table.Rows[curRowIndex][ATTR_LIMIT_DAYS].ToString(); }
        }
        /// <summary>
        /// 场内复制
        /// </summary>
        public string IN_AERA
        {
            set { Table.Rows[curRowIndex][ATTR_IN_AERA] = value; }
            get { return Table.Rows[curRowIndex][ATTR_IN_AERA].ToString(); }
        }
        /// <summary>
        /// 场外复制
        /// </summary>
        public string OUT_AERA
        {
            set { Table.Rows[curRowIndex][ATTR_OUT_AERA] = value; }
            get { return Table.Rows[curRowIndex][ATTR_OUT_AERA].ToString(); }

        }

        /// <summary>
        /// 查询记录详表对象
        /// </summary>
        public DataTable Table
        {
            // The getter returns null when no table of that name is present. The setter removes
            // the current table by name, renames the incoming table and adds it. It does not reset
            // curRowIndex, and the incoming table cannot still belong to another DataSet, because
            // DataTableCollection.Add rejects that.
            get { if (dset.Tables.Contains("InfoBorrowJour")) return dset.Tables["InfoBorrowJour"]; return null; }
            set
            {
                dset.Tables.Remove("InfoBorrowJour");
                DataTable dt = value; dt.TableName = "InfoBorrowJour"; dset.Tables.Add(dt);
            }
        }

        #endregion

        #region 方法
        
        /// <summary>
        /// 添加查询记录（目前不支持批量查询添加，需要的话将curRowIndex作为参数，
        /// 根据参数的值到对应curRowIndex查询修改）
        /// </summary>
        public void Add()
        {
            // Sends the whole DataSet, so all rows of the table are submitted whatever curRowIndex
            // holds.
            BaseService.service.ImgManInfoBorrowAdd(dset);
        }
        /// <summary>
        /// 更新查询记录（目前不支持批量查询添加，需要的话将curRowIndex作为参数，
        /// 根据参数的值到对应curRowIndex查询修改）
        /// </summary>
        public void Update()
        {
            // Like Add, this sends the entire DataSet, not the current row alone.
            BaseService.service.ImgManInfoBorrowUpdate(dset);
        }   
        /// <summary>
        /// 根据查阅序列获取一条记录
        /// </summary>
        /// <param name="borrow_serial"></param>
        public void Search(string borrow_serial)
        {
            // Loads the record for borrow_serial from the first table the service returns.
            DataSet dst = BaseService.service.ImgManInfoBorrowQueryComm(borrow_serial);
            DataTable table = dst.Tables[0];
            // Detaches the table from the service's DataSet first, because a DataTable can belong
            // to only one DataSet and the Table setter adds it to dset.
            dst.Tables.RemoveAt(0);
            // curRowIndex stays as it was, so it must be reset to 0 if it pointed past the rows
            // returned.
            Table = table;
        }
        #endregion
    }
}
