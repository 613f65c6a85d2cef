// Stand-in for the client shell's status bar service (Fenbevel.Client.StatusMessage): the main
// window hands in its status label, and modules write their messages to it.
using System.Windows.Forms;

namespace Fenbevel.Client
{
    /// <summary>
    /// 状态栏消息
    /// </summary>
    public class StatusMessage
    {
        /// <summary>
        /// 主窗口的状态栏标签
        /// </summary>
        public static ToolStripStatusLabel Label = null;

        /// <summary>
        /// 显示处理中的消息，key为发出者
        /// </summary>
        public static void ShowDynamicMessage(int key, string message)
        {
            Show(message);
        }

        /// <summary>
        /// 显示静态消息，key为发出者
        /// </summary>
        public static void ShowStaticMessage(int key, string message)
        {
            Show(message);
        }

        private static void Show(string message)
        {
            if (Label == null || Label.Owner == null) return;
            if (Label.Owner.InvokeRequired)
                Label.Owner.BeginInvoke(new MethodInvoker(delegate { Label.Text = message; }));
            else
                Label.Text = message;
        }
    }
}
