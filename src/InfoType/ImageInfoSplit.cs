/*
 * Reads split entries for an image info type from a DataSet held in a static field, so every
 * instance shares it; the first constructor call fills it from the DataSet behind ImageInfoType's
 * tree table.
 */
using System.Linq;
using Fenbevel.ImageManage.InfoType;
using System.Data;
namespace Fenbevel.ImageManage.InfoType
{
    public class ImageInfoSplit
    {
        private static DataSet dset = null;
        public ImageInfoSplit()
        {
            if (dset == null)
            {
                 dset = new ImageInfoType().ImageInfoTypeTreeTable.DataSet;               
            }
        }
        public DataTable ImageInfoSplitTable
        {
            get { if (dset == null) return null; else return dset.Tables["ImageInfoSplit"]; }
        }

        public ImageInfoSplitItem[] GetSplitItems(string info_type)
        {
            // The info type is spliced into the filter unquoted, so "3" becomes INFO_TYPE=3.
            DataRow[] rs = ImageInfoSplitTable.Select("INFO_TYPE=" + info_type);
            ImageInfoSplitItem[] sitems = new ImageInfoSplitItem[rs.Length];
            for (int i = 0; i < rs.Length; i++)
            {
                sitems[i] = new ImageInfoSplitItem(rs[i]);
            }
            return sitems;
        }
    }
}
