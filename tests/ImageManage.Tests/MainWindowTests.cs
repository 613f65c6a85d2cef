/*
 * Checks that FrmMain is an MDI container whose first menu lists the archive query entry, and that
 * StatusMessage.ShowStaticMessage sets StatusMessage.Label's text. Also checks that the text
 * passed to ClientInfo.ShowInfo is afterwards the only entry in Messages.
 */
using System.Linq;
using System.Windows.Forms;
using Fenbevel.Client;
using Xunit;

namespace Fenbevel.ImageManage.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowHasMenuAndStatusBar()
        {
            Ui.Run(() =>
            {
                FrmMain main = new FrmMain();
                Assert.True(main.IsMdiContainer);
                ToolStripMenuItem archive = (ToolStripMenuItem)main.MainMenu.Items[0];
                Assert.Contains("电子档案查询", archive.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                StatusMessage.ShowStaticMessage(1, "就绪");
                Assert.Equal("就绪", StatusMessage.Label.Text);
            });
        }

        [Fact]
        public void MessageBoxesAreAnswered()
        {
            Ui.Run(() => ClientInfo.ShowInfo("测试消息"));
            Assert.Equal(new[] { "测试消息" }, Ui.Messages);
        }
    }
}
