/*
 * Builds a fixed-size About dialog entirely in code, showing the program name and
 * Application.ProductVersion with an OK button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// Help → About: the program's name and version.
    /// </summary>
    public class frmAboutPelveVio : RadForm
    {
        public frmAboutPelveVio()
        {
            var labelName = new RadLabel { Text = "PelveVio", Font = new Font("Verdana", 14.0f, FontStyle.Bold), Location = new Point(20, 20), AutoSize = true };
            var labelVersion = new RadLabel { Text = "Version " + Application.ProductVersion, Location = new Point(20, 60), AutoSize = true };
            // Setting DialogResult makes a click close a modally shown dialog and return OK, with
            // no Click handler needed.
            var buttonOK = new RadButton { Text = "OK", Location = new Point(200, 100), Size = new Size(80, 24), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { labelName, labelVersion, buttonOK });
            // Pressing Enter also triggers the OK button.
            AcceptButton = buttonOK;
            ClientSize = new Size(300, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Centres on the owner only when the dialog is shown with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
            Text = "About PelveVio";
        }
    }
}
