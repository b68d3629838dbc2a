using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace GARRITIX.PelveVio
{
	[DesignerGenerated()]
	public partial class frmSrLocation : Telerik.WinControls.UI.RadForm
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private Telerik.WinControls.UI.RadButton _RadButtonLookupLatLong;

		internal Telerik.WinControls.UI.RadButton RadButtonLookupLatLong {
			get { return _RadButtonLookupLatLong; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click;
				value_Click = RadButtonLookupLatLong_Click;
				if (_RadButtonLookupLatLong != null) {
					_RadButtonLookupLatLong.Click -= value_Click;
				}
				_RadButtonLookupLatLong = value;
				if (_RadButtonLookupLatLong != null) {
					_RadButtonLookupLatLong.Click += value_Click;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _RadButtonTimeZone;

		internal Telerik.WinControls.UI.RadButton RadButtonTimeZone {
			get { return _RadButtonTimeZone; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadButtonTimeZone = value;
			}
		}
		private Telerik.WinControls.UI.RadRadioButton _RadRadioButtonTimeZoneMinus;

		internal Telerik.WinControls.UI.RadRadioButton RadRadioButtonTimeZoneMinus {
			get { return _RadRadioButtonTimeZoneMinus; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonTimeZoneMinus = value;
			}
		}
		private Telerik.WinControls.UI.RadRadioButton _RadRadioButtonTimeZonePlus;

		internal Telerik.WinControls.UI.RadRadioButton RadRadioButtonTimeZonePlus {
			get { return _RadRadioButtonTimeZonePlus; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadRadioButtonTimeZonePlus = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel27;

		internal Telerik.WinControls.UI.RadLabel RadLabel27 {
			get { return _RadLabel27; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel27 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel28;

		internal Telerik.WinControls.UI.RadLabel RadLabel28 {
			get { return _RadLabel28; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel28 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel29;

		internal Telerik.WinControls.UI.RadLabel RadLabel29 {
			get { return _RadLabel29; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel29 = value;
			}
		}
		private Telerik.WinControls.UI.RadSpinEditor _RadSpinEditorTimeZoneSeconds;

		internal Telerik.WinControls.UI.RadSpinEditor RadSpinEditorTimeZoneSeconds {
			get { return _RadSpinEditorTimeZoneSeconds; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorTimeZoneSeconds = value;
			}
		}
		private Telerik.WinControls.UI.RadSpinEditor _RadSpinEditorTimeZoneMinutes;

		internal Telerik.WinControls.UI.RadSpinEditor RadSpinEditorTimeZoneMinutes {
			get { return _RadSpinEditorTimeZoneMinutes; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorTimeZoneMinutes = value;
			}
		}
		private Telerik.WinControls.UI.RadSpinEditor _RadSpinEditorTimeZoneHours;

		internal Telerik.WinControls.UI.RadSpinEditor RadSpinEditorTimeZoneHours {
			get { return _RadSpinEditorTimeZoneHours; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadSpinEditorTimeZoneHours = value;
			}
		}
		private Telerik.WinControls.UI.RadTextBoxControl _TextBoxPlace;

		internal Telerik.WinControls.UI.RadTextBoxControl TextBoxPlace {
			get { return _TextBoxPlace; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_TextBoxPlace = value;
			}
		}
		private Telerik.WinControls.UI.RadSpinEditor _NumericUpDownLongitudeMinutes;

		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLongitudeMinutes {
			get { return _NumericUpDownLongitudeMinutes; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_NumericUpDownLongitudeMinutes = value;
			}
		}
		private Telerik.WinControls.UI.RadDropDownList _ComboBoxLongWE;

		internal Telerik.WinControls.UI.RadDropDownList ComboBoxLongWE {
			get { return _ComboBoxLongWE; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ComboBoxLongWE = value;
			}
		}
		private Telerik.WinControls.UI.RadSpinEditor _NumericUpDownLongitudeDegrees;

		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLongitudeDegrees {
			get { return _NumericUpDownLongitudeDegrees; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_NumericUpDownLongitudeDegrees = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel14;

		internal Telerik.WinControls.UI.RadLabel RadLabel14 {
			get { return _RadLabel14; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel14 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel13;

		internal Telerik.WinControls.UI.RadLabel RadLabel13 {
			get { return _RadLabel13; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel13 = value;
			}
		}
		private Telerik.WinControls.UI.RadSpinEditor _NumericUpDownLatitudeMinutes;

		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLatitudeMinutes {
			get { return _NumericUpDownLatitudeMinutes; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_NumericUpDownLatitudeMinutes = value;
			}
		}
		private Telerik.WinControls.UI.RadDropDownList _ComboBoxLatNorthSouth;

		internal Telerik.WinControls.UI.RadDropDownList ComboBoxLatNorthSouth {
			get { return _ComboBoxLatNorthSouth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ComboBoxLatNorthSouth = value;
			}
		}
		private Telerik.WinControls.UI.RadSpinEditor _NumericUpDownLatitudeDegrees;

		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLatitudeDegrees {
			get { return _NumericUpDownLatitudeDegrees; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_NumericUpDownLatitudeDegrees = value;
			}
		}
		private Telerik.WinControls.UI.RadTextBoxControl _TextBoxCountry;

		internal Telerik.WinControls.UI.RadTextBoxControl TextBoxCountry {
			get { return _TextBoxCountry; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_TextBoxCountry = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel11;

		internal Telerik.WinControls.UI.RadLabel RadLabel11 {
			get { return _RadLabel11; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel11 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel10;

		internal Telerik.WinControls.UI.RadLabel RadLabel10 {
			get { return _RadLabel10; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel10 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel9;

		internal Telerik.WinControls.UI.RadLabel RadLabel9 {
			get { return _RadLabel9; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel9 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel8;

		internal Telerik.WinControls.UI.RadLabel RadLabel8 {
			get { return _RadLabel8; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel8 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel7;

		internal Telerik.WinControls.UI.RadLabel RadLabel7 {
			get { return _RadLabel7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadLabel7 = value;
			}
		}
		private Telerik.WinControls.UI.RadButton _RadButtonCancel;

		internal Telerik.WinControls.UI.RadButton RadButtonCancel {
			get { return _RadButtonCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click;
				value_Click = RadButtonCancel_Click;
				if (_RadButtonCancel != null) {
					_RadButtonCancel.Click -= value_Click;
				}
				_RadButtonCancel = value;
				if (_RadButtonCancel != null) {
					_RadButtonCancel.Click += value_Click;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _RadButtonSave;

		internal Telerik.WinControls.UI.RadButton RadButtonSave {
			get { return _RadButtonSave; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click;
				value_Click = RadButtonSave_Click;
				if (_RadButtonSave != null) {
					_RadButtonSave.Click -= value_Click;
				}
				_RadButtonSave = value;
				if (_RadButtonSave != null) {
					_RadButtonSave.Click += value_Click;
				}
			}
		}
		private Telerik.WinControls.UI.RadCheckBox _RadCheckBoxPreviousSRLocationDataLoaded;

		internal Telerik.WinControls.UI.RadCheckBox RadCheckBoxPreviousSRLocationDataLoaded {
			get { return _RadCheckBoxPreviousSRLocationDataLoaded; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				Telerik.WinControls.UI.StateChangedEventHandler value_ToggleStateChanged;
				value_ToggleStateChanged = RadCheckBoxPreviousSRLocationDataLoaded_ToggleStateChanged;
				if (_RadCheckBoxPreviousSRLocationDataLoaded != null) {
					_RadCheckBoxPreviousSRLocationDataLoaded.ToggleStateChanged -= value_ToggleStateChanged;
				}
				_RadCheckBoxPreviousSRLocationDataLoaded = value;
				if (_RadCheckBoxPreviousSRLocationDataLoaded != null) {
					_RadCheckBoxPreviousSRLocationDataLoaded.ToggleStateChanged += value_ToggleStateChanged;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _RadButtonOK;

		internal Telerik.WinControls.UI.RadButton RadButtonOK {
			get { return _RadButtonOK; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click;
				value_Click = RadButtonOK_Click;
				if (_RadButtonOK != null) {
					_RadButtonOK.Click -= value_Click;
				}
				_RadButtonOK = value;
				if (_RadButtonOK != null) {
					_RadButtonOK.Click += value_Click;
				}
			}
		}
		private Telerik.WinControls.UI.RadDropDownButton _RadDropDownButton1;

		private Telerik.WinControls.UI.RadDropDownButton RadDropDownButton1 {
			get { return _RadDropDownButton1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_RadDropDownButton1 = value;
			}
		}
		private Telerik.WinControls.UI.RadMenuItem _RadMenuItemSRReLocation;

		internal Telerik.WinControls.UI.RadMenuItem RadMenuItemSRReLocation {
			get { return _RadMenuItemSRReLocation; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click;
				value_Click = RadMenuItemSRReLocation_Click;
				if (_RadMenuItemSRReLocation != null) {
					_RadMenuItemSRReLocation.Click -= value_Click;
				}
				_RadMenuItemSRReLocation = value;
				if (_RadMenuItemSRReLocation != null) {
					_RadMenuItemSRReLocation.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.HelpProvider _HelpProvider;

		internal System.Windows.Forms.HelpProvider HelpProvider {
			get { return _HelpProvider; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_HelpProvider = value;
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSrLocation));
			this.RadButtonLookupLatLong = new Telerik.WinControls.UI.RadButton();
			this.RadButtonTimeZone = new Telerik.WinControls.UI.RadButton();
			this.RadRadioButtonTimeZoneMinus = new Telerik.WinControls.UI.RadRadioButton();
			this.RadRadioButtonTimeZonePlus = new Telerik.WinControls.UI.RadRadioButton();
			this.RadLabel27 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel28 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel29 = new Telerik.WinControls.UI.RadLabel();
			this.RadSpinEditorTimeZoneSeconds = new Telerik.WinControls.UI.RadSpinEditor();
			this.RadSpinEditorTimeZoneMinutes = new Telerik.WinControls.UI.RadSpinEditor();
			this.RadSpinEditorTimeZoneHours = new Telerik.WinControls.UI.RadSpinEditor();
			this.TextBoxPlace = new Telerik.WinControls.UI.RadTextBoxControl();
			this.NumericUpDownLongitudeMinutes = new Telerik.WinControls.UI.RadSpinEditor();
			this.ComboBoxLongWE = new Telerik.WinControls.UI.RadDropDownList();
			this.NumericUpDownLongitudeDegrees = new Telerik.WinControls.UI.RadSpinEditor();
			this.RadLabel14 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel13 = new Telerik.WinControls.UI.RadLabel();
			this.NumericUpDownLatitudeMinutes = new Telerik.WinControls.UI.RadSpinEditor();
			this.ComboBoxLatNorthSouth = new Telerik.WinControls.UI.RadDropDownList();
			this.NumericUpDownLatitudeDegrees = new Telerik.WinControls.UI.RadSpinEditor();
			this.TextBoxCountry = new Telerik.WinControls.UI.RadTextBoxControl();
			this.RadLabel11 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel10 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel9 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel8 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel7 = new Telerik.WinControls.UI.RadLabel();
			this.RadButtonCancel = new Telerik.WinControls.UI.RadButton();
			this.RadButtonSave = new Telerik.WinControls.UI.RadButton();
			this.RadCheckBoxPreviousSRLocationDataLoaded = new Telerik.WinControls.UI.RadCheckBox();
			this.RadButtonOK = new Telerik.WinControls.UI.RadButton();
			this.RadDropDownButton1 = new Telerik.WinControls.UI.RadDropDownButton();
			this.RadMenuItemSRReLocation = new Telerik.WinControls.UI.RadMenuItem();
			this.HelpProvider = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)this.RadButtonLookupLatLong).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonTimeZone).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadRadioButtonTimeZoneMinus).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadRadioButtonTimeZonePlus).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel27).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel28).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel29).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadSpinEditorTimeZoneSeconds).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadSpinEditorTimeZoneMinutes).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadSpinEditorTimeZoneHours).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.TextBoxPlace).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLongitudeMinutes).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ComboBoxLongWE).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLongitudeDegrees).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel14).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel13).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLatitudeMinutes).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ComboBoxLatNorthSouth).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLatitudeDegrees).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.TextBoxCountry).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel11).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel10).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel9).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel8).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel7).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonSave).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadCheckBoxPreviousSRLocationDataLoaded).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonOK).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadDropDownButton1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			//
			//RadButtonLookupLatLong
			//
			this.RadButtonLookupLatLong.Location = new System.Drawing.Point(317, 20);
			this.RadButtonLookupLatLong.Name = "RadButtonLookupLatLong";
			this.RadButtonLookupLatLong.Size = new System.Drawing.Size(150, 24);
			this.RadButtonLookupLatLong.TabIndex = 302;
			this.RadButtonLookupLatLong.Text = "Lookup Lat && Long";
			//
			//RadButtonTimeZone
			//
			this.RadButtonTimeZone.Location = new System.Drawing.Point(345, 172);
			this.RadButtonTimeZone.Name = "RadButtonTimeZone";
			this.RadButtonTimeZone.Size = new System.Drawing.Size(150, 24);
			this.RadButtonTimeZone.TabIndex = 301;
			this.RadButtonTimeZone.Text = "Lookup Time Zone";
			this.RadButtonTimeZone.Visible = false;
			//
			//RadRadioButtonTimeZoneMinus
			//
			this.RadRadioButtonTimeZoneMinus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.RadRadioButtonTimeZoneMinus.Location = new System.Drawing.Point(420, 75);
			this.RadRadioButtonTimeZoneMinus.Name = "RadRadioButtonTimeZoneMinus";
			this.RadRadioButtonTimeZoneMinus.Size = new System.Drawing.Size(25, 18);
			this.RadRadioButtonTimeZoneMinus.TabIndex = 280;
			this.RadRadioButtonTimeZoneMinus.Text = "-";
			this.RadRadioButtonTimeZoneMinus.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			//
			//RadRadioButtonTimeZonePlus
			//
			this.RadRadioButtonTimeZonePlus.Location = new System.Drawing.Point(386, 75);
			this.RadRadioButtonTimeZonePlus.Name = "RadRadioButtonTimeZonePlus";
			this.RadRadioButtonTimeZonePlus.Size = new System.Drawing.Size(28, 18);
			this.RadRadioButtonTimeZonePlus.TabIndex = 279;
			this.RadRadioButtonTimeZonePlus.Text = "+";
			//
			//RadLabel27
			//
			this.RadLabel27.Location = new System.Drawing.Point(299, 74);
			this.RadLabel27.Name = "RadLabel27";
			this.RadLabel27.Size = new System.Drawing.Size(28, 18);
			this.RadLabel27.TabIndex = 297;
			this.RadLabel27.Text = "Secs";
			//
			//RadLabel28
			//
			this.RadLabel28.Location = new System.Drawing.Point(215, 74);
			this.RadLabel28.Name = "RadLabel28";
			this.RadLabel28.Size = new System.Drawing.Size(30, 18);
			this.RadLabel28.TabIndex = 296;
			this.RadLabel28.Text = "Mins";
			//
			//RadLabel29
			//
			this.RadLabel29.Location = new System.Drawing.Point(146, 74);
			this.RadLabel29.Name = "RadLabel29";
			this.RadLabel29.Size = new System.Drawing.Size(23, 18);
			this.RadLabel29.TabIndex = 295;
			this.RadLabel29.Text = "Hrs";
			//
			//RadSpinEditorTimeZoneSeconds
			//
			this.RadSpinEditorTimeZoneSeconds.Location = new System.Drawing.Point(254, 74);
			this.RadSpinEditorTimeZoneSeconds.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0
		});
			this.RadSpinEditorTimeZoneSeconds.Name = "RadSpinEditorTimeZoneSeconds";
			this.RadSpinEditorTimeZoneSeconds.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.RadSpinEditorTimeZoneSeconds.Size = new System.Drawing.Size(39, 20);
			this.RadSpinEditorTimeZoneSeconds.TabIndex = 278;
			this.RadSpinEditorTimeZoneSeconds.TabStop = false;
			//
			//RadSpinEditorTimeZoneMinutes
			//
			this.RadSpinEditorTimeZoneMinutes.Location = new System.Drawing.Point(175, 74);
			this.RadSpinEditorTimeZoneMinutes.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0
		});
			this.RadSpinEditorTimeZoneMinutes.Name = "RadSpinEditorTimeZoneMinutes";
			this.RadSpinEditorTimeZoneMinutes.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.RadSpinEditorTimeZoneMinutes.Size = new System.Drawing.Size(39, 20);
			this.RadSpinEditorTimeZoneMinutes.TabIndex = 277;
			this.RadSpinEditorTimeZoneMinutes.TabStop = false;
			//
			//RadSpinEditorTimeZoneHours
			//
			this.RadSpinEditorTimeZoneHours.Location = new System.Drawing.Point(106, 74);
			this.RadSpinEditorTimeZoneHours.Maximum = new decimal(new int[] {
			12,
			0,
			0,
			0
		});
			this.RadSpinEditorTimeZoneHours.Name = "RadSpinEditorTimeZoneHours";
			this.RadSpinEditorTimeZoneHours.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.RadSpinEditorTimeZoneHours.Size = new System.Drawing.Size(39, 20);
			this.RadSpinEditorTimeZoneHours.TabIndex = 276;
			this.RadSpinEditorTimeZoneHours.TabStop = false;
			//
			//TextBoxPlace
			//
			this.TextBoxPlace.Location = new System.Drawing.Point(106, 20);
			this.TextBoxPlace.Name = "TextBoxPlace";
			this.TextBoxPlace.Size = new System.Drawing.Size(187, 20);
			this.TextBoxPlace.TabIndex = 274;
			//
			//NumericUpDownLongitudeMinutes
			//
			this.NumericUpDownLongitudeMinutes.Location = new System.Drawing.Point(254, 124);
			this.NumericUpDownLongitudeMinutes.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0
		});
			this.NumericUpDownLongitudeMinutes.Name = "NumericUpDownLongitudeMinutes";
			this.NumericUpDownLongitudeMinutes.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.NumericUpDownLongitudeMinutes.Size = new System.Drawing.Size(39, 20);
			this.NumericUpDownLongitudeMinutes.TabIndex = 286;
			this.NumericUpDownLongitudeMinutes.TabStop = false;
			this.NumericUpDownLongitudeMinutes.Value = new decimal(new int[] {
			30,
			0,
			0,
			0
		});
			//
			//ComboBoxLongWE
			//
			this.ComboBoxLongWE.AutoCompleteDisplayMember = null;
			this.ComboBoxLongWE.AutoCompleteValueMember = null;
			this.ComboBoxLongWE.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			Telerik.WinControls.UI.RadListDataItem RadListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
			RadListDataItem1.Text = "West";
			Telerik.WinControls.UI.RadListDataItem RadListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
			RadListDataItem2.Text = "East";
			this.ComboBoxLongWE.Items.Add(RadListDataItem1);
			this.ComboBoxLongWE.Items.Add(RadListDataItem2);
			this.ComboBoxLongWE.Location = new System.Drawing.Point(159, 124);
			this.ComboBoxLongWE.Name = "ComboBoxLongWE";
			this.ComboBoxLongWE.Size = new System.Drawing.Size(85, 20);
			this.ComboBoxLongWE.TabIndex = 285;
			this.ComboBoxLongWE.Text = "West/East";
			//
			//NumericUpDownLongitudeDegrees
			//
			this.NumericUpDownLongitudeDegrees.Location = new System.Drawing.Point(106, 125);
			this.NumericUpDownLongitudeDegrees.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			0
		});
			this.NumericUpDownLongitudeDegrees.Name = "NumericUpDownLongitudeDegrees";
			this.NumericUpDownLongitudeDegrees.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.NumericUpDownLongitudeDegrees.Size = new System.Drawing.Size(43, 20);
			this.NumericUpDownLongitudeDegrees.TabIndex = 284;
			this.NumericUpDownLongitudeDegrees.TabStop = false;
			this.NumericUpDownLongitudeDegrees.Value = new decimal(new int[] {
			50,
			0,
			0,
			0
		});
			//
			//RadLabel14
			//
			this.RadLabel14.Location = new System.Drawing.Point(299, 125);
			this.RadLabel14.Name = "RadLabel14";
			this.RadLabel14.Size = new System.Drawing.Size(30, 18);
			this.RadLabel14.TabIndex = 293;
			this.RadLabel14.Text = "Mins";
			//
			//RadLabel13
			//
			this.RadLabel13.Location = new System.Drawing.Point(299, 99);
			this.RadLabel13.Name = "RadLabel13";
			this.RadLabel13.Size = new System.Drawing.Size(30, 18);
			this.RadLabel13.TabIndex = 292;
			this.RadLabel13.Text = "Mins";
			//
			//NumericUpDownLatitudeMinutes
			//
			this.NumericUpDownLatitudeMinutes.Location = new System.Drawing.Point(254, 99);
			this.NumericUpDownLatitudeMinutes.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0
		});
			this.NumericUpDownLatitudeMinutes.Name = "NumericUpDownLatitudeMinutes";
			this.NumericUpDownLatitudeMinutes.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.NumericUpDownLatitudeMinutes.Size = new System.Drawing.Size(39, 20);
			this.NumericUpDownLatitudeMinutes.TabIndex = 283;
			this.NumericUpDownLatitudeMinutes.TabStop = false;
			this.NumericUpDownLatitudeMinutes.Value = new decimal(new int[] {
			30,
			0,
			0,
			0
		});
			//
			//ComboBoxLatNorthSouth
			//
			this.ComboBoxLatNorthSouth.AutoCompleteDisplayMember = null;
			this.ComboBoxLatNorthSouth.AutoCompleteValueMember = null;
			this.ComboBoxLatNorthSouth.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			Telerik.WinControls.UI.RadListDataItem RadListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
			RadListDataItem3.Text = "North";
			Telerik.WinControls.UI.RadListDataItem RadListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
			RadListDataItem4.Text = "South";
			this.ComboBoxLatNorthSouth.Items.Add(RadListDataItem3);
			this.ComboBoxLatNorthSouth.Items.Add(RadListDataItem4);
			this.ComboBoxLatNorthSouth.Location = new System.Drawing.Point(159, 99);
			this.ComboBoxLatNorthSouth.Name = "ComboBoxLatNorthSouth";
			this.ComboBoxLatNorthSouth.Size = new System.Drawing.Size(85, 20);
			this.ComboBoxLatNorthSouth.TabIndex = 282;
			this.ComboBoxLatNorthSouth.Text = "North/South";
			//
			//NumericUpDownLatitudeDegrees
			//
			this.NumericUpDownLatitudeDegrees.Location = new System.Drawing.Point(106, 99);
			this.NumericUpDownLatitudeDegrees.Maximum = new decimal(new int[] {
			90,
			0,
			0,
			0
		});
			this.NumericUpDownLatitudeDegrees.Name = "NumericUpDownLatitudeDegrees";
			this.NumericUpDownLatitudeDegrees.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.NumericUpDownLatitudeDegrees.Size = new System.Drawing.Size(43, 20);
			this.NumericUpDownLatitudeDegrees.TabIndex = 281;
			this.NumericUpDownLatitudeDegrees.TabStop = false;
			this.NumericUpDownLatitudeDegrees.Value = new decimal(new int[] {
			50,
			0,
			0,
			0
		});
			//
			//TextBoxCountry
			//
			this.TextBoxCountry.Location = new System.Drawing.Point(106, 46);
			this.TextBoxCountry.Name = "TextBoxCountry";
			this.TextBoxCountry.Size = new System.Drawing.Size(187, 20);
			this.TextBoxCountry.TabIndex = 275;
			//
			//RadLabel11
			//
			this.RadLabel11.Location = new System.Drawing.Point(30, 125);
			this.RadLabel11.Name = "RadLabel11";
			this.RadLabel11.Size = new System.Drawing.Size(59, 18);
			this.RadLabel11.TabIndex = 291;
			this.RadLabel11.Text = "Longitude:";
			//
			//RadLabel10
			//
			this.RadLabel10.Location = new System.Drawing.Point(39, 99);
			this.RadLabel10.Name = "RadLabel10";
			this.RadLabel10.Size = new System.Drawing.Size(49, 18);
			this.RadLabel10.TabIndex = 290;
			this.RadLabel10.Text = "Latitude:";
			//
			//RadLabel9
			//
			this.RadLabel9.Location = new System.Drawing.Point(27, 74);
			this.RadLabel9.Name = "RadLabel9";
			this.RadLabel9.Size = new System.Drawing.Size(62, 18);
			this.RadLabel9.TabIndex = 289;
			this.RadLabel9.Text = "Time Zone:";
			//
			//RadLabel8
			//
			this.RadLabel8.Location = new System.Drawing.Point(41, 47);
			this.RadLabel8.Name = "RadLabel8";
			this.RadLabel8.Size = new System.Drawing.Size(48, 18);
			this.RadLabel8.TabIndex = 288;
			this.RadLabel8.Text = "Country:";
			//
			//RadLabel7
			//
			this.RadLabel7.Location = new System.Drawing.Point(54, 20);
			this.RadLabel7.Name = "RadLabel7";
			this.RadLabel7.Size = new System.Drawing.Size(35, 18);
			this.RadLabel7.TabIndex = 287;
			this.RadLabel7.Text = "Place:";
			//
			//RadButtonCancel
			//
			this.RadButtonCancel.AccessibleDescription = "Cancel";
			this.RadButtonCancel.AccessibleName = "Cancel";
			this.RadButtonCancel.Location = new System.Drawing.Point(252, 202);
			this.RadButtonCancel.Name = "RadButtonCancel";
			this.RadButtonCancel.Size = new System.Drawing.Size(75, 24);
			this.RadButtonCancel.TabIndex = 304;
			this.RadButtonCancel.Text = "&Cancel";
			//
			//RadButtonSave
			//
			this.RadButtonSave.AccessibleDescription = "Save";
			this.RadButtonSave.AccessibleName = "Save";
			this.RadButtonSave.Location = new System.Drawing.Point(335, 202);
			this.RadButtonSave.Name = "RadButtonSave";
			this.RadButtonSave.Size = new System.Drawing.Size(79, 24);
			this.RadButtonSave.TabIndex = 303;
			this.RadButtonSave.Text = "&Save";
			//
			//RadCheckBoxPreviousSRLocationDataLoaded
			//
			this.RadCheckBoxPreviousSRLocationDataLoaded.AccessibleDescription = "Previous SR Relocation Data Loaded";
			this.RadCheckBoxPreviousSRLocationDataLoaded.AccessibleName = "Previous SR Relocation Data Loaded";
			this.RadCheckBoxPreviousSRLocationDataLoaded.Location = new System.Drawing.Point(30, 162);
			this.RadCheckBoxPreviousSRLocationDataLoaded.Name = "RadCheckBoxPreviousSRLocationDataLoaded";
			this.RadCheckBoxPreviousSRLocationDataLoaded.Size = new System.Drawing.Size(188, 18);
			this.RadCheckBoxPreviousSRLocationDataLoaded.TabIndex = 305;
			this.RadCheckBoxPreviousSRLocationDataLoaded.Text = "Load Previous SR Relocation Data";
			//
			//RadButtonOK
			//
			this.RadButtonOK.AccessibleDescription = "OK";
			this.RadButtonOK.AccessibleName = "OK";
			this.RadButtonOK.Location = new System.Drawing.Point(420, 202);
			this.RadButtonOK.Name = "RadButtonOK";
			this.RadButtonOK.Size = new System.Drawing.Size(79, 24);
			this.RadButtonOK.TabIndex = 306;
			this.RadButtonOK.Text = "&OK";
			//
			//RadDropDownButton1
			//
			this.RadDropDownButton1.Image = My.Resources.Resources.question;
			this.RadDropDownButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.RadDropDownButton1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuItemSRReLocation });
			this.RadDropDownButton1.Location = new System.Drawing.Point(27, 196);
			this.RadDropDownButton1.Name = "RadDropDownButton1";
			this.RadDropDownButton1.Size = new System.Drawing.Size(77, 37);
			this.RadDropDownButton1.TabIndex = 307;
			this.RadDropDownButton1.TabStop = false;
			this.RadDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			//
			//RadMenuItemSRReLocation
			//
			this.RadMenuItemSRReLocation.AccessibleDescription = "This Window - SR Relocation";
			this.RadMenuItemSRReLocation.AccessibleName = "This Window - SR Relocation";
			this.RadMenuItemSRReLocation.Image = My.Resources.Resources.sun18;
			this.RadMenuItemSRReLocation.Name = "RadMenuItemSRReLocation";
			this.RadMenuItemSRReLocation.Text = "This Window - SR Relocation";
			//
			//frmSrLocation
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(507, 238);
			this.Controls.Add(this.RadDropDownButton1);
			this.Controls.Add(this.RadButtonOK);
			this.Controls.Add(this.RadCheckBoxPreviousSRLocationDataLoaded);
			this.Controls.Add(this.RadButtonCancel);
			this.Controls.Add(this.RadButtonSave);
			this.Controls.Add(this.RadButtonLookupLatLong);
			this.Controls.Add(this.RadButtonTimeZone);
			this.Controls.Add(this.RadRadioButtonTimeZoneMinus);
			this.Controls.Add(this.RadRadioButtonTimeZonePlus);
			this.Controls.Add(this.RadLabel27);
			this.Controls.Add(this.RadLabel28);
			this.Controls.Add(this.RadLabel29);
			this.Controls.Add(this.RadSpinEditorTimeZoneSeconds);
			this.Controls.Add(this.RadSpinEditorTimeZoneMinutes);
			this.Controls.Add(this.RadSpinEditorTimeZoneHours);
			this.Controls.Add(this.TextBoxPlace);
			this.Controls.Add(this.NumericUpDownLongitudeMinutes);
			this.Controls.Add(this.ComboBoxLongWE);
			this.Controls.Add(this.NumericUpDownLongitudeDegrees);
			this.Controls.Add(this.RadLabel14);
			this.Controls.Add(this.RadLabel13);
			this.Controls.Add(this.NumericUpDownLatitudeMinutes);
			this.Controls.Add(this.ComboBoxLatNorthSouth);
			this.Controls.Add(this.NumericUpDownLatitudeDegrees);
			this.Controls.Add(this.TextBoxCountry);
			this.Controls.Add(this.RadLabel11);
			this.Controls.Add(this.RadLabel10);
			this.Controls.Add(this.RadLabel9);
			this.Controls.Add(this.RadLabel8);
			this.Controls.Add(this.RadLabel7);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmSrLocation";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Solar Return Location";
			((System.ComponentModel.ISupportInitialize)this.RadButtonLookupLatLong).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonTimeZone).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadRadioButtonTimeZoneMinus).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadRadioButtonTimeZonePlus).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel27).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel28).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel29).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadSpinEditorTimeZoneSeconds).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadSpinEditorTimeZoneMinutes).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadSpinEditorTimeZoneHours).EndInit();
			((System.ComponentModel.ISupportInitialize)this.TextBoxPlace).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLongitudeMinutes).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ComboBoxLongWE).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLongitudeDegrees).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel14).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel13).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLatitudeMinutes).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ComboBoxLatNorthSouth).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDownLatitudeDegrees).EndInit();
			((System.ComponentModel.ISupportInitialize)this.TextBoxCountry).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel11).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel10).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel9).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonSave).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadCheckBoxPreviousSRLocationDataLoaded).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonOK).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadDropDownButton1).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
