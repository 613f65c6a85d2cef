// Stand-in for the TWAIN scanner library (TwainGui.TwainLib.Twain, TwainCommand) and its picture
// window (TwainGui.PicForm). The scanner is a device that is not here: no source can be selected
// and Acquire returns false, so the forms show their own "device not available" message.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TwainGui.TwainLib
{
    public enum TwainCommand
    {
        Not = -1,
        Null = 0,
        TransferReady = 1,
        CloseRequest = 2,
        CloseOk = 3,
        DeviceEvent = 4
    }

    public class Twain
    {
        /// <summary>
        /// 屏幕颜色位数
        /// </summary>
        public static int ScreenBitDepth
        {
            get { return 24; }
        }

        public void Init(IntPtr hwndp)
        {
        }

        /// <summary>
        /// 选择扫描源：没有可选的设备
        /// </summary>
        public void Select()
        {
            throw new Exception("没有可用的扫描设备!");
        }

        /// <summary>
        /// 开始扫描：没有设备，返回false
        /// </summary>
        public bool Acquire()
        {
            return false;
        }

        public TwainCommand PassMessage(ref Message m)
        {
            return TwainCommand.Not;
        }

        public ArrayList TransferPictures()
        {
            return new ArrayList();
        }

        public void CloseSrc()
        {
        }
    }
}

namespace TwainGui
{
    /// <summary>
    /// 扫描图片窗口：图片来自设备的位图句柄
    /// </summary>
    public class PicForm : Form
    {
        public Control OutPutControl = null;

        public PicForm(IntPtr dibhandle)
        {
        }
    }
}
