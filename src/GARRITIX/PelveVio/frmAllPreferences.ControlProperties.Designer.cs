using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace GARRITIX.PelveVio
{
	public partial class frmAllPreferences : RadForm
	{
		internal virtual RadPageView RadPageViewAllPreferences
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPageViewAllPreferences;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadPageViewAllPreferences_SelectedPageChanged;
				if (_RadPageViewAllPreferences != null)
				{
					_RadPageViewAllPreferences.SelectedPageChanged -= obj;
				}
				_RadPageViewAllPreferences = value;
				if (_RadPageViewAllPreferences != null)
				{
					_RadPageViewAllPreferences.SelectedPageChanged += obj;
				}
			}
		}
		internal virtual RadPageViewPage RadPageViewPageAstroChart
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPageViewPageAstroChart;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPageViewPageAstroChart = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox2;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox2 = value;
			}
		}
		internal virtual RadRadioButton RadRadioButton3
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButton3;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButton3 = value;
			}
		}
		internal virtual RadRadioButton RadRadioButton4
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButton4;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButton4 = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox1 = value;
			}
		}
		internal virtual RadRadioButton RadRadioButton1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButton1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButton1 = value;
			}
		}
		internal virtual RadRadioButton RadRadioButton2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButton2;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButton2 = value;
			}
		}
		internal virtual RadButton RadButtonClose
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadButtonClose;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonClose_Click;
				if (_RadButtonClose != null)
				{
					_RadButtonClose.Click -= obj;
				}
				_RadButtonClose = value;
				if (_RadButtonClose != null)
				{
					_RadButtonClose.Click += obj;
				}
			}
		}
		internal virtual RadGroupBox RadGroupBoxAstroChart
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBoxAstroChart;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBoxAstroChart = value;
			}
		}
		internal virtual RadColorDialog RadColorDialog1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadColorDialog1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadColorDialog1 = value;
			}
		}
		internal virtual System.Windows.Forms.FontDialog FontDialog1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _FontDialog1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_FontDialog1 = value;
			}
		}
		internal virtual RadPageViewPage RadPageViewPageProgramExecution
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPageViewPageProgramExecution;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPageViewPageProgramExecution = value;
			}
		}
		internal virtual RadPageViewPage RadPageViewPageAstroAspects
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPageViewPageAstroAspects;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPageViewPageAstroAspects = value;
			}
		}
		internal virtual RadLabel RadLabel11
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel11;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel11 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditorAstroFontGridSize
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditorAstroFontGridSize;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadSpinEditorAstroFontGridSize_ValueChanged;
				if (_RadSpinEditorAstroFontGridSize != null)
				{
					_RadSpinEditorAstroFontGridSize.ValueChanged -= obj;
				}
				_RadSpinEditorAstroFontGridSize = value;
				if (_RadSpinEditorAstroFontGridSize != null)
				{
					_RadSpinEditorAstroFontGridSize.ValueChanged += obj;
				}
			}
		}
		internal virtual RadPanel RadPanel3
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPanel3;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel3 = value;
			}
		}
		internal virtual RadLabel RadLabel12
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel12;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel12 = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox5
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox5;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox5 = value;
			}
		}
		internal virtual RadCheckBox RadCheckBoxShowAspectLines
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadCheckBoxShowAspectLines;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadCheckBoxShowAspectLines = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox6
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox6;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox6 = value;
			}
		}
		internal virtual RadLabel RadLabel24
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel24;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel24 = value;
			}
		}
		internal virtual RadLabel RadLabel22
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel22;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel22 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditorMinor3
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditorMinor3;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadSpinEditorMinor3 = value;
			}
		}
		internal virtual RadLabel RadLabel21
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel21;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel21 = value;
			}
		}
		internal virtual RadLabel RadLabel20
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel20;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel20 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditorMinor2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditorMinor2;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadSpinEditorMinor2 = value;
			}
		}
		internal virtual RadLabel RadLabel17
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel17;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel17 = value;
			}
		}
		internal virtual RadLabel RadLabel19
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel19;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel19 = value;
			}
		}
		internal virtual RadLabel RadLabel18
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel18;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel18 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditorMinor1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditorMinor1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadSpinEditorMinor1 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditorHardMinor
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditorHardMinor;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadSpinEditorHardMinor = value;
			}
		}
		internal virtual RadLabel RadLabelMinor1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabelMinor1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabelMinor1 = value;
			}
		}
		internal virtual RadLabel RadLabel15
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel15;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel15 = value;
			}
		}
		internal virtual RadLabel RadLabel14
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel14;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel14 = value;
			}
		}
		internal virtual RadLabel RadLabel13
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel13;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel13 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditorMajorAspects
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditorMajorAspects;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadSpinEditorMajorAspects = value;
			}
		}
		internal virtual RadLabel RadLabel16
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel16;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel16 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditorDeclination
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditorDeclination;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadSpinEditorDeclination = value;
			}
		}
		internal virtual RadLabel RadLabel25
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel25;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel25 = value;
			}
		}
		internal virtual RadButton RadButtonSaveNatalAspectPreferences
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadButtonSaveNatalAspectPreferences;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonSaveNatalAspectPreferences_Click;
				if (_RadButtonSaveNatalAspectPreferences != null)
				{
					_RadButtonSaveNatalAspectPreferences.Click -= obj;
				}
				_RadButtonSaveNatalAspectPreferences = value;
				if (_RadButtonSaveNatalAspectPreferences != null)
				{
					_RadButtonSaveNatalAspectPreferences.Click += obj;
				}
			}
		}
		internal virtual RadLabel RadLabel26
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel26;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel26 = value;
			}
		}
		internal virtual RadLabel RadLabelNatalAspectPreferencesTick
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabelNatalAspectPreferencesTick;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabelNatalAspectPreferencesTick = value;
			}
		}
		internal virtual RadLabel RadLabelNatalAspectPreferencesX
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabelNatalAspectPreferencesX;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabelNatalAspectPreferencesX = value;
			}
		}
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TableLayoutPanel1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TableLayoutPanel1 = value;
			}
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape LineShape3
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _LineShape3;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LineShape3 = value;
			}
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape LineShape2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _LineShape2;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LineShape2 = value;
			}
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape LineShape1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _LineShape1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LineShape1 = value;
			}
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape LineShape4
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _LineShape4;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LineShape4 = value;
			}
		}
		internal virtual RadLabel RadLabel35
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel35;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel35 = value;
			}
		}
		internal virtual RadLabel RadLabel36
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel36;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel36 = value;
			}
		}
		internal virtual RadSpinEditor RadSpinEditor2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadSpinEditor2;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadSpinEditor2 = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonPorphyry
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonPorphyry;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonPorphyry = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonKoch
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonKoch;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonKoch = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonMorinus
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonMorinus;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonMorinus = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonEqual
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonEqual;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonEqual = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonRegio
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonRegio;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonRegio = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonCampanus
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonCampanus;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonCampanus = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonPlacidus
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonPlacidus;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonPlacidus = value;
			}
		}
		internal virtual RadPanel RadPanel6
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPanel6;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel6 = value;
			}
		}
		internal virtual RadPanel RadPanel7
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPanel7;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel7 = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox4
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox4;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox4 = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonWholeSign
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonWholeSign;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonWholeSign = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonAlcabitus
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonAlcabitus;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonAlcabitus = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonTopocentric
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonTopocentric;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonTopocentric = value;
			}
		}
		internal virtual RadButton RadButtonSaveAstroChartPreferences
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadButtonSaveAstroChartPreferences;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonSaveAstroChartPreferences_Click;
				if (_RadButtonSaveAstroChartPreferences != null)
				{
					_RadButtonSaveAstroChartPreferences.Click -= obj;
				}
				_RadButtonSaveAstroChartPreferences = value;
				if (_RadButtonSaveAstroChartPreferences != null)
				{
					_RadButtonSaveAstroChartPreferences.Click += obj;
				}
			}
		}
		internal virtual RadLabel RadLabel47
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel47;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel47 = value;
			}
		}
		internal virtual RadPageViewPage RadPageViewPageGeneral
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPageViewPageGeneral;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPageViewPageGeneral = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox18
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox18;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox18 = value;
			}
		}
		internal virtual RadButton RadButtonGeneralPreferences
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadButtonGeneralPreferences;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonGeneralPreferences_Click;
				if (_RadButtonGeneralPreferences != null)
				{
					_RadButtonGeneralPreferences.Click -= obj;
				}
				_RadButtonGeneralPreferences = value;
				if (_RadButtonGeneralPreferences != null)
				{
					_RadButtonGeneralPreferences.Click += obj;
				}
			}
		}
		internal virtual RadRadioButton RadRadioButtonGeneralUSADataFormat
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonGeneralUSADataFormat;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonGeneralUSADataFormat = value;
			}
		}
		internal virtual RadRadioButton RadRadioButtonGeneralUKDataFormat
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadRadioButtonGeneralUKDataFormat;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadRadioButtonGeneralUKDataFormat = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox24
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox24;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox24 = value;
			}
		}
		internal virtual RadLabel RadLabel48
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadLabel48;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel48 = value;
			}
		}
		internal virtual System.Windows.Forms.HelpProvider HelpProvider
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _HelpProvider;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_HelpProvider = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox25
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox25;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox25 = value;
			}
		}
		internal virtual RadCheckBox RadCheckBoxAutoLoadMostRecentFromFinancialChart
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadCheckBoxAutoLoadMostRecentFromFinancialChart;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadCheckBoxAutoLoadMostRecentFromFinancialChart = value;
			}
		}
		internal virtual RadButton RadButtonSaveProgramExecution
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadButtonSaveProgramExecution;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonSaveProgramExecution_Click;
				if (_RadButtonSaveProgramExecution != null)
				{
					_RadButtonSaveProgramExecution.Click -= obj;
				}
				_RadButtonSaveProgramExecution = value;
				if (_RadButtonSaveProgramExecution != null)
				{
					_RadButtonSaveProgramExecution.Click += obj;
				}
			}
		}
		internal virtual RadButton RadButtonCloseAll
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadButtonCloseAll;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonCloseAll_Click;
				if (_RadButtonCloseAll != null)
				{
					_RadButtonCloseAll.Click -= obj;
				}
				_RadButtonCloseAll = value;
				if (_RadButtonCloseAll != null)
				{
					_RadButtonCloseAll.Click += obj;
				}
			}
		}
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TableLayoutPanel2;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_TableLayoutPanel2 = value;
			}
		}
		private Telerik.WinControls.UI.RadDropDownButton RadDropDownButtonHelp
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadDropDownButtonHelp;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadDropDownButtonHelp = value;
			}
		}
		internal virtual RadMenuHeaderItem RadMenuHeaderItem1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadMenuHeaderItem1;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuHeaderItem1 = value;
			}
		}
		internal virtual RadMenuItem RadMenuItemAspectsSymbols
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadMenuItemAspectsSymbols;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadMenuItemAspectsSymbols_Click;
				if (_RadMenuItemAspectsSymbols != null)
				{
					_RadMenuItemAspectsSymbols.Click -= obj;
				}
				_RadMenuItemAspectsSymbols = value;
				if (_RadMenuItemAspectsSymbols != null)
				{
					_RadMenuItemAspectsSymbols.Click += obj;
				}
			}
		}
		internal virtual RadPageViewPage RadPageViewPageMonitorAdjust
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadPageViewPageMonitorAdjust;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadPageViewPageMonitorAdjust = value;
			}
		}
		internal virtual RadGroupBox RadGroupBox27
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _RadGroupBox27;
			}
			[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBox27 = value;
			}
		}
	}
}
