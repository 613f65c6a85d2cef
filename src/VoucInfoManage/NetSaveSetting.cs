/*
 * Builds the local folder for certificate images: it logs in to the cache folder through
 * CacheDirPath, then appends CertImage and a separator.
 */
using System.IO;
using Fenbevel.ImageManage.CustInfoManage;

namespace Fenbevel.ImageManage.VoucInfoManage
{
    /// <summary>
    /// 证件影像的本地存储目录：缓存目录下的CertImage目录
    /// </summary>
    public class NetSaveSetting
    {
        /// <summary>
        /// 登录缓存目录，返回证件影像目录，以分隔符结尾
        /// </summary>
        public string GetDirPathAndLogin()
        {
            return new CacheDirPath().GetDirPathAndLogin() + "CertImage" + Path.DirectorySeparatorChar;
        }
    }
}
