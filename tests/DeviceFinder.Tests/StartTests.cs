using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DeviceFinder.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsWithStartupPageAndVersionInTitle()
        {
            using (FormMain form = new FormMain())
            {
                TabControl tab = Ui.Get<TabControl>(form, "Tab");
                Assert.Single(tab.TabPages);
                Assert.Same(Ui.Get<TabPage>(form, "StartupPage"), tab.TabPages[0]);
                Assert.Equal("DeviceFinder " + typeof(FormMain).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, form.Text);
            }
        }
    }
}
