/*
 * Checks the window as opened without sign-in. It checks the tab order, that the outbox panel is
 * the first tab's control, the title, the side menu items flattened across their groups, and that
 * the browser sits in the tabProses container.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public Task OpensTheChannelWindowWithItsTabsAndMenu() => Ui.Run(false, async form =>
        {
            var tabs = form.Controls.Find("MainContainer", true).Cast<TabControl>().Single();
            Assert.Equal(new[] { "Outbox", "Inbox", "Logs" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Same(form.Outbox, tabs.TabPages[0].Controls[0]);
            Assert.Equal("TokopediaCom-seller", form.Text);
            var pages = form.Aside.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text);
            Assert.Equal(new[] { "Test", "Setting", "Debug", "Reload", "ClearCache" }, pages);
            Assert.Contains(form.Browser, form.Controls.Find("tabProses", true).Single().Controls.Cast<Control>());
        });
    }
}
