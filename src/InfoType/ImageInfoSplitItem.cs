/*
 * Copies one row of the split table into plain fields: the two type columns as text and the
 * picture position and size as integers.
 */
namespace Fenbevel.ImageManage.InfoType
{
    public class ImageInfoSplitItem
    {
        public string INFO_TYPE = "";
        public string SPLIT_INFO_TYPE = "";
        public int PIC_LEFT = 0;
        public int PIC_TOP = 0;
        public int PIC_HEIGHT = 0;
        public int PIC_WIDTH = 0;
        public ImageInfoSplitItem(System.Data.DataRow dr)
        {

            INFO_TYPE = dr["INFO_TYPE"].ToString();
            SPLIT_INFO_TYPE = dr["SPLIT_INFO_TYPE"].ToString();
            // TryParse writes 0 on failure, so an empty or non-numeric cell gives 0.
            int.TryParse(dr["PIC_LEFT"].ToString(), out PIC_LEFT);
            int.TryParse(dr["PIC_TOP"].ToString(), out PIC_TOP);
            int.TryParse(dr["PIC_HEIGHT"].ToString(), out PIC_HEIGHT);
            int.TryParse(dr["PIC_WIDTH"].ToString(), out PIC_WIDTH);

        }
    }
}
