/*
 * Opens the main window on a freshly created database and checks start-up under a refused licence.
 * With the TurboActivate class reporting NotGenuine, no activation and 0 trial days, start-up
 * shows the expired-trial notice and leaves the gated menu items and button disabled.
 * OpenMainWindow is also used by NewChartTests.
 */
using System.IO;
using System.Linq;
using GARRITIX.PelveVio;
using GARRITIX.PelveVio.My;
using Xunit;

namespace PelveVio.Tests
{
    public class MainWindowTests
    {
        internal static frmAstroMain OpenMainWindow()
        {
            Ui.Run(() =>
            {
                // astroFinance.InstanceOfAstroMain is cleared and the database rebuilt, so each
                // call starts from the same empty state.
                astroFinance.InstanceOfAstroMain.Clear();
                if (File.Exists(astroGlobals.AcPersonalDbFile)) File.Delete(astroGlobals.AcPersonalDbFile);
                Program.CreateDatabase();
            });
            var main = Ui.Run(() => MyProject.Forms.frmAstroMain);
            Ui.Run(main.Show);
            Ui.Pump();
            return main;
        }

        /// <summary>The features the licence gate disables: New, Open, Import, Preferences, Theme and the chart-window button.</summary>
        internal static void AssertGatedFeaturesDisabled(frmAstroMain main)
        {
            Ui.Run(() =>
            {
                Assert.False(main.RadMenuItemNewFile.Enabled);
                Assert.False(main.RadMenuItemOpenFile.Enabled);
                Assert.False(main.RadMenuItemImportData.Enabled);
                Assert.False(main.RadMenuItemAllPreferences.Enabled);
                Assert.False(main.RadMenuItemTheme.Enabled);
                Assert.False(main.RadButtonViewAstroChart.Enabled);
            });
        }

        [Fact]
        public void StartRefusesTheLicenceAndDisablesTheGatedFeatures()
        {
            // Messages are cleared before the window opens, so the expiry notice found below must
            // come from this start.
            Ui.Messages.Clear();
            var main = OpenMainWindow();
            try
            {
                Assert.Contains(Ui.Messages, m => m.StartsWith("Your trial has expired"));
                AssertGatedFeaturesDisabled(main);
            }
            finally
            {
                Ui.Run(main.Close);
            }
        }
    }
}
