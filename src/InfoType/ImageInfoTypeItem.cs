/*
 * Holds the settings from one image type row and converts a file, a stream or a byte array into a
 * temporary file for upload. Data that decodes as an image is re-encoded as JPEG; anything else is
 * kept unchanged. Size limits come from MAX_PIC_SIZE for this type and from system parameter 1010
 * for all types.
 */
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
            // TryParse sets its output to 0 on failure, so an empty or DBNull amount becomes 0.
            int.TryParse(dr["MINI_AMOUNT"].ToString(), out MINI_AMOUNT);
            int.TryParse(dr["MAX_AMOUNT"].ToString(), out MAX_AMOUNT);
            long.TryParse(dr["MAX_PIC_SIZE"].ToString(), out MaxPicSize);
        }

        /// <summary>
        /// 系统允许的文件最大值(KB)
        /// </summary>
        public static int SYS_MAXSIZE
        {
            // If the parameter value is not numeric, int.Parse throws.
            get { return int.Parse(new SysParamsDict().GetDictValue(1010, "2048")); }
        }

        /// <summary>
        /// 图片转为JPG文件，返回文件路径；不是图片的文件不转换
        /// </summary>
        public string ConvertPicture(string filename)
        {
            Image img = Load(File.ReadAllBytes(filename));
            // A file that is not an image is returned under its own path, and no copy is made.
            return img == null ? filename : SaveJpeg(img);
        }

        public string ConvertPicture(MemoryStream ms)
        {
            return ConvertPicture(ms.ToArray());
        }

        public string ConvertPicture(byte[] data)
        {
            Image img = Load(data);
            if (img != null)
                return SaveJpeg(img);
            // Non-image bytes are written to a temp file with no extension.
            string filename = Path.GetTempPath() + ClientInfo.SerialNumber;
            File.WriteAllBytes(filename, data);
            return filename;
        }

        /// <summary>
        /// 解码图片；不是图片时为null
        /// </summary>
        private static Image Load(byte[] data)
        {
            try
            {
                // The stream is left open because GDI+ needs it for as long as the image exists.
                // Any decoding error gives null.
                return Image.FromStream(new MemoryStream(data));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 图片存为临时JPG文件并释放
        /// </summary>
        private static string SaveJpeg(Image img)
        {
            // The image passed in is disposed here, so the caller must not use it afterwards. The
            // drawn Bitmap copy is what gets saved as JPEG.
            string filename = Path.GetTempPath() + ClientInfo.SerialNumber + ".jpg";
            using (img)
            using (Bitmap bmp = new Bitmap(img))
                bmp.Save(filename, ImageFormat.Jpeg);
            return filename;
        }
    }
}
