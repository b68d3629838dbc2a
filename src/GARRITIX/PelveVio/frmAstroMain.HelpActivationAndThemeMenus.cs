/*
 * Handles the main form's help, activation, theme and chart-view menu events, and keeps some user
 * preferences in sync with the controls. Help entries open topics from the shared help file, and
 * confirmation prompts use plain Windows message boxes on large screens when the DPI-size flag is
 * set, and Telerik boxes otherwise. Several handlers return early while `_initialisation` is true,
 * so controls can be set up without saving preferences or recomputing charts. Theme and auto-load
 * choices are written to numbered preference slots through the save and load helper classes.
 */
using GARRITIX.PelveVio.aspects;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
namespace GARRITIX.PelveVio
{
    public partial class frmAstroMain : Telerik.WinControls.UI.RadForm
    {

        private void RadMenuItemFAQHelp_Click(object sender, EventArgs e)
        {
            // Makes sure the hidden help owner form has a window handle before it is passed as the
            // parent of the help viewer.
            _hForm.CreateControl();
            // The third argument is a topic path inside the help file named by
            // `HelpProvider.HelpNamespace`, not a file on disk.
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\FAQ.htm");
        }

        private void RadMenuItemToHelp_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\default.htm");
        }

        private void RadButtonScreenResolution_Click(object sender, EventArgs e)
        {
            Interaction.MsgBox(ScreenResolution(), MsgBoxStyle.OkOnly);
        }

        private string ScreenResolution()
        {
            // Reports only the primary monitor's bounds in pixels, formatted as width then height,
            // for example "1920 × 1080".
            return Conversions.ToString(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) + " × " + Conversions.ToString(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
        }

        private void RadMenuItemAspectsSymbols_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmAspectsHelp.Show();
        }

        //Monitors the DPI and if 1920x1080 or higher uses Windows Messages instead of Telerik Messages
        private void mnuActDeact_Click(object sender, EventArgs e)
        {
            if (isActivated)
            {
                MessageBoxButtons myButtons = MessageBoxButtons.YesNo;
                DialogResult dlgResult;
                // Both size limits and `boolIncreaseSizeDPIMonitor` must hold. A 1920 × 1080
                // screen with the flag off still gets the Telerik box.
                if (ScreenWidth >= 1920 & ScreenHeight >= 1080  && astroGlobals.boolIncreaseSizeDPIMonitor)
                {
                    dlgResult = MessageBox.Show(@"Deactivate license/product key?", astroGlobals.AcPersonal, myButtons);
                }
                else
                {
                    dlgResult = Telerik.WinControls.RadMessageBox.Show(@"Deactivate license/product key?", astroGlobals.AcPersonal, myButtons, Telerik.WinControls.RadMessageIcon.Question);
                }


                if (dlgResult == DialogResult.Yes)
                {
                    // After deactivation the local `isActivated` flag and the menu caption are
                    // switched, so the next click takes the activation branch instead.
                    TurboActivate.Deactivate(false);
                    isActivated = false;
                    mnuActDeact.Text = @"Activate License Key...";
                }

            }
            else

            {
                // Activation runs as a separate executable in the program's own folder. The form
                // does not wait for it; `p_Exited` is called when it finishes.
                var proc = new Process();
                proc.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TurboActivate.exe");
                // `Exited` is raised only when `EnableRaisingEvents` is true, so this must be set
                // for `p_Exited` to run.
                proc.EnableRaisingEvents = true;
                proc.Exited += p_Exited;
                proc.Start();
            }
        }

        private void RadMenuItemTheme_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmThemes.ShowDialog();
            My.MyProject.Forms.frmThemes.Dispose();

            // `SelectedTheme` is read after the themes dialog has closed and been disposed, so the
            // dialog must set it before closing.
            if (astroGlobals.SelectedTheme)
            {
                MessageBoxButtons myButtons = MessageBoxButtons.YesNo;
                MsgBoxStyle myMsgStyle = MsgBoxStyle.YesNo | MsgBoxStyle.Question;
                DialogResult dlgResult;
                if (ScreenWidth >= 1920 & ScreenHeight >= 1080 && astroGlobals.boolIncreaseSizeDPIMonitor)
                {
                    dlgResult = MessageBox.Show(@"Always use this theme: " + astroGlobals.TheThemeChoice + "?", astroGlobals.AcPersonal, myButtons);
                }
                else
                {
                    dlgResult = Telerik.WinControls.RadMessageBox.Show(@"Always use this theme: " + astroGlobals.TheThemeChoice + "?", astroGlobals.AcPersonal, myButtons, Telerik.WinControls.RadMessageIcon.Question);
                }


                if (dlgResult == DialogResult.Yes)
                {
                    var SaveClass = new AstroSave.savetoPreferences();
                    // Slot 6 holds the theme name. The new theme is applied below even if this
                    // save fails; only the confirmation is skipped.
                    if (SaveClass.UpdateGeneralPreferences(6, astroGlobals.TheThemeChoice))
                    {
                        if (ScreenWidth >= 1920 & ScreenHeight >= 1080 && astroGlobals.boolIncreaseSizeDPIMonitor)
                        {
                            dlgResult = MessageBox.Show(@"Updated Preferences", astroGlobals.AcPersonal, MessageBoxButtons.OK);
                        }
                        else
                        {
                            Telerik.WinControls.RadMessageBox.Show(@"Updated Preferences", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        }

                    }
                }
                else
                {
                    var LoadClass = new AstroLoad.userPreferencesLoad();
                    // If the user declines, the stored theme is reloaded instead. An empty slot
                    // falls back to Office2013Dark, and the method returns without applying
                    // anything, so the current look stays as it is.
                    if (Operators.CompareString(LoadClass.LoadStringPreferences(6), "", false) == 0)
                    {
                        astroGlobals.TheThemeChoice = @"Office2013Dark";
                    }
                    else
                    {
                        astroGlobals.TheThemeChoice = LoadClass.LoadStringPreferences(6);
                    }
                    return;
                }

                // Changing the application-wide theme name restyles all Telerik controls, and
                // `Refresh` repaints this form.
                Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = astroGlobals.TheThemeChoice;
                Refresh();
            }
        }

        private void RadButtonExitAC_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RadCheckBoxElementAutoLoadMRU_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Skips saving while the form is still being set up, so loading the stored value into
            // the checkbox does not write it straight back.
            if (_initialisation)
                return;

            var SavePreferences = new AstroSave.savetoPreferences();
            bool bCheck = true;
            // Slot 61 stores the auto-load flag. "Done" is shown whatever
            // `UpdateGeneralPreferencesBoolean` returns.
            bCheck = SavePreferences.UpdateGeneralPreferencesBoolean(61, RadCheckBoxElementAutoLoadMRU.IsChecked);
            Telerik.WinControls.RadMessageBox.Show("Done", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
        }

        private void RadCheckBoxElementAutoLoadMRU_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
        {
            if (_initialisation)
                return;
        }

        private void RadListViewAstroCharts_ContextMenuOpening(object sender, Telerik.WinControls.UI.ContextMenuOpeningEventArgs e)
        {
            int i = 0;
            int loopTo = e.ContextMenu.Items.Count - 1;
            // `loopTo` is computed once, so the loop must stop after a removal. Otherwise the
            // later indices would run past the shortened item list.
            for (i = 0; i <= loopTo; i++)
            {
                // Every context-menu item is cast to `RadMenuItemBase`, and only the first item
                // whose caption is exactly "Conditional Formatting" is removed.
                Telerik.WinControls.UI.RadMenuItemBase menuItemMRU = (Telerik.WinControls.UI.RadMenuItemBase)(object)e.ContextMenu.Items[i];
                if (Operators.CompareString(menuItemMRU.Text, "Conditional Formatting", false) == 0)
                {

                    e.ContextMenu.Items.Remove(menuItemMRU);
                    break;
                }
            }
        }

        /// <summary>
        /// Holds the name as a field so `IsNotNamedChart` can serve as a single-argument predicate.
        /// Set `ChartNameToMatch` before using it.
        /// </summary>
        internal class ChartNameFilter
        {


            public string ChartNameToMatch;

            public bool IsNotNamedChart(astroMain.astroChartLoad p)
            {
                // Case-sensitive comparison. `CompareString` treats a null string as equal to an
                // empty one.
                return Operators.CompareString(p.ChartName, ChartNameToMatch, false) != 0;
            }
        }



        /// <summary>
        /// Matches only the exact type text "Financial", case-sensitively. `IsNotFinancialChart` is
        /// its exact complement.
        /// </summary>
        private static bool IsFinancialChart(astroMain.astroChartLoad p)
        {
            return Operators.CompareString(p.Type, "Financial", false) == 0;
        }

        private static bool IsNotFinancialChart(astroMain.astroChartLoad p)
        {
            return !(Operators.CompareString(p.Type, "Financial", false) == 0);
        }

        private void RadMenuItemDeleteAnAstroFile_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Delete an Astro file.htm");
        }


        private void frmAstroMain_Resize(object sender, EventArgs e)
        {
            if (_initialisation)
                return;

            // Resize can fire during form construction before the radio buttons exist, so nothing
            // is recomputed until they do.
            if (RadRadioButtonHelio == null)
                return;


            if (RadRadioButtonHelio.IsChecked)
            {
                Cursor = Cursors.WaitCursor;
                // Earlier positions are cleared first so the recalculation does not add to stale
                // results. Heliocentric uses mode 2 with `BoolGeoHelioFlag` false; the Geo branch
                // below uses mode 1 with the flag true.
                astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                astroGlobals.BoolGeoHelioFlag = false;
                astroChartCalcs.GetHouseCuspsAndPlanets(0, false, 2);
                var aspectsClass = new aspects.NatalAspects();

                aspectsClass.GetNatalAspects(2);
                PanelAstroMain.Refresh();
                Cursor = Cursors.Default;
            }
            else if (RadRadioButtonGeo.IsChecked)
            {
                Cursor = Cursors.WaitCursor;
                astroFinance.InstanceOflistOfNatalPositionResults.Clear();
                astroGlobals.BoolGeoHelioFlag = true;
                astroChartCalcs.GetHouseCuspsAndPlanets(0, false, 1);
                var aspectsClass = new aspects.NatalAspects();
                aspectsClass.GetNatalAspects(1);
                PanelAstroMain.Refresh();
                Cursor = Cursors.Default;
            }
        }

        private void RadMenuItemVideos_Click(object sender, EventArgs e)
        {
            string linkAddress = @"http://www.vendor.example/videos";

            System.Diagnostics.Process.Start(linkAddress);
            
        }


        private void RadButtonViewAstroChart_Click(object sender, EventArgs e)
        {
            // Reuses the panel's double-click handler with null event arguments, so that handler
            // must not read `e`.
            PanelAstroMain_MouseDoubleClick(this, null);
        }

        private void RadMenuItemImport_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Import Solar Fire Charts.htm");
        }

        private delegate void IsActivatedDelegate();
    }
}
