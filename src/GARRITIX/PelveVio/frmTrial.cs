/*
 * Shows the product's licence state and enables or disables the main window's menu items to match
 * it. The constructor asks TurboActivate whether this copy is genuine and passes the answer to
 * ShowTrial. ShowTrial either shows the activated state, or starts or reads the trial and disables
 * features once no days remain. The Activate button launches TurboActivate.exe, and when that
 * process exits, p_Exited returns to the UI thread to check activation again. The shared
 * isActivated flag decides what the Activate/Deactivate button does, so each path that changes the
 * licence state sets it before calling ShowTrial.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    public partial class frmTrial : RadForm
    {
        public frmTrial()
        {
            InitializeComponent();
            TurboActivate.VersionGUID = "YOUR-VERSION-GUID";

            try
            {
                var isGenRes = TurboActivate.IsGenuine(90u, 14u, true, false);
                // An internet error during the check still counts as activated, so an activated
                // copy that is offline is not sent back into trial mode.
                isActivated = isGenRes == IsGenuineResult.Genuine || isGenRes == IsGenuineResult.GenuineFeaturesChanged || isGenRes == IsGenuineResult.InternetError;
            }
            catch (TurboActivateException ex)
            {
                // After an exception isActivated stays false, so the trial view is shown.
                MessageBox.Show("Failed to check if activated: " + ex.Message);
            }

            ShowTrial(!isActivated);
        }

        bool isActivated;

        #region IsActivated
        private delegate void IsActivatedDelegate();

        private void p_Exited(object sender, EventArgs e)
        {
            ((Process)sender).Exited -= p_Exited;
            // Exited is raised off the UI thread, so Invoke runs the check on the form's thread
            // before any label or menu item is touched. The handler is detached first so it runs
            // once per launched process.
            this.Invoke(new IsActivatedDelegate(CheckIfActivated));
        }

        private void CheckIfActivated()
        {
            // If the tool was closed without activating, nothing changes and the trial view stays.
            if (TurboActivate.IsActivated())
            {
                isActivated = true;
                ReEnableAppFeatures();
                ShowTrial(false);
            }
        }
        #endregion

        private void ShowTrial(bool show)
        {
            lblTrialMessage.Visible = show;

            if(show)
            {
                RadButtonActDeact.Text = "Activate...";

                // If UseTrial or TrialDaysRemaining throws, daysRem stays 0 and the trial is
                // treated as expired. For example, 5 days left shows "Your trial expires in 5
                // days.", 0 disables features, and a negative count clears the label.
                int daysRem = 0;
                try
                {
                    TurboActivate.UseTrial(TurboActivate.TA_Flags.TA_USER);
                    daysRem = TurboActivate.TrialDaysRemaining();
                }
                catch (Exception) { }

                if (daysRem == 0)
                {
                    DisableAppFeatures();
                }
                else if(daysRem > 0)
                {
                    lblTrialMessage.Text = "Your trial expires in " + daysRem + " days.";
                }
                else
                {
                    lblTrialMessage.Text = "";
                }
            }
            else
            {
                RadButtonActDeact.Text = "Deactivate";
            }
        }

        private void DisableAppFeatures()
        {
            lblTrialMessage.Text = "The trial has expired.";

            // These menu items belong to the main form reached through My.MyProject.Forms.
            // ReEnableAppFeatures must restore exactly this set.
            My.MyProject.Forms.frmAstroMain.RadMenuItemFinancialChartWindow.Enabled = false;
            My.MyProject.Forms.frmAstroMain.RadMenuItemAspectsWindow.Enabled = false;

            My.MyProject.Forms.frmAstroMain.RadMenuItemOpenFile.Enabled = false;
            My.MyProject.Forms.frmAstroMain.RadMenuItemNewFile.Enabled = false;
            
            My.MyProject.Forms.frmAstroMain.RadMenuItemAnalysisWindow.Enabled = false;
            My.MyProject.Forms.frmAstroMain.RadMenuItemDataInspectorWindow.Enabled = false;

            My.MyProject.Forms.frmAstroMain.RadMenuItemImportData.Enabled = false;
            My.MyProject.Forms.frmAstroMain.RadMenuItemAllPreferences.Enabled = false;
            My.MyProject.Forms.frmAstroMain.RadMenuItemTheme.Enabled = false;
        }

        private void ReEnableAppFeatures()
        {
            My.MyProject.Forms.frmAstroMain.RadMenuItemFinancialChartWindow.Enabled = true;
            My.MyProject.Forms.frmAstroMain.RadMenuItemAspectsWindow.Enabled = true;

            My.MyProject.Forms.frmAstroMain.RadMenuItemOpenFile.Enabled = true;
            My.MyProject.Forms.frmAstroMain.RadMenuItemNewFile.Enabled = true;
            My.MyProject.Forms.frmAstroMain.RadMenuItemAnalysisWindow.Enabled = true;
            My.MyProject.Forms.frmAstroMain.RadMenuItemDataInspectorWindow.Enabled = true;
            My.MyProject.Forms.frmAstroMain.RadMenuItemImportData.Enabled = true;
            My.MyProject.Forms.frmAstroMain.RadMenuItemAllPreferences.Enabled = true;
            My.MyProject.Forms.frmAstroMain.RadMenuItemTheme.Enabled = true;
        }

        private void btnExtendTrial_Click(object sender, EventArgs e)
        {
            var form = new TrialExtension();

            // Only a dialog closed with OK leads to a new check. Features come back only if the
            // trial now has days left, and otherwise the form stays as it was.
            if(form.ShowDialog(this) == DialogResult.OK)
            {
                int daysRem = 0;
                try
                {
                    daysRem = TurboActivate.TrialDaysRemaining();
                }
                catch (Exception) { }

                if (daysRem > 0)
                {
                    ReEnableAppFeatures();
                    lblTrialMessage.Text = "Your trial expires in " + daysRem + " days.";
                }
            }
        }

        private void RadButtonActDeact_Click(object sender, EventArgs e)
        {
            if (isActivated)
            {
                // Deactivating drops straight into trial mode. That runs UseTrial again and may
                // disable features at once if the trial is already used up.
                TurboActivate.Deactivate(false);
                isActivated = false;
                ShowTrial(true);
            }
            else
            {
                var p = new Process();
                // TurboActivate.exe is looked up in the folder of the running executable.
                p.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TurboActivate.exe");
                p.EnableRaisingEvents = true;
                p.Exited += p_Exited;
                p.Start();
            }

        }
    }
}
