/*
 * Shows a dialog of theme radio buttons and reports the user's pick through the shared
 * astroGlobals fields. On load, SelectedTheme is reset to false and the radio button whose Name
 * equals TheThemeChoice is checked. OK writes the Name of the checked button back to
 * TheThemeChoice, sets SelectedTheme to true and adjusts a menu item on the main form; Cancel
 * leaves SelectedTheme false. The radio buttons' Name values are the stored theme strings, so
 * renaming a control changes what is saved and matched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace GARRITIX.PelveVio
{
    public partial class frmThemes : RadForm
    {

        public frmThemes()
        {
            // The OK and Cancel click handlers are not attached here; the property setters attach
            // them when InitializeComponent assigns the buttons.
            Load += frmThemes_Load;

            // This call is required by the designer.
            InitializeComponent();

        }

        private void RadButtonOK_Click(object sender, EventArgs e)
        {
            IEnumerator enumerator = null;
            try
            {
                enumerator = RadGroupBoxThemes.Controls.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    object aRadRadioButton = RuntimeHelpers.GetObjectValue(enumerator.Current);
                    // Controls that are not radio buttons are skipped, and the first checked one
                    // wins. If none is checked, TheThemeChoice is left unchanged and SelectedTheme
                    // stays false.
                    if (aRadRadioButton is RadRadioButton && ((RadRadioButton)aRadRadioButton).IsChecked)
                    {
                        astroGlobals.TheThemeChoice = ((RadRadioButton)aRadRadioButton).Name.ToString();
                        astroGlobals.SelectedTheme = true;
                        // Choosing "Windows8" collapses RadMenuItem26, and any other theme hides
                        // it.
                        if (Operators.CompareString(astroGlobals.TheThemeChoice, "Windows8", false) == 0)
                        {
                            My.MyProject.Forms.frmAstroMain.RadMenuItem26.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        }
                        else
                        {
                            My.MyProject.Forms.frmAstroMain.RadMenuItem26.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                        }
                        break;
                    }
                }
            }
            finally
            {
                var disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            Close();
        }

        private void RadButtonCancel_Click(object sender, EventArgs e)
        {
            astroGlobals.SelectedTheme = false;
            Close();
        }

        private void frmThemes_Load(object sender, EventArgs e)
        {
            IEnumerator enumerator = null;
            // Closing the form without OK also leaves SelectedTheme false, so callers can tell no
            // theme was chosen.
            astroGlobals.SelectedTheme = false;
            try
            {
                enumerator = RadGroupBoxThemes.Controls.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    object aRadRadioButton = RuntimeHelpers.GetObjectValue(enumerator.Current);
                    // The name match is case-sensitive. A choice that matches no button leaves
                    // every button as the designer set it.
                    if (aRadRadioButton is RadRadioButton && Operators.CompareString(astroGlobals.TheThemeChoice, ((RadRadioButton)aRadRadioButton).Name.ToString(), false) == 0)
                    {
                        ((RadRadioButton)aRadRadioButton).IsChecked = true;
                        break;
                    }
                }
            }
            finally
            {
                var disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
