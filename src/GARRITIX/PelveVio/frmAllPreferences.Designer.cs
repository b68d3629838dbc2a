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
        private RadPageView _RadPageViewAllPreferences;
        private RadPageViewPage _RadPageViewPageAstroChart;
        private RadGroupBox _RadGroupBox2;
        private RadRadioButton _RadRadioButton3;
        private RadRadioButton _RadRadioButton4;
        private RadGroupBox _RadGroupBox1;
        private RadRadioButton _RadRadioButton1;
        private RadRadioButton _RadRadioButton2;
        private RadButton _RadButtonClose;
        private RadGroupBox _RadGroupBoxAstroChart;
        private Telerik.WinControls.RadColorDialog _RadColorDialog1;
        private System.Windows.Forms.FontDialog _FontDialog1;
        private RadPageViewPage _RadPageViewPageProgramExecution;
        private RadPageViewPage _RadPageViewPageAstroAspects;
        private RadLabel _RadLabel11;
        private RadSpinEditor _RadSpinEditorAstroFontGridSize;
        private RadPanel _RadPanel3;
        private RadLabel _RadLabel12;
        private RadGroupBox _RadGroupBox5;
        private RadCheckBox _RadCheckBoxShowAspectLines;
        private RadGroupBox _RadGroupBox6;
        private RadLabel _RadLabel24;
        private RadLabel _RadLabel22;
        private RadSpinEditor _RadSpinEditorMinor3;
        private RadLabel _RadLabel21;
        private RadLabel _RadLabel20;
        private RadSpinEditor _RadSpinEditorMinor2;
        private RadLabel _RadLabel17;
        private RadLabel _RadLabel19;
        private RadLabel _RadLabel18;
        private RadSpinEditor _RadSpinEditorMinor1;
        private RadSpinEditor _RadSpinEditorHardMinor;
        private RadLabel _RadLabelMinor1;
        private RadLabel _RadLabel15;
        private RadLabel _RadLabel14;
        private RadLabel _RadLabel13;
        private RadSpinEditor _RadSpinEditorMajorAspects;
        private RadLabel _RadLabel16;
        private RadSpinEditor _RadSpinEditorDeclination;
        private RadLabel _RadLabel25;
        private RadButton _RadButtonSaveNatalAspectPreferences;
        private RadLabel _RadLabel26;
        private RadLabel _RadLabelNatalAspectPreferencesTick;
        private RadLabel _RadLabelNatalAspectPreferencesX;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;
        private LineShape _LineShape3;
        private LineShape _LineShape2;
        private LineShape _LineShape1;
        private LineShape _LineShape4;
        private RadLabel _RadLabel35;
        private RadLabel _RadLabel36;
        private RadSpinEditor _RadSpinEditor2;
        private RadRadioButton _RadRadioButtonPorphyry;
        private RadRadioButton _RadRadioButtonKoch;
        private RadRadioButton _RadRadioButtonMorinus;
        private RadRadioButton _RadRadioButtonEqual;
        private RadRadioButton _RadRadioButtonRegio;
        private RadRadioButton _RadRadioButtonCampanus;
        private RadRadioButton _RadRadioButtonPlacidus;
        private RadPanel _RadPanel6;
        private RadPanel _RadPanel7;
        private RadGroupBox _RadGroupBox4;
        private RadRadioButton _RadRadioButtonWholeSign;
        private RadRadioButton _RadRadioButtonAlcabitus;
        private RadRadioButton _RadRadioButtonTopocentric;
        private RadButton _RadButtonSaveAstroChartPreferences;
        private RadLabel _RadLabel47;
        private RadPageViewPage _RadPageViewPageGeneral;
        private RadGroupBox _RadGroupBox18;
        private RadButton _RadButtonGeneralPreferences;
        private RadRadioButton _RadRadioButtonGeneralUSADataFormat;
        private RadRadioButton _RadRadioButtonGeneralUKDataFormat;
        private RadGroupBox _RadGroupBox24;
        private RadLabel _RadLabel48;
        private System.Windows.Forms.HelpProvider _HelpProvider;
        private RadGroupBox _RadGroupBox25;
        private RadCheckBox _RadCheckBoxAutoLoadMostRecentFromFinancialChart;
        private RadButton _RadButtonSaveProgramExecution;
        private RadButton _RadButtonCloseAll;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel2;
        private RadDropDownButton _RadDropDownButtonHelp;
        private RadMenuHeaderItem _RadMenuHeaderItem1;
        private RadMenuItem _RadMenuItemAspectsSymbols;
        private RadPageViewPage _RadPageViewPageMonitorAdjust;
        private RadGroupBox _RadGroupBox27;
        private RadCheckBox _RadCheckBoxIncreaseSizeDPIMonitor;
        private RadButton _RadButtonSaveMonitorAdjust;
        private RadPageViewPage _RadPageViewPageACDatabase;
        private RadGroupBox _RadGroupBox28;
        private RadButton _RadButton2;
        private RadCheckBox _RadCheckBoxShowAspects;
        private RadCheckBox _RadCheckBoxColourAspects;
        private RadCheckBox _RadCheckBoxColourAstroGlyphs;
        private RadGridView _RadGridViewACDatabase;
        private RadTextBoxControl _RadTextBoxControlDatabaseLocation;
        private RadLabel _RadLabel55;
        private RadPanel _RadPanel10;
        private RadRadioButton _RadRadioButtonComputerDateSettings;
        private RadButton _RadButtonOpenLocationinWindowsExplorer;
        private RadLabel _RadLabel61;
        private RadBrowseEditor _RadBrowseEditor1;
        private RadCheckBox _RadCheckBoxSmoothGrahics;
        private RadPageViewPage _RadPageViewPageTimeline;
        private RadGroupBox _RadGroupBoxFinancialChart;
        private RadButton _RadButtonAspectColours;
        private RadLabel _RadLabel60;
        private RadSpinEditor _RadSpinEditorFinancialVerticalLinewidth;
        private RadGroupBox _RadGroupBox7;
        private RadLabel _RadLabel30;
        private RadCheckBox _RadCheckBoxFinancialChartDateFormatIncludeDayofWeek;
        private RadRadioButton _RadRadioButtonFinancialChartOtherDateFormat;
        private RadRadioButton _RadRadioButtonFinancialChartDateFormatUSA;
        private RadRadioButton _RadRadioButtonFinancialChartDateFormatUK;
        private RadLabel _RadLabel28;
        private RadPanel _RadPanel4;
        private RadLabel _RadLabel29;
        private RadLabel _RadLabel27;
        private RadSpinEditor _RadSpinEditorFinancialLinewidth;
        private RadLabel _RadLabelSaveFinancialChartChangesX;
        private RadLabel _RadLabelSaveFinancialChartChangesTick;
        private RadLabel _RadLabel9;
        private RadButton _RadButtonSaveChangesFinancialChart;
        private RadLabel _RadLabel4;
        private RadSpinEditor _RadSpinEditorFinancialChartDaysAfter;
        private RadButton _RadButtonFinancialChartColourPreferences;
        private ShapeContainer _ShapeContainer1;
        private RadLabel _RadLabel1;
        private RadLabel _RadLabel50;
        private RadLabel _RadLabel49;
        private RadSpinEditor _RadSpinEditorAspectSize;
        private RadCheckBox _RadCheckBox1DegreeOrbSASec;
        private RadCheckBox _RadCheckBoxTraditionalAspectDisplay;
        private RadLabel _RadLabelEventTextSize;
        private RadSpinEditor _RadSpinEditorEventTerxtSize;
        private RadLabel _RadLabel2;
        private RadGroupBox _RadGroupBox3;
        private RadRadioButton _RadRadioButtonSALong;
        private RadRadioButton _RadRadioButtonSARA;
        private RadLabel _RadLabel3;
        private readonly System.Drawing.Font _titleFont = new System.Drawing.Font("Times New Roman", 10.0f, (System.Drawing.FontStyle)((System.Int32)System.Drawing.FontStyle.Bold | (System.Int32)System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)0));
        private int _intX = 5;
        private int _intY = 5;
        private System.Windows.Forms.Form _hForm;
    }
}
