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
                astroFinance.InstanceOfAstroMain.Clear();
                if (File.Exists(astroGlobals.AcPersonalDbFile)) File.Delete(astroGlobals.AcPersonalDbFile);
                Program.CreateDatabase();
            });
            var main = Ui.Run(() => MyProject.Forms.frmAstroMain);
            Ui.Run(main.Show);
            Ui.Pump();
            return main;
        }

        [Fact]
        public void StartRefusesTheLicenceAndDisablesTheGatedFeatures()
        {
            Ui.Messages.Clear();
            var main = OpenMainWindow();
            try
            {
                Assert.Contains(Ui.Messages, m => m.StartsWith("Your trial has expired"));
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
            finally
            {
                Ui.Run(main.Close);
            }
        }
    }
}
