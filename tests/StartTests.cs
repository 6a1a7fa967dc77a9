/*
 * Opens the main window with no settings file and checks its title, icon and two tabs. It then
 * opens About through the menu, where the harness records the dialog by its title and presses OK,
 * and exits, which disposes the form and writes settings.txt.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace screamer_c.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensShowsAboutAndExits()
        {
            using (var h = new Harness())
            {
                Assert.Equal("Screamer v3.00 - Bootloader", h.Form.Text);
                Assert.NotNull(h.Form.Icon);
                TabControl tabs = h.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "Setup", "Terminal" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });

                h.Get<ToolStripMenuItem>("toolStripMenuItem2").PerformClick();
                Assert.Equal(new[] { "About" }, h.Dialogs);

                h.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Assert.True(h.Form.IsDisposed);
                Assert.True(File.Exists(Harness.Settings));
            }
        }
    }
}
