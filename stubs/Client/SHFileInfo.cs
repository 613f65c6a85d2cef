// Stand-in for the client shell's wrapper of the Windows shell file icon call
// (Fenbevel.Client.SHFileInfo, SHGFI): the icon comes from Icon.ExtractAssociatedIcon.
using System;
using System.Drawing;

namespace Fenbevel.Client
{
    /// <summary>
    /// 图标的大小
    /// </summary>
    public enum SHGFI
    {
        SHGFI_LARGEICON = 0x0,
        SHGFI_SMALLICON = 0x1
    }

    /// <summary>
    /// 文件关联图标
    /// </summary>
    public class SHFileInfo
    {
        public Icon GetIcon(string path, SHGFI flags)
        {
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(path);
                if (icon != null) return icon;
            }
            catch (Exception)
            {
            }
            return SystemIcons.WinLogo;
        }
    }
}
