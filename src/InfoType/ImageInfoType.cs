/*
 * Loads the image type table and the split table once per process. The type table is kept in a
 * static field that all instances share. Lookups turn the matching row into an ImageInfoTypeItem.
 */
using System;
using System.Data;
using Fenbevel.Services;

namespace Fenbevel.ImageManage.InfoType
{
    /// <summary>
    /// 影像类型
    /// </summary>
    public class ImageInfoType
    {
        /// <summary>
        /// 类别树的根
        /// </summary>
        public const string RootInfoType = "0";
        /// <summary>
        /// 证件影像的类别
        /// </summary>
        public const string CustPicImageType = "90";
        /// <summary>
        /// 客户类型的数据字典
        /// </summary>
        public const string BusinessCategory = "8252";

        /// <summary>
        /// 影像类型表和拆分表，进程内只读取一次
        /// </summary>
        private static DataTable treeTable = null;

        public ImageInfoType()
        {
            if (treeTable == null)
            {
                DataSet dset = new DataSet();
                DataTable table = BaseService.service.GetTable("InfoType", "");
                foreach (DataRow dr in table.Rows)
                    if (dr["BUSINESS_CATEGORY"] == DBNull.Value) dr["BUSINESS_CATEGORY"] = "";
                dset.Tables.Add(table);
                DataTable split = BaseService.service.GetTable("ImageInfoSplit", "");
                split.TableName = "ImageInfoSplit";
                // The split table shares a DataSet with the type table, so it can be reached
                // through treeTable.DataSet.
                dset.Tables.Add(split);
                treeTable = table;
            }
        }

        public DataTable ImageInfoTypeTreeTable
        {
            // This is the shared table itself, so changes made by a caller are seen by every
            // instance.
            get { return treeTable; }
        }

        public ImageInfoTypeItem GetImageInfoTypeItem(string info_type)
        {
            // The code is parsed as a number, so "090" becomes INFO_TYPE=90, and a non-numeric
            // code throws FormatException. If several rows match, the first one is used.
            DataRow[] drs = treeTable.Select("INFO_TYPE=" + int.Parse(info_type));
            if (drs.Length == 0)
                throw new Exception("影像类型" + info_type + "不存在!");
            return new ImageInfoTypeItem(drs[0]);
        }
    }
}
