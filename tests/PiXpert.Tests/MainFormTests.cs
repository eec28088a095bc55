/*
 * Checks that each new main window selects the tab named in Preferences.DefaultView, by reading
 * its private tab page and tab control fields through reflection.
 */
using System.Windows.Forms;
using Xunit;
using static Bradadex.PiXpert.Tests.TestSupport;

namespace Bradadex.PiXpert.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowOpensOnTheDefaultView()
        {
            Preferences.DefaultView = View.StandardMode;
            using (MainForm form = new MainForm())
            {
                Assert.Same(Field<TabPage>(form, "_standardModeTabPage"), Field<TabControl>(form, "_tabControl").SelectedTab);
            }

            // Preferences is static and read when the form is built, so the second view is set
            // before the second form is constructed.
            Preferences.DefaultView = View.BatchMode;
            using (MainForm form = new MainForm())
            {
                Assert.Same(Field<TabPage>(form, "_batchModeTabPage"), Field<TabControl>(form, "_tabControl").SelectedTab);
            }
        }
    }
}
