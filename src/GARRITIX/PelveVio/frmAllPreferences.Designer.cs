using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAllPreferences : RadForm
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer components;
        internal RadPageView RadPageViewAllPreferences;
        internal RadPageViewPage RadPageViewPageAstroChart;
        internal RadGroupBox RadGroupBox2;
        internal RadRadioButton RadRadioButton3;
        internal RadRadioButton RadRadioButton4;
        internal RadGroupBox RadGroupBox1;
        internal RadRadioButton RadRadioButton1;
        internal RadRadioButton RadRadioButton2;
        internal RadButton RadButtonClose;
        internal RadGroupBox RadGroupBoxAstroChart;
        internal Telerik.WinControls.RadColorDialog RadColorDialog1;
        internal System.Windows.Forms.FontDialog FontDialog1;
        internal RadPageViewPage RadPageViewPageProgramExecution;
        internal RadPageViewPage RadPageViewPageAstroAspects;
        internal RadLabel RadLabel11;
        internal RadSpinEditor RadSpinEditorAstroFontGridSize;
        internal RadPanel RadPanel3;
        internal RadLabel RadLabel12;
        internal RadGroupBox RadGroupBox5;
        internal RadCheckBox RadCheckBoxShowAspectLines;
        internal RadGroupBox RadGroupBox6;
        internal RadLabel RadLabel24;
        internal RadLabel RadLabel22;
        internal RadSpinEditor RadSpinEditorMinor3;
        internal RadLabel RadLabel21;
        internal RadLabel RadLabel20;
        internal RadSpinEditor RadSpinEditorMinor2;
        internal RadLabel RadLabel17;
        internal RadLabel RadLabel19;
        internal RadLabel RadLabel18;
        internal RadSpinEditor RadSpinEditorMinor1;
        internal RadSpinEditor RadSpinEditorHardMinor;
        internal RadLabel RadLabelMinor1;
        internal RadLabel RadLabel15;
        internal RadLabel RadLabel14;
        internal RadLabel RadLabel13;
        internal RadSpinEditor RadSpinEditorMajorAspects;
        internal RadLabel RadLabel16;
        internal RadSpinEditor RadSpinEditorDeclination;
        internal RadLabel RadLabel25;
        internal RadButton RadButtonSaveNatalAspectPreferences;
        internal RadLabel RadLabel26;
        internal RadLabel RadLabelNatalAspectPreferencesTick;
        internal RadLabel RadLabelNatalAspectPreferencesX;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal LineShape LineShape3;
        internal LineShape LineShape2;
        internal LineShape LineShape1;
        internal LineShape LineShape4;
        internal RadLabel RadLabel35;
        internal RadLabel RadLabel36;
        internal RadSpinEditor RadSpinEditor2;
        internal RadRadioButton RadRadioButtonPorphyry;
        internal RadRadioButton RadRadioButtonKoch;
        internal RadRadioButton RadRadioButtonMorinus;
        internal RadRadioButton RadRadioButtonEqual;
        internal RadRadioButton RadRadioButtonRegio;
        internal RadRadioButton RadRadioButtonCampanus;
        internal RadRadioButton RadRadioButtonPlacidus;
        internal RadPanel RadPanel6;
        internal RadPanel RadPanel7;
        internal RadGroupBox RadGroupBox4;
        internal RadRadioButton RadRadioButtonWholeSign;
        internal RadRadioButton RadRadioButtonAlcabitus;
        internal RadRadioButton RadRadioButtonTopocentric;
        internal RadButton RadButtonSaveAstroChartPreferences;
        internal RadLabel RadLabel47;
        internal RadPageViewPage RadPageViewPageGeneral;
        internal RadGroupBox RadGroupBox18;
        internal RadButton RadButtonGeneralPreferences;
        internal RadRadioButton RadRadioButtonGeneralUSADataFormat;
        internal RadRadioButton RadRadioButtonGeneralUKDataFormat;
        internal RadGroupBox RadGroupBox24;
        internal RadLabel RadLabel48;
        internal System.Windows.Forms.HelpProvider HelpProvider;
        internal RadGroupBox RadGroupBox25;
        internal RadCheckBox RadCheckBoxAutoLoadMostRecentFromFinancialChart;
        internal RadButton RadButtonSaveProgramExecution;
        internal RadButton RadButtonCloseAll;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel2;
        internal RadDropDownButton RadDropDownButtonHelp;
        internal RadMenuHeaderItem RadMenuHeaderItem1;
        internal RadMenuItem RadMenuItemAspectsSymbols;
        internal RadPageViewPage RadPageViewPageMonitorAdjust;
        internal RadGroupBox RadGroupBox27;
        internal RadCheckBox RadCheckBoxIncreaseSizeDPIMonitor;
        internal RadButton RadButtonSaveMonitorAdjust;
        internal RadPageViewPage RadPageViewPageACDatabase;
        internal RadGroupBox RadGroupBox28;
        internal RadButton RadButton2;
        internal RadCheckBox RadCheckBoxShowAspects;
        internal RadCheckBox RadCheckBoxColourAspects;
        internal RadCheckBox RadCheckBoxColourAstroGlyphs;
        internal RadGridView RadGridViewACDatabase;
        internal RadTextBoxControl RadTextBoxControlDatabaseLocation;
        internal RadLabel RadLabel55;
        internal RadPanel RadPanel10;
        internal RadRadioButton RadRadioButtonComputerDateSettings;
        internal RadButton RadButtonOpenLocationinWindowsExplorer;
        internal RadLabel RadLabel61;
        internal RadBrowseEditor RadBrowseEditor1;
        internal RadCheckBox RadCheckBoxSmoothGrahics;
        internal RadPageViewPage RadPageViewPageTimeline;
        internal RadGroupBox RadGroupBoxFinancialChart;
        internal RadButton RadButtonAspectColours;
        internal RadLabel RadLabel60;
        internal RadSpinEditor RadSpinEditorFinancialVerticalLinewidth;
        internal RadGroupBox RadGroupBox7;
        internal RadLabel RadLabel30;
        internal RadCheckBox RadCheckBoxFinancialChartDateFormatIncludeDayofWeek;
        internal RadRadioButton RadRadioButtonFinancialChartOtherDateFormat;
        internal RadRadioButton RadRadioButtonFinancialChartDateFormatUSA;
        internal RadRadioButton RadRadioButtonFinancialChartDateFormatUK;
        internal RadLabel RadLabel28;
        internal RadPanel RadPanel4;
        internal RadLabel RadLabel29;
        internal RadLabel RadLabel27;
        internal RadSpinEditor RadSpinEditorFinancialLinewidth;
        internal RadLabel RadLabelSaveFinancialChartChangesX;
        internal RadLabel RadLabelSaveFinancialChartChangesTick;
        internal RadLabel RadLabel9;
        internal RadButton RadButtonSaveChangesFinancialChart;
        internal RadLabel RadLabel4;
        internal RadSpinEditor RadSpinEditorFinancialChartDaysAfter;
        internal RadButton RadButtonFinancialChartColourPreferences;
        internal ShapeContainer ShapeContainer1;
        internal RadLabel RadLabel1;
        internal RadLabel RadLabel50;
        internal RadLabel RadLabel49;
        internal RadSpinEditor RadSpinEditorAspectSize;
        internal RadCheckBox RadCheckBox1DegreeOrbSASec;
        internal RadCheckBox RadCheckBoxTraditionalAspectDisplay;
        internal RadLabel RadLabelEventTextSize;
        internal RadSpinEditor RadSpinEditorEventTerxtSize;
        internal RadLabel RadLabel2;
        internal RadGroupBox RadGroupBox3;
        internal RadRadioButton RadRadioButtonSALong;
        internal RadRadioButton RadRadioButtonSARA;
        internal RadLabel RadLabel3;
        private readonly System.Drawing.Font _titleFont = new System.Drawing.Font("Times New Roman", 10.0f, (System.Drawing.FontStyle)((System.Int32)System.Drawing.FontStyle.Bold | (System.Int32)System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)0));
        private int _intX = 5;
        private int _intY = 5;
        private System.Windows.Forms.Form _hForm;
    }
}
