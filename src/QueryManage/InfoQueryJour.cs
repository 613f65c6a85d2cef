/*
 * Holds query journal records in a single-table DataSet and exposes the columns of one row as
 * string properties. The constructor builds the InfoQueryJour table with every column and one
 * empty row, so a new instance can be filled in and sent at once. Every property reads and writes
 * the row at curRowIndex, and callers move through loaded rows by setting that index. Add and
 * Update hand the whole DataSet to the service. Search replaces the table with the first table the
 * service returns.
 */
using System;
using System.Data;

namespace Fenbevel.ImageManage.QueryManage
{
	public class InfoQueryJour
	{
		/// <summary>
		/// Column names shared by the table schema and the properties; renaming one changes the
		/// column the service receives in the DataSet.
		/// </summary>
		private const string ATTR_TRADEDATE = "TRADEDATE";
		private const string ATTR_QUERY_SERIAL = "QUERY_SERIAL";
		private const string ATTR_QUERY_USER = "QUERY_USER";
		private const string ATTR_QUERY_DEPT = "QUERY_DEPT";
		private const string ATTR_BRANCH_CODE = "BRANCH_CODE";
		private const string ATTR_CAPITAL_ACCOUNT = "CAPITAL_ACCOUNT";
		private const string ATTR_FILE_NO = "FILE_NO";
		private const string ATTR_FILE_ROLL = "FILE_ROLL";
		private const string ATTR_FILE_PAGES = "FILE_PAGES";
		private const string ATTR_QUERY_NAME = "QUERY_NAME";
		private const string ATTR_DEPT_ADVICE = "DEPT_ADVICE";
		private const string ATTR_LAW_DEPT_ADVICE = "LAW_DEPT_ADVICE";
		private const string ATTR_HEADER_ADVICE = "HEADER_ADVICE";
		private const string ATTR_QUERY_DATE = "QUERY_DATE";
		private const string ATTR_LAW_DEPT_USER = "LAW_DEPT_USER";
		private const string ATTR_USE_ACHIEVE = "USE_ACHIEVE";
		private const string ATTR_USE_TYPE = "USE_TYPE";

		/// <summary>
		/// Owns the InfoQueryJour table. Add and Update send this whole set, every row included,
		/// not only the current one.
		/// </summary>
		private DataSet dset = null;
		/// <summary>
		/// Row used by all properties. It is not bounds-checked, so an index outside 0 to
		/// Rows.Count-1 makes any property throw IndexOutOfRangeException.
		/// </summary>
		public int curRowIndex = 0;

		public InfoQueryJour()
		{
			dset = new DataSet();
			dset.Tables.Add("InfoQueryJour");
			Table.Columns.Add(ATTR_TRADEDATE);
			Table.Columns.Add(ATTR_QUERY_SERIAL);
			Table.Columns.Add(ATTR_QUERY_USER);
			Table.Columns.Add(ATTR_QUERY_DEPT);
			Table.Columns.Add(ATTR_BRANCH_CODE);
			Table.Columns.Add(ATTR_CAPITAL_ACCOUNT);
			Table.Columns.Add(ATTR_FILE_NO);
			Table.Columns.Add(ATTR_FILE_ROLL);
			Table.Columns.Add(ATTR_FILE_PAGES);
			Table.Columns.Add(ATTR_QUERY_NAME);
			Table.Columns.Add(ATTR_DEPT_ADVICE);
			Table.Columns.Add(ATTR_LAW_DEPT_ADVICE);
			Table.Columns.Add(ATTR_HEADER_ADVICE);
			Table.Columns.Add(ATTR_QUERY_DATE);
			Table.Columns.Add(ATTR_LAW_DEPT_USER);
			Table.Columns.Add(ATTR_USE_ACHIEVE);
			Table.Columns.Add(ATTR_USE_TYPE);
			// A single blank row lets the setters work right after construction; every column is
			// string-typed, since Columns.Add(name) defaults to string.
			DataRow dr = Table.NewRow();
			Table.Rows.Add(dr);
		}

		public string TRADEDATE
		{
			get
			{
				// ToString turns a DBNull cell into an empty string, so the getters never return
				// null.
				return Table.Rows[curRowIndex][ATTR_TRADEDATE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_TRADEDATE] = value;
			}
		}

		public string QUERY_SERIAL
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_QUERY_SERIAL].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_QUERY_SERIAL] = value;
			}
		}

		public string QUERY_USER
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_QUERY_USER].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_QUERY_USER] = value;
			}
		}

		public string QUERY_DEPT
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_QUERY_DEPT].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_QUERY_DEPT] = value;
			}
		}

		public string BRANCH_CODE
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_BRANCH_CODE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_BRANCH_CODE] = value;
			}
		}

		public string CAPITAL_ACCOUNT
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_CAPITAL_ACCOUNT].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_CAPITAL_ACCOUNT] = value;
			}
		}

		public string FILE_NO
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_FILE_NO].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_FILE_NO] = value;
			}
		}

		public string FILE_ROLL
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_FILE_ROLL].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_FILE_ROLL] = value;
			}
		}

		public string FILE_PAGES
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_FILE_PAGES].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_FILE_PAGES] = value;
			}
		}

		public string QUERY_NAME
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_QUERY_NAME].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_QUERY_NAME] = value;
			}
		}

		public string DEPT_ADVICE
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_DEPT_ADVICE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_DEPT_ADVICE] = value;
			}
		}

		public string LAW_DEPT_ADVICE
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_LAW_DEPT_ADVICE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_LAW_DEPT_ADVICE] = value;
			}
		}

		public string HEADER_ADVICE
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_HEADER_ADVICE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_HEADER_ADVICE] = value;
			}
		}
		
		public string QUERY_DATE
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_QUERY_DATE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_QUERY_DATE] = value;
			}
		}
		
		public string LAW_DEPT_USER
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_LAW_DEPT_USER].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_LAW_DEPT_USER] = value;
			}
		}

		public string USE_ACHIEVE
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_USE_ACHIEVE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_USE_ACHIEVE] = value;
			}
		}

		public string USE_TYPE
		{
			get
			{
				return Table.Rows[curRowIndex][ATTR_USE_TYPE].ToString();
			}
			set
			{
				Table.Rows[curRowIndex][ATTR_USE_TYPE] = value;
			}
		}

		public DataTable Table
		{
			get
			{
				// After the setter has removed the old table and then failed on a null value, this
				// getter returns null.
				if (dset.Tables.Contains("InfoQueryJour"))
					return dset.Tables["InfoQueryJour"];
				else
					return null;
			}
			set
			{
				// The incoming table is renamed so the properties and the service find it under
				// one name. A table still owned by another DataSet cannot be added, which is why
				// Search detaches it first.
				dset.Tables.Remove("InfoQueryJour");
				DataTable dt = value;
				dt.TableName = "InfoQueryJour";
				dset.Tables.Add(dt);
			}
		}

		public void Add()
		{
			Fenbevel.Services.BaseService.service.ImgManInfoAdd(dset);
		}

		public void Update()
		{
			Fenbevel.Services.BaseService.service.ImgManInfoUpdate(dset);
		}

		public void Search(string query_serial)
		{
			DataSet dst=Fenbevel.Services.BaseService.service.ImgManInfoQueryQueryComm(query_serial);
			DataTable dt=dst.Tables[0];
			// Detaching the first table from the returned DataSet lets it be added to dset; any
			// further tables are dropped.
			dst.Tables.RemoveAt(0);
			// curRowIndex is left unchanged, so it must be reset if it now points past the new row
			// count.
			Table =dt;
			
		}

	}
}
