using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Fenbevel.Client;
using Fenbevel.Services;

namespace Fenbevel.ImageManage.InfoType
{
    /// <summary>
    /// 影像类型项
    /// </summary>
    public class ImageInfoTypeItem
    {
        public string INFO_TYPE = "";
        public string TYPE_NAME = "";
        public string BUSINESS_TYPE = "";
        public bool IMAGE_UPLOAD = false;
        public int MINI_AMOUNT = 0;
        public int MAX_AMOUNT = 0;
        /// <summary>
        /// 该类别单个文件的最大值(KB)
        /// </summary>
        public long MaxPicSize = 0;

        public ImageInfoTypeItem(DataRow dr)
        {
            INFO_TYPE = dr["INFO_TYPE"].ToString();
            TYPE_NAME = dr["TYPE_NAME"].ToString();
            BUSINESS_TYPE = dr["BUSINESS_TYPE"].ToString();
            IMAGE_UPLOAD = dr["IMAGE_UPLOAD"].ToString().Equals("1");
            int.TryParse(dr["MINI_AMOUNT"].ToString(), out MINI_AMOUNT);
            int.TryParse(dr["MAX_AMOUNT"].ToString(), out MAX_AMOUNT);
            long.TryParse(dr["MAX_PIC_SIZE"].ToString(), out MaxPicSize);
        }

        /// <summary>
        /// 系统允许的文件最大值(KB)
        /// </summary>
        public static int SYS_MAXSIZE
        {
            get { return int.Parse(new SysParamsDict().GetDictValue(1010, "2048")); }
        }

        /// <summary>
        /// 图片转为JPG文件，返回文件路径；不是图片的文件不转换
        /// </summary>
        public string ConvertPicture(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            return IsPicture(data) ? ConvertPicture(data) : filename;
        }

        public string ConvertPicture(MemoryStream ms)
        {
            return ConvertPicture(ms.ToArray());
        }

        public string ConvertPicture(byte[] data)
        {
            string filename = Path.GetTempPath() + ClientInfo.SerialNumber;
            if (!IsPicture(data))
            {
                File.WriteAllBytes(filename, data);
                return filename;
            }
            using (Image img = Image.FromStream(new MemoryStream(data)))
            using (Bitmap bmp = new Bitmap(img))
                bmp.Save(filename + ".jpg", ImageFormat.Jpeg);
            return filename + ".jpg";
        }

        private static bool IsPicture(byte[] data)
        {
            try
            {
                using (Image.FromStream(new MemoryStream(data))) return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
