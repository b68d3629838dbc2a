using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace GARRITIX.PelveVio
{
	public partial class frmAllPreferences : Telerik.WinControls.UI.RadForm
	{
		/// <summary>
		/// Each control property wraps its backing field; the setter is Synchronized, so it locks
		/// this form instance, while the getter takes no lock.
		/// </summary>
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxIncreaseSizeDPIMonitor {
			get { return _RadCheckBoxIncreaseSizeDPIMonitor; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBoxIncreaseSizeDPIMonitor = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadButton RadButtonSaveMonitorAdjust {
			get { return _RadButtonSaveMonitorAdjust; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// The handler is unhooked from the old button before the new one is stored, so
				// Click stays wired to whichever button the property holds and is never attached
				// twice. A delegate made from the same method and instance compares equal, which
				// is what lets -= find it.
				EventHandler handler = RadButtonSaveMonitorAdjust_Click;
				if (_RadButtonSaveMonitorAdjust != null) {
					_RadButtonSaveMonitorAdjust.Click -= handler;
				}
				_RadButtonSaveMonitorAdjust = value;
				if (_RadButtonSaveMonitorAdjust != null) {
					_RadButtonSaveMonitorAdjust.Click += handler;
				}
			}
		}
		internal virtual Telerik.WinControls.UI.RadPageViewPage RadPageViewPageACDatabase {
			get { return _RadPageViewPageACDatabase; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadPageViewPageACDatabase = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox28 {
			get { return _RadGroupBox28; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadGroupBox28 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadButton RadButton2 {
			get { return _RadButton2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadButton2 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxShowAspects {
			get { return _RadCheckBoxShowAspects; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBoxShowAspects = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxColourAspects {
			get { return _RadCheckBoxColourAspects; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBoxColourAspects = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxColourAstroGlyphs {
			get { return _RadCheckBoxColourAstroGlyphs; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBoxColourAstroGlyphs = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadGridView RadGridViewACDatabase {
			get { return _RadGridViewACDatabase; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadGridViewACDatabase = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadTextBoxControl RadTextBoxControlDatabaseLocation {
			get { return _RadTextBoxControlDatabaseLocation; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadTextBoxControlDatabaseLocation = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel55 {
			get { return _RadLabel55; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel55 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadPanel RadPanel10 {
			get { return _RadPanel10; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadPanel10 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonComputerDateSettings {
			get { return _RadRadioButtonComputerDateSettings; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonComputerDateSettings = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadButton RadButtonOpenLocationinWindowsExplorer {
			get { return _RadButtonOpenLocationinWindowsExplorer; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Same rewiring as RadButtonSaveMonitorAdjust: Click follows the button assigned
				// here.
				EventHandler handler = RadButtonOpenLocationinWindowsExplorer_Click;
				if (_RadButtonOpenLocationinWindowsExplorer != null) {
					_RadButtonOpenLocationinWindowsExplorer.Click -= handler;
				}
				_RadButtonOpenLocationinWindowsExplorer = value;
				if (_RadButtonOpenLocationinWindowsExplorer != null) {
					_RadButtonOpenLocationinWindowsExplorer.Click += handler;
				}
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel61 {
			get { return _RadLabel61; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel61 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadBrowseEditor RadBrowseEditor1 {
			get { return _RadBrowseEditor1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadBrowseEditor1 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxSmoothGrahics {
			get { return _RadCheckBoxSmoothGrahics; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBoxSmoothGrahics = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadPageViewPage RadPageViewPageTimeline {
			get { return _RadPageViewPageTimeline; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadPageViewPageTimeline = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBoxFinancialChart {
			get { return _RadGroupBoxFinancialChart; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadGroupBoxFinancialChart = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadButton RadButtonAspectColours {
			get { return _RadButtonAspectColours; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Click follows the button assigned here, as in the other rewiring setters.
				EventHandler handler = RadButtonAspectColours_Click;
				if (_RadButtonAspectColours != null) {
					_RadButtonAspectColours.Click -= handler;
				}
				_RadButtonAspectColours = value;
				if (_RadButtonAspectColours != null) {
					_RadButtonAspectColours.Click += handler;
				}
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel60 {
			get { return _RadLabel60; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel60 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadSpinEditor RadSpinEditorFinancialVerticalLinewidth {
			get { return _RadSpinEditorFinancialVerticalLinewidth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorFinancialVerticalLinewidth = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox7 {
			get { return _RadGroupBox7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadGroupBox7 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel30 {
			get { return _RadLabel30; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel30 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxFinancialChartDateFormatIncludeDayofWeek {
			get { return _RadCheckBoxFinancialChartDateFormatIncludeDayofWeek; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBoxFinancialChartDateFormatIncludeDayofWeek = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonFinancialChartOtherDateFormat {
			get { return _RadRadioButtonFinancialChartOtherDateFormat; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonFinancialChartOtherDateFormat = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonFinancialChartDateFormatUSA {
			get { return _RadRadioButtonFinancialChartDateFormatUSA; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonFinancialChartDateFormatUSA = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonFinancialChartDateFormatUK {
			get { return _RadRadioButtonFinancialChartDateFormatUK; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonFinancialChartDateFormatUK = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel28 {
			get { return _RadLabel28; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel28 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadPanel RadPanel4 {
			get { return _RadPanel4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadPanel4 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel29 {
			get { return _RadLabel29; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel29 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel27 {
			get { return _RadLabel27; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel27 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadSpinEditor RadSpinEditorFinancialLinewidth {
			get { return _RadSpinEditorFinancialLinewidth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorFinancialLinewidth = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabelSaveFinancialChartChangesX {
			get { return _RadLabelSaveFinancialChartChangesX; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabelSaveFinancialChartChangesX = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabelSaveFinancialChartChangesTick {
			get { return _RadLabelSaveFinancialChartChangesTick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabelSaveFinancialChartChangesTick = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel9 {
			get { return _RadLabel9; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel9 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadButton RadButtonSaveChangesFinancialChart {
			get { return _RadButtonSaveChangesFinancialChart; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Click follows the button assigned here, as in the other rewiring setters.
				EventHandler handler = RadButtonSaveChangesFinancialChart_Click;
				if (_RadButtonSaveChangesFinancialChart != null) {
					_RadButtonSaveChangesFinancialChart.Click -= handler;
				}
				_RadButtonSaveChangesFinancialChart = value;
				if (_RadButtonSaveChangesFinancialChart != null) {
					_RadButtonSaveChangesFinancialChart.Click += handler;
				}
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel4 {
			get { return _RadLabel4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel4 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadSpinEditor RadSpinEditorFinancialChartDaysAfter {
			get { return _RadSpinEditorFinancialChartDaysAfter; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorFinancialChartDaysAfter = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadButton RadButtonFinancialChartColourPreferences {
			get { return _RadButtonFinancialChartColourPreferences; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Click follows the button assigned here, even though the designer hides this
				// button.
				EventHandler handler = RadButtonFinancialChartColourPreferences_Click;
				if (_RadButtonFinancialChartColourPreferences != null) {
					_RadButtonFinancialChartColourPreferences.Click -= handler;
				}
				_RadButtonFinancialChartColourPreferences = value;
				if (_RadButtonFinancialChartColourPreferences != null) {
					_RadButtonFinancialChartColourPreferences.Click += handler;
				}
			}
		}
		/// <summary>
		/// Private and not virtual, unlike the control properties around it; the setter wires no
		/// events.
		/// </summary>
		private ShapeContainer ShapeContainer1 {
			get { return _ShapeContainer1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ShapeContainer1 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel1 {
			get { return _RadLabel1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel1 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel50 {
			get { return _RadLabel50; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel50 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel49 {
			get { return _RadLabel49; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel49 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadSpinEditor RadSpinEditorAspectSize {
			get { return _RadSpinEditorAspectSize; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorAspectSize = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox1DegreeOrbSASec {
			get { return _RadCheckBox1DegreeOrbSASec; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBox1DegreeOrbSASec = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxTraditionalAspectDisplay {
			get { return _RadCheckBoxTraditionalAspectDisplay; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadCheckBoxTraditionalAspectDisplay = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabelEventTextSize {
			get { return _RadLabelEventTextSize; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabelEventTextSize = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadSpinEditor RadSpinEditorEventTerxtSize {
			get { return _RadSpinEditorEventTerxtSize; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorEventTerxtSize = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel2 {
			get { return _RadLabel2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel2 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox3 {
			get { return _RadGroupBox3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadGroupBox3 = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonSALong {
			get { return _RadRadioButtonSALong; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonSALong = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonSARA {
			get { return _RadRadioButtonSARA; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonSARA = value;
			}
		}
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel3 {
			get { return _RadLabel3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel3 = value;
			}
		}

		#region "Form Events"
		/// <summary>
		/// Disposes the font held in _titleFont when there is one.
		/// </summary>
		private void frmAllPreferences_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (_titleFont != null)
			{
				_titleFont.Dispose();
			}
			// Restores the default cursor on close, whatever an earlier operation on this form
			// set.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void frmAllPreferences_Load(object sender, EventArgs e)
		{
			// F1 help is looked up in a .chm under Help in the program folder; the path is rebuilt
			// on every load.
			HelpProvider.HelpNamespace = System.Windows.Forms.Application.StartupPath + "\\Help\\PelveVio Help.chm";
			// Lets a page scroll when the window is smaller than its content.
			RadPageViewAllPreferences.AutoScroll = true;
			// The save tick and cross start hidden on every load.
			RadLabelNatalAspectPreferencesTick.Visible = false;
			RadLabelNatalAspectPreferencesX.Visible = false;
			// The designer leaves the database page selected; switching to the chart page here
			// raises SelectedPageChanged, which loads that page's preferences.
			RadPageViewAllPreferences.SelectedPage = RadPageViewPageAstroChart;
		}

		#endregion
		#region "Procedures and methods"
		/// <summary>
		/// Builds a font from flag-combined styles, e.g. bold and underline gives Bold | Underline;
		/// the size is in whole points and the caller owns the returned Font.
		/// </summary>
		private Font CreateAFont(string fontName, int fontSize, bool isBold, bool isItalic, bool isUnderline)
		{
			FontStyle iFontStyle = FontStyle.Regular;
			if (isBold)
				iFontStyle = iFontStyle | FontStyle.Bold;
			if (isItalic)
				iFontStyle = iFontStyle | FontStyle.Italic;
			if (isUnderline)
				iFontStyle = iFontStyle | FontStyle.Underline;
			var ret = new Font(fontName, fontSize, iFontStyle);
			return ret;
		}

		#endregion
		/// <summary>
		/// Loads the selected page's values from the stored preferences each time a page is shown,
		/// so unsaved edits on a page are replaced when the user returns to it.
		/// </summary>
		private void RadPageViewAllPreferences_SelectedPageChanged(object sender, EventArgs e)
		{
			try
			{
				// A fresh loader per page change; values come from storage, not from earlier
				// reads.
				AstroLoad.userPreferencesLoad upl = new AstroLoad.userPreferencesLoad();

				// Matched on the control Name, so these strings must equal the Name values set in
				// InitializeComponent; a renamed page silently loads nothing.
				switch (RadPageViewAllPreferences.SelectedPage.Name)
				{
					case "RadPageViewPageTimeline":
						{
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageTimeline;
							// The globals are refreshed from storage too, so other forms see the
							// stored values once this page has been shown.
							astroGlobals.DaysAfter = upl.LoadIntegerPreferences(16);
							astroGlobals.DaysBefore = upl.LoadIntegerPreferences(16);
							RadSpinEditorFinancialChartDaysAfter.Value = astroGlobals.DaysAfter;
							RadSpinEditorEventTerxtSize.Value = upl.LoadIntegerPreferences(77);
							RadSpinEditorAspectSize.Value = upl.LoadIntegerPreferences(71);

							// Stored codes: 1 day/month/year, 2 month/day/year, 3 other; any other
							// value leaves the radios as they were, which on first show is the
							// designer's UK choice.
							switch (upl.LoadIntegerPreferences(50))
							{
								case 1: // Day/month/Year
									{
										RadRadioButtonFinancialChartDateFormatUK.IsChecked = true;
										break;
									}

								case 2: // Month/day/year
									{
										RadRadioButtonFinancialChartDateFormatUSA.IsChecked = true;
										break;
									}

								case 3: // Other
									{
										RadRadioButtonFinancialChartOtherDateFormat.IsChecked = true;
										break;
									}
							}

							// Both line width editors are hidden by the designer but still filled.
							RadSpinEditorFinancialLinewidth.Value = upl.LoadIntegerPreferences(75);
							RadSpinEditorFinancialVerticalLinewidth.Value = upl.LoadIntegerPreferences(76);
							break;
						}

					case "RadPageViewPageAstroAspects":
						{
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageAstroAspects;
							RadSpinEditorAstroFontGridSize.Value = upl.LoadIntegerPreferences(30);
							// Orb editors step by 0.5 with two decimals up to 20; the major-aspect
							// minimum is 0.01, the others 0. Casting a double to decimal throws
							// OverflowException for NaN, infinity or values beyond decimal's
							// range, which ends in the catch below.
							RadSpinEditorMajorAspects.Value = (decimal)upl.LoadDoublePreferences(31);
							RadSpinEditorHardMinor.Value = (decimal)upl.LoadDoublePreferences(32);
							RadSpinEditorMinor1.Value = (decimal)upl.LoadDoublePreferences(33);
							RadSpinEditorMinor2.Value = (decimal)upl.LoadDoublePreferences(34);
							RadSpinEditorMinor3.Value = (decimal)upl.LoadDoublePreferences(35);
							RadSpinEditorDeclination.Value = (decimal)upl.LoadDoublePreferences(37);
							RadCheckBoxShowAspectLines.IsChecked = upl.LoadBooleanPreferences(36);
							RadCheckBoxTraditionalAspectDisplay.IsChecked = upl.LoadBooleanPreferences(62);
							break;
						}

					case "RadPageViewPageAstroChart":
						{
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageAstroChart;

							// Codes 1 to 10 map to the house-system radios in the order listed;
							// any other value keeps the current selection, Placidus from the
							// designer on first show.
							switch (upl.LoadIntegerPreferences(68))
							{
								case 1: // Placidus
									{
										RadRadioButtonPlacidus.IsChecked = true;
										break;
									}

								case 2: // Regio
									{
										RadRadioButtonRegio.IsChecked = true;
										break;
									}

								case 3: // Equal
									{
										RadRadioButtonEqual.IsChecked = true;
										break;
									}

								case 4: // Campanus
									{
										RadRadioButtonCampanus.IsChecked = true;
										break;
									}

								case 5: // Morinus
									{
										RadRadioButtonMorinus.IsChecked = true;
										break;
									}

								case 6: // Koch
									{
										RadRadioButtonKoch.IsChecked = true;
										break;
									}

								case 7: // Porphyry
									{
										RadRadioButtonPorphyry.IsChecked = true;
										break;
									}

								case 8: // Topocentric
									{
										RadRadioButtonTopocentric.IsChecked = true;
										break;
									}

								case 9: // Alcabitus
									{
										RadRadioButtonAlcabitus.IsChecked = true;
										break;
									}

								case 10: // Whole Sign
									{
										RadRadioButtonWholeSign.IsChecked = true;
										break;
									}
							}

							// get smooth graphics
							if (upl.LoadBooleanPreferences(58)) // graphics smoothed by default
							{
								RadCheckBoxSmoothGrahics.IsChecked = true;
							}
							else
								RadCheckBoxSmoothGrahics.IsChecked = false;
							if (upl.LoadBooleanPreferences(59)) // show Aspects on tooltip by default
							{
								RadCheckBoxShowAspects.IsChecked = true;
							}
							else
								RadCheckBoxShowAspects.IsChecked = false;
							if (upl.LoadBooleanPreferences(60)) // use coloured Astro glyphs by default
							{
								RadCheckBoxColourAstroGlyphs.IsChecked = true;
							}
							else
								RadCheckBoxColourAstroGlyphs.IsChecked = false;
							if (upl.LoadBooleanPreferences(61)) // use 1 degree orb to display SA or sec values
							{
								RadCheckBox1DegreeOrbSASec.IsChecked = true;
							}
							else
								RadCheckBox1DegreeOrbSASec.IsChecked = false;
							break;
						}

					case "RadPageViewPageGeneral":
						{
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageGeneral;
							// 0 follows the computer's date settings, 1 UK, 2 USA; other values
							// change nothing.
							switch (upl.LoadIntegerPreferences(70))
							{
								case 0: // computer date settings
									{
										RadRadioButtonComputerDateSettings.IsChecked = true;
										break;
									}

								case 1: // UK format
									{
										RadRadioButtonGeneralUKDataFormat.IsChecked = true;
										break;
									}

								case 2: // USA format
									{
										RadRadioButtonGeneralUSADataFormat.IsChecked = true;
										break;
									}
							}

							break;
						}

					case "RadPageViewPageProgramExecution":
						{
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageProgramExecution;

							// The main form's auto-load checkbox is kept in step with this one.
							if (upl.LoadBooleanPreferences(51)) // show auto load most recent database
							{
								RadCheckBoxAutoLoadMostRecentFromFinancialChart.IsChecked = true;
								// Reading MyProject.Forms.frmAstroMain makes a new main form if
								// the current one has been disposed, so this line can construct a
								// form.
								GARRITIX.PelveVio.My.MyProject.Forms.frmAstroMain.RadCheckBoxElementAutoLoadMRU.IsChecked = true;
							}
							else
							{
								RadCheckBoxAutoLoadMostRecentFromFinancialChart.IsChecked = false;
								GARRITIX.PelveVio.My.MyProject.Forms.frmAstroMain.RadCheckBoxElementAutoLoadMRU.IsChecked = false;
							}

							break;
						}

					case "RadPageViewPageMonitorAdjust":
						{
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageMonitorAdjust;
							// Preference 52 drives the larger-size option for high-resolution
							// monitors.
							if (upl.LoadBooleanPreferences(52)) // show sizes bigger
							{
								RadCheckBoxIncreaseSizeDPIMonitor.IsChecked = true;
							}
							else
								RadCheckBoxIncreaseSizeDPIMonitor.IsChecked = false;
							break;
						}

					case "RadPageViewPageACDatabase":
						{
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageACDatabase;
							RadPageViewAllPreferences.SelectedPage = RadPageViewPageACDatabase;

							string databaseSQL = "select * from database";
							// The rows are bound first and the grid is formatted afterwards, once
							// binding has produced its columns.
							RadGridViewACDatabase.DataSource = GetDataTable(databaseSQL);
							FormatAcDatabaseGrid();

							// Shows the same path that Program.CreateDatabase checks and creates.
							RadTextBoxControlDatabaseLocation.Text = astroGlobals.AcPersonalDbFile;
							break;
						}
				}
			}

			catch (Exception ex)
			{
				// Any failure while loading a page lands here: a generic notice, then the
				// exception text, and the page stays selected with whatever values were set before
				// the failure.
				RadMessageBox.Show("There's an error - View All Preferences failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
			}
		}
	}
}
