// Stand-in for the maker's compression helper (Fenbevel.Data.CompressZip), on
// System.IO.Compression's GZipStream; Unzip throws on data that is not zipped.
using System.IO;
using System.IO.Compression;

namespace Fenbevel.Data
{
    /// <summary>
    /// 压缩与解压
    /// </summary>
    public class CompressZip
    {
        public static byte[] Zip(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                zip.Write(data, 0, data.Length);
            return ms.ToArray();
        }

        public static byte[] Unzip(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                zip.CopyTo(output);
            return output.ToArray();
        }
    }
}
