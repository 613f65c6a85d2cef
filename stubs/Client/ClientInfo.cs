// Stand-in for the maker's client shell (Fenbevel.Client.ClientInfo): the logged-in user, the
// shell's message boxes and a few helpers the modules share. Sign-in is not rebuilt: the user
// comes from the setting "user_code" in the program's .config.
using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Fenbevel.Client
{
    /// <summary>
    /// 客户端信息
    /// </summary>
    public class ClientInfo
    {
        /// <summary>
        /// 登录用户
        /// </summary>
        public static string user_code
        {
            get { return ConfigurationManager.AppSettings["user_code"] ?? "admin"; }
        }

        /// <summary>
        /// 是否处于设计状态
        /// </summary>
        public static bool DesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        /// <summary>
        /// 用户数据目录，以分隔符结尾
        /// </summary>
        public static string UserAppDataPath
        {
            get
            {
                string path = ConfigurationManager.AppSettings["UserAppDataPath"];
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ImageManage");
                Directory.CreateDirectory(path);
                return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// 每次读取都得到一个新的序号
        /// </summary>
        public static string SerialNumber
        {
            get { return Guid.NewGuid().ToString("N"); }
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(Exception error)
        {
            ShowError(error.Message);
        }

        public static void ShowInfo(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool IsInt(string value)
        {
            int i;
            return int.TryParse(value, out i);
        }

        /// <summary>
        /// 日期转为yyyyMMdd字符串，字符串的顺序即日期的顺序
        /// </summary>
        public static string DateFormat(DateTime date)
        {
            return date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// DateFormat的逆转换；空串得到今天
        /// </summary>
        public static DateTime StrToDataTime(string value)
        {
            if (string.IsNullOrEmpty(value)) return DateTime.Today;
            return DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 登录网络共享目录：本机或已挂载的目录代替网络共享，能访问即为登录成功
        /// </summary>
        public static bool NetLogin(string path, string user, string password)
        {
            return Directory.Exists(path);
        }
    }
}
