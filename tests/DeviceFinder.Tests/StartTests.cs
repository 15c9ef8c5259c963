/*
 * Checks that the freshly shown main window holds a single tab, which is the page in its
 * StartupPage field, and that its title is the product name and version.
 */
using System.Windows.Forms;
using Xunit;

namespace DeviceFinder.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void StartsWithStartupPageAndVersionInTitle()
        {
            TabControl tab = Ui.Get<TabControl>(form, "Tab");
            Assert.Single(tab.TabPages);
            // Assert.Same compares references, so a different TabPage object that looks the same
            // would still fail.
            Assert.Same(Ui.Get<TabPage>(form, "StartupPage"), tab.TabPages[0]);
            Assert.Equal(Application.ProductName + " " + Application.ProductVersion, form.Text);
        }
    }
}
