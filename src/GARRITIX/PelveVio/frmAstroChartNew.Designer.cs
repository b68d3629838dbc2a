using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace GARRITIX.PelveVio
{
	[DesignerGenerated()]
	public partial class frmAstroChartNew : Telerik.WinControls.UI.RadForm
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

		internal Telerik.WinControls.UI.RadTextBoxControl TextBoxChartName;
		internal Telerik.WinControls.UI.RadDropDownList ComboBoxChartType;
		internal Telerik.WinControls.UI.RadDateTimePicker RadDateTimePickerChartDate;
		internal Telerik.WinControls.UI.RadSpinEditor RadSpinEditorHours;
		internal Telerik.WinControls.UI.RadSpinEditor RadSpinEditorMinutes;
		internal Telerik.WinControls.UI.RadGroupBox RadGroupBoxAmPm;
		internal Telerik.WinControls.UI.RadRadioButton RadRadioButtonAM;
		internal Telerik.WinControls.UI.RadRadioButton RadRadioButtonPM;
		internal Telerik.WinControls.UI.RadTextBoxControl TextBoxPlace;
		internal Telerik.WinControls.UI.RadTextBoxControl TextBoxCountry;
		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLatitudeDegrees;
		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLatitudeMinutes;
		internal Telerik.WinControls.UI.RadDropDownList ComboBoxLatNorthSouth;
		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLongitudeDegrees;
		internal Telerik.WinControls.UI.RadSpinEditor NumericUpDownLongitudeMinutes;
		internal Telerik.WinControls.UI.RadDropDownList ComboBoxLongWE;
		internal Telerik.WinControls.UI.RadGroupBox RadGroupBoxTimeZone;
		internal Telerik.WinControls.UI.RadRadioButton RadRadioButtonTimeZonePlus;
		internal Telerik.WinControls.UI.RadRadioButton RadRadioButtonTimeZoneMinus;
		internal Telerik.WinControls.UI.RadSpinEditor RadSpinEditorTimeZoneHours;
		internal Telerik.WinControls.UI.RadSpinEditor RadSpinEditorTimeZoneMinutes;
		internal Telerik.WinControls.UI.RadLabel RadLabelTimeZoneName;
		internal Telerik.WinControls.UI.RadDropDownList ComboBoxHouseSystem;
		internal Telerik.WinControls.UI.RadDropDownList ComboBoxCoordSystem;
		internal Telerik.WinControls.UI.RadDropDownList ComboBoxZodiac;
		internal Telerik.WinControls.UI.RadTextBoxControl TextBoxComments;
		internal Telerik.WinControls.UI.RadCheckBox RadCheckBoxRetain;
		internal Telerik.WinControls.UI.RadCheckBox RadCheckBoxAutoLoad;
		internal Telerik.WinControls.UI.RadLabel RadLabel1;
		internal Telerik.WinControls.UI.RadLabel RadLabel2;
		internal Telerik.WinControls.UI.RadLabel RadLabel3;
		internal Telerik.WinControls.UI.RadLabel RadLabel4;
		internal Telerik.WinControls.UI.RadLabel RadLabel5;
		internal Telerik.WinControls.UI.RadLabel RadLabel6;
		internal Telerik.WinControls.UI.RadLabel RadLabel7;
		internal Telerik.WinControls.UI.RadLabel RadLabel8;
		internal Telerik.WinControls.UI.RadLabel RadLabel9;
		internal Telerik.WinControls.UI.RadLabel RadLabel10;
		internal Telerik.WinControls.UI.RadLabel RadLabel11;
		internal Telerik.WinControls.UI.RadLabel RadLabel12;
		internal Telerik.WinControls.UI.RadLabel RadLabel13;
		private Telerik.WinControls.UI.RadButton _RadButtonLookupLatLong;

		internal Telerik.WinControls.UI.RadButton RadButtonLookupLatLong {
			get { return _RadButtonLookupLatLong; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = RadButtonLookupLatLong_Click;
				if (_RadButtonLookupLatLong != null) {
					_RadButtonLookupLatLong.Click -= value_Click;
				}
				_RadButtonLookupLatLong = value;
				if (_RadButtonLookupLatLong != null) {
					_RadButtonLookupLatLong.Click += value_Click;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _RadButtonSave;

		internal Telerik.WinControls.UI.RadButton RadButtonSave {
			get { return _RadButtonSave; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = RadButtonSave_Click;
				if (_RadButtonSave != null) {
					_RadButtonSave.Click -= value_Click;
				}
				_RadButtonSave = value;
				if (_RadButtonSave != null) {
					_RadButtonSave.Click += value_Click;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _RadButtonCancel;

		internal Telerik.WinControls.UI.RadButton RadButtonCancel {
			get { return _RadButtonCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = RadButtonCancel_Click;
				if (_RadButtonCancel != null) {
					_RadButtonCancel.Click -= value_Click;
				}
				_RadButtonCancel = value;
				if (_RadButtonCancel != null) {
					_RadButtonCancel.Click += value_Click;
				}
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.TextBoxChartName = new Telerik.WinControls.UI.RadTextBoxControl();
			this.ComboBoxChartType = new Telerik.WinControls.UI.RadDropDownList();
			this.RadDateTimePickerChartDate = new Telerik.WinControls.UI.RadDateTimePicker();
			this.RadSpinEditorHours = new Telerik.WinControls.UI.RadSpinEditor();
			this.RadSpinEditorMinutes = new Telerik.WinControls.UI.RadSpinEditor();
			this.RadGroupBoxAmPm = new Telerik.WinControls.UI.RadGroupBox();
			this.RadRadioButtonAM = new Telerik.WinControls.UI.RadRadioButton();
			this.RadRadioButtonPM = new Telerik.WinControls.UI.RadRadioButton();
			this.TextBoxPlace = new Telerik.WinControls.UI.RadTextBoxControl();
			this.TextBoxCountry = new Telerik.WinControls.UI.RadTextBoxControl();
			this.RadButtonLookupLatLong = new Telerik.WinControls.UI.RadButton();
			this.NumericUpDownLatitudeDegrees = new Telerik.WinControls.UI.RadSpinEditor();
			this.NumericUpDownLatitudeMinutes = new Telerik.WinControls.UI.RadSpinEditor();
			this.ComboBoxLatNorthSouth = new Telerik.WinControls.UI.RadDropDownList();
			this.NumericUpDownLongitudeDegrees = new Telerik.WinControls.UI.RadSpinEditor();
			this.NumericUpDownLongitudeMinutes = new Telerik.WinControls.UI.RadSpinEditor();
			this.ComboBoxLongWE = new Telerik.WinControls.UI.RadDropDownList();
			this.RadGroupBoxTimeZone = new Telerik.WinControls.UI.RadGroupBox();
			this.RadRadioButtonTimeZonePlus = new Telerik.WinControls.UI.RadRadioButton();
			this.RadRadioButtonTimeZoneMinus = new Telerik.WinControls.UI.RadRadioButton();
			this.RadSpinEditorTimeZoneHours = new Telerik.WinControls.UI.RadSpinEditor();
			this.RadSpinEditorTimeZoneMinutes = new Telerik.WinControls.UI.RadSpinEditor();
			this.RadLabelTimeZoneName = new Telerik.WinControls.UI.RadLabel();
			this.ComboBoxHouseSystem = new Telerik.WinControls.UI.RadDropDownList();
			this.ComboBoxCoordSystem = new Telerik.WinControls.UI.RadDropDownList();
			this.ComboBoxZodiac = new Telerik.WinControls.UI.RadDropDownList();
			this.TextBoxComments = new Telerik.WinControls.UI.RadTextBoxControl();
			this.RadCheckBoxRetain = new Telerik.WinControls.UI.RadCheckBox();
			this.RadCheckBoxAutoLoad = new Telerik.WinControls.UI.RadCheckBox();
			this.RadButtonSave = new Telerik.WinControls.UI.RadButton();
			this.RadButtonCancel = new Telerik.WinControls.UI.RadButton();
			this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel6 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel7 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel8 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel9 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel10 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel11 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel12 = new Telerik.WinControls.UI.RadLabel();
			this.RadLabel13 = new Telerik.WinControls.UI.RadLabel();
			this.RadGroupBoxAmPm.SuspendLayout();
			this.RadGroupBoxTimeZone.SuspendLayout();
			this.SuspendLayout();
			//
			//RadLabel1
			//
			this.RadLabel1.Location = new System.Drawing.Point(12, 14);
			this.RadLabel1.Name = "RadLabel1";
			this.RadLabel1.Size = new System.Drawing.Size(80, 18);
			this.RadLabel1.Text = "Name:";
			//
			//TextBoxChartName
			//
			this.TextBoxChartName.Location = new System.Drawing.Point(110, 12);
			this.TextBoxChartName.Name = "TextBoxChartName";
			this.TextBoxChartName.Size = new System.Drawing.Size(250, 20);
			this.TextBoxChartName.TabIndex = 0;
			//
			//RadLabel2
			//
			this.RadLabel2.Location = new System.Drawing.Point(370, 14);
			this.RadLabel2.Name = "RadLabel2";
			this.RadLabel2.Size = new System.Drawing.Size(36, 18);
			this.RadLabel2.Text = "Type:";
			//
			//ComboBoxChartType
			//
			this.ComboBoxChartType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ComboBoxChartType.Location = new System.Drawing.Point(410, 12);
			this.ComboBoxChartType.Name = "ComboBoxChartType";
			this.ComboBoxChartType.Size = new System.Drawing.Size(105, 20);
			this.ComboBoxChartType.TabIndex = 1;
			//
			//RadLabel3
			//
			this.RadLabel3.Location = new System.Drawing.Point(12, 46);
			this.RadLabel3.Name = "RadLabel3";
			this.RadLabel3.Size = new System.Drawing.Size(80, 18);
			this.RadLabel3.Text = "Date:";
			//
			//RadDateTimePickerChartDate
			//
			this.RadDateTimePickerChartDate.CustomFormat = "dd MMM yyyy";
			this.RadDateTimePickerChartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.RadDateTimePickerChartDate.Location = new System.Drawing.Point(110, 44);
			this.RadDateTimePickerChartDate.Name = "RadDateTimePickerChartDate";
			this.RadDateTimePickerChartDate.Size = new System.Drawing.Size(130, 20);
			this.RadDateTimePickerChartDate.TabIndex = 2;
			//
			//RadLabel4
			//
			this.RadLabel4.Location = new System.Drawing.Point(250, 46);
			this.RadLabel4.Name = "RadLabel4";
			this.RadLabel4.Size = new System.Drawing.Size(36, 18);
			this.RadLabel4.Text = "Time:";
			//
			//RadSpinEditorHours
			//
			this.RadSpinEditorHours.Location = new System.Drawing.Point(290, 44);
			this.RadSpinEditorHours.Maximum = new decimal(12);
			this.RadSpinEditorHours.Name = "RadSpinEditorHours";
			this.RadSpinEditorHours.Size = new System.Drawing.Size(45, 20);
			this.RadSpinEditorHours.TabIndex = 3;
			//
			//RadSpinEditorMinutes
			//
			this.RadSpinEditorMinutes.Location = new System.Drawing.Point(340, 44);
			this.RadSpinEditorMinutes.Maximum = new decimal(59);
			this.RadSpinEditorMinutes.Name = "RadSpinEditorMinutes";
			this.RadSpinEditorMinutes.Size = new System.Drawing.Size(45, 20);
			this.RadSpinEditorMinutes.TabIndex = 4;
			//
			//RadGroupBoxAmPm
			//
			this.RadGroupBoxAmPm.Controls.Add(this.RadRadioButtonAM);
			this.RadGroupBoxAmPm.Controls.Add(this.RadRadioButtonPM);
			this.RadGroupBoxAmPm.HeaderText = "";
			this.RadGroupBoxAmPm.Location = new System.Drawing.Point(395, 36);
			this.RadGroupBoxAmPm.Name = "RadGroupBoxAmPm";
			this.RadGroupBoxAmPm.Size = new System.Drawing.Size(120, 34);
			this.RadGroupBoxAmPm.TabIndex = 5;
			//
			//RadRadioButtonAM
			//
			this.RadRadioButtonAM.IsChecked = true;
			this.RadRadioButtonAM.Location = new System.Drawing.Point(8, 9);
			this.RadRadioButtonAM.Name = "RadRadioButtonAM";
			this.RadRadioButtonAM.Size = new System.Drawing.Size(45, 18);
			this.RadRadioButtonAM.Text = "AM";
			//
			//RadRadioButtonPM
			//
			this.RadRadioButtonPM.Location = new System.Drawing.Point(62, 9);
			this.RadRadioButtonPM.Name = "RadRadioButtonPM";
			this.RadRadioButtonPM.Size = new System.Drawing.Size(45, 18);
			this.RadRadioButtonPM.Text = "PM";
			//
			//RadLabel5
			//
			this.RadLabel5.Location = new System.Drawing.Point(12, 80);
			this.RadLabel5.Name = "RadLabel5";
			this.RadLabel5.Size = new System.Drawing.Size(80, 18);
			this.RadLabel5.Text = "Place:";
			//
			//TextBoxPlace
			//
			this.TextBoxPlace.Location = new System.Drawing.Point(110, 78);
			this.TextBoxPlace.Name = "TextBoxPlace";
			this.TextBoxPlace.Size = new System.Drawing.Size(150, 20);
			this.TextBoxPlace.TabIndex = 6;
			//
			//RadLabel6
			//
			this.RadLabel6.Location = new System.Drawing.Point(270, 80);
			this.RadLabel6.Name = "RadLabel6";
			this.RadLabel6.Size = new System.Drawing.Size(55, 18);
			this.RadLabel6.Text = "Country:";
			//
			//TextBoxCountry
			//
			this.TextBoxCountry.Location = new System.Drawing.Point(330, 78);
			this.TextBoxCountry.Name = "TextBoxCountry";
			this.TextBoxCountry.Size = new System.Drawing.Size(185, 20);
			this.TextBoxCountry.TabIndex = 7;
			//
			//RadButtonLookupLatLong
			//
			this.RadButtonLookupLatLong.Location = new System.Drawing.Point(110, 106);
			this.RadButtonLookupLatLong.Name = "RadButtonLookupLatLong";
			this.RadButtonLookupLatLong.Size = new System.Drawing.Size(150, 24);
			this.RadButtonLookupLatLong.TabIndex = 8;
			this.RadButtonLookupLatLong.Text = "Lookup Lat && Long";
			//
			//RadLabel7
			//
			this.RadLabel7.Location = new System.Drawing.Point(12, 142);
			this.RadLabel7.Name = "RadLabel7";
			this.RadLabel7.Size = new System.Drawing.Size(80, 18);
			this.RadLabel7.Text = "Latitude:";
			//
			//NumericUpDownLatitudeDegrees
			//
			this.NumericUpDownLatitudeDegrees.Location = new System.Drawing.Point(110, 140);
			this.NumericUpDownLatitudeDegrees.Maximum = new decimal(90);
			this.NumericUpDownLatitudeDegrees.Name = "NumericUpDownLatitudeDegrees";
			this.NumericUpDownLatitudeDegrees.Size = new System.Drawing.Size(50, 20);
			this.NumericUpDownLatitudeDegrees.TabIndex = 9;
			//
			//NumericUpDownLatitudeMinutes
			//
			this.NumericUpDownLatitudeMinutes.Location = new System.Drawing.Point(165, 140);
			this.NumericUpDownLatitudeMinutes.Maximum = new decimal(59);
			this.NumericUpDownLatitudeMinutes.Name = "NumericUpDownLatitudeMinutes";
			this.NumericUpDownLatitudeMinutes.Size = new System.Drawing.Size(45, 20);
			this.NumericUpDownLatitudeMinutes.TabIndex = 10;
			//
			//ComboBoxLatNorthSouth
			//
			this.ComboBoxLatNorthSouth.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ComboBoxLatNorthSouth.Location = new System.Drawing.Point(215, 140);
			this.ComboBoxLatNorthSouth.Name = "ComboBoxLatNorthSouth";
			this.ComboBoxLatNorthSouth.Size = new System.Drawing.Size(85, 20);
			this.ComboBoxLatNorthSouth.TabIndex = 11;
			//
			//RadLabel8
			//
			this.RadLabel8.Location = new System.Drawing.Point(12, 170);
			this.RadLabel8.Name = "RadLabel8";
			this.RadLabel8.Size = new System.Drawing.Size(80, 18);
			this.RadLabel8.Text = "Longitude:";
			//
			//NumericUpDownLongitudeDegrees
			//
			this.NumericUpDownLongitudeDegrees.Location = new System.Drawing.Point(110, 168);
			this.NumericUpDownLongitudeDegrees.Maximum = new decimal(180);
			this.NumericUpDownLongitudeDegrees.Name = "NumericUpDownLongitudeDegrees";
			this.NumericUpDownLongitudeDegrees.Size = new System.Drawing.Size(50, 20);
			this.NumericUpDownLongitudeDegrees.TabIndex = 12;
			//
			//NumericUpDownLongitudeMinutes
			//
			this.NumericUpDownLongitudeMinutes.Location = new System.Drawing.Point(165, 168);
			this.NumericUpDownLongitudeMinutes.Maximum = new decimal(59);
			this.NumericUpDownLongitudeMinutes.Name = "NumericUpDownLongitudeMinutes";
			this.NumericUpDownLongitudeMinutes.Size = new System.Drawing.Size(45, 20);
			this.NumericUpDownLongitudeMinutes.TabIndex = 13;
			//
			//ComboBoxLongWE
			//
			this.ComboBoxLongWE.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ComboBoxLongWE.Location = new System.Drawing.Point(215, 168);
			this.ComboBoxLongWE.Name = "ComboBoxLongWE";
			this.ComboBoxLongWE.Size = new System.Drawing.Size(85, 20);
			this.ComboBoxLongWE.TabIndex = 14;
			//
			//RadLabel9
			//
			this.RadLabel9.Location = new System.Drawing.Point(12, 206);
			this.RadLabel9.Name = "RadLabel9";
			this.RadLabel9.Size = new System.Drawing.Size(80, 18);
			this.RadLabel9.Text = "Time zone:";
			//
			//RadGroupBoxTimeZone
			//
			this.RadGroupBoxTimeZone.Controls.Add(this.RadRadioButtonTimeZonePlus);
			this.RadGroupBoxTimeZone.Controls.Add(this.RadRadioButtonTimeZoneMinus);
			this.RadGroupBoxTimeZone.HeaderText = "";
			this.RadGroupBoxTimeZone.Location = new System.Drawing.Point(110, 196);
			this.RadGroupBoxTimeZone.Name = "RadGroupBoxTimeZone";
			this.RadGroupBoxTimeZone.Size = new System.Drawing.Size(80, 34);
			this.RadGroupBoxTimeZone.TabIndex = 15;
			//
			//RadRadioButtonTimeZonePlus
			//
			this.RadRadioButtonTimeZonePlus.IsChecked = true;
			this.RadRadioButtonTimeZonePlus.Location = new System.Drawing.Point(8, 9);
			this.RadRadioButtonTimeZonePlus.Name = "RadRadioButtonTimeZonePlus";
			this.RadRadioButtonTimeZonePlus.Size = new System.Drawing.Size(30, 18);
			this.RadRadioButtonTimeZonePlus.Text = "+";
			//
			//RadRadioButtonTimeZoneMinus
			//
			this.RadRadioButtonTimeZoneMinus.Location = new System.Drawing.Point(42, 9);
			this.RadRadioButtonTimeZoneMinus.Name = "RadRadioButtonTimeZoneMinus";
			this.RadRadioButtonTimeZoneMinus.Size = new System.Drawing.Size(30, 18);
			this.RadRadioButtonTimeZoneMinus.Text = "-";
			//
			//RadSpinEditorTimeZoneHours
			//
			this.RadSpinEditorTimeZoneHours.Location = new System.Drawing.Point(200, 204);
			this.RadSpinEditorTimeZoneHours.Maximum = new decimal(14);
			this.RadSpinEditorTimeZoneHours.Name = "RadSpinEditorTimeZoneHours";
			this.RadSpinEditorTimeZoneHours.Size = new System.Drawing.Size(45, 20);
			this.RadSpinEditorTimeZoneHours.TabIndex = 16;
			//
			//RadSpinEditorTimeZoneMinutes
			//
			this.RadSpinEditorTimeZoneMinutes.Location = new System.Drawing.Point(250, 204);
			this.RadSpinEditorTimeZoneMinutes.Maximum = new decimal(59);
			this.RadSpinEditorTimeZoneMinutes.Name = "RadSpinEditorTimeZoneMinutes";
			this.RadSpinEditorTimeZoneMinutes.Size = new System.Drawing.Size(45, 20);
			this.RadSpinEditorTimeZoneMinutes.TabIndex = 17;
			//
			//RadLabelTimeZoneName
			//
			this.RadLabelTimeZoneName.Location = new System.Drawing.Point(305, 206);
			this.RadLabelTimeZoneName.Name = "RadLabelTimeZoneName";
			this.RadLabelTimeZoneName.Size = new System.Drawing.Size(210, 18);
			this.RadLabelTimeZoneName.Text = "";
			//
			//RadLabel10
			//
			this.RadLabel10.Location = new System.Drawing.Point(12, 244);
			this.RadLabel10.Name = "RadLabel10";
			this.RadLabel10.Size = new System.Drawing.Size(90, 18);
			this.RadLabel10.Text = "House system:";
			//
			//ComboBoxHouseSystem
			//
			this.ComboBoxHouseSystem.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ComboBoxHouseSystem.Location = new System.Drawing.Point(110, 242);
			this.ComboBoxHouseSystem.Name = "ComboBoxHouseSystem";
			this.ComboBoxHouseSystem.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxHouseSystem.TabIndex = 18;
			//
			//RadLabel11
			//
			this.RadLabel11.Location = new System.Drawing.Point(270, 244);
			this.RadLabel11.Name = "RadLabel11";
			this.RadLabel11.Size = new System.Drawing.Size(75, 18);
			this.RadLabel11.Text = "Coordinates:";
			//
			//ComboBoxCoordSystem
			//
			this.ComboBoxCoordSystem.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ComboBoxCoordSystem.Location = new System.Drawing.Point(350, 242);
			this.ComboBoxCoordSystem.Name = "ComboBoxCoordSystem";
			this.ComboBoxCoordSystem.Size = new System.Drawing.Size(165, 20);
			this.ComboBoxCoordSystem.TabIndex = 19;
			//
			//RadLabel12
			//
			this.RadLabel12.Location = new System.Drawing.Point(12, 274);
			this.RadLabel12.Name = "RadLabel12";
			this.RadLabel12.Size = new System.Drawing.Size(80, 18);
			this.RadLabel12.Text = "Zodiac:";
			//
			//ComboBoxZodiac
			//
			this.ComboBoxZodiac.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ComboBoxZodiac.Location = new System.Drawing.Point(110, 272);
			this.ComboBoxZodiac.Name = "ComboBoxZodiac";
			this.ComboBoxZodiac.Size = new System.Drawing.Size(150, 20);
			this.ComboBoxZodiac.TabIndex = 20;
			//
			//RadLabel13
			//
			this.RadLabel13.Location = new System.Drawing.Point(12, 304);
			this.RadLabel13.Name = "RadLabel13";
			this.RadLabel13.Size = new System.Drawing.Size(80, 18);
			this.RadLabel13.Text = "Comments:";
			//
			//TextBoxComments
			//
			this.TextBoxComments.Location = new System.Drawing.Point(110, 302);
			this.TextBoxComments.Multiline = true;
			this.TextBoxComments.Name = "TextBoxComments";
			this.TextBoxComments.Size = new System.Drawing.Size(405, 60);
			this.TextBoxComments.TabIndex = 21;
			//
			//RadCheckBoxRetain
			//
			this.RadCheckBoxRetain.Location = new System.Drawing.Point(110, 372);
			this.RadCheckBoxRetain.Name = "RadCheckBoxRetain";
			this.RadCheckBoxRetain.Size = new System.Drawing.Size(100, 18);
			this.RadCheckBoxRetain.TabIndex = 22;
			this.RadCheckBoxRetain.Text = "Retain in list";
			//
			//RadCheckBoxAutoLoad
			//
			this.RadCheckBoxAutoLoad.Location = new System.Drawing.Point(220, 372);
			this.RadCheckBoxAutoLoad.Name = "RadCheckBoxAutoLoad";
			this.RadCheckBoxAutoLoad.Size = new System.Drawing.Size(100, 18);
			this.RadCheckBoxAutoLoad.TabIndex = 23;
			this.RadCheckBoxAutoLoad.Text = "Auto Load";
			//
			//RadButtonSave
			//
			this.RadButtonSave.Location = new System.Drawing.Point(300, 402);
			this.RadButtonSave.Name = "RadButtonSave";
			this.RadButtonSave.Size = new System.Drawing.Size(100, 24);
			this.RadButtonSave.TabIndex = 24;
			this.RadButtonSave.Text = "&Save";
			//
			//RadButtonCancel
			//
			this.RadButtonCancel.Location = new System.Drawing.Point(415, 402);
			this.RadButtonCancel.Name = "RadButtonCancel";
			this.RadButtonCancel.Size = new System.Drawing.Size(100, 24);
			this.RadButtonCancel.TabIndex = 25;
			this.RadButtonCancel.Text = "&Cancel";
			//
			//frmAstroChartNew
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(530, 438);
			this.Controls.Add(this.RadLabel1);
			this.Controls.Add(this.TextBoxChartName);
			this.Controls.Add(this.RadLabel2);
			this.Controls.Add(this.ComboBoxChartType);
			this.Controls.Add(this.RadLabel3);
			this.Controls.Add(this.RadDateTimePickerChartDate);
			this.Controls.Add(this.RadLabel4);
			this.Controls.Add(this.RadSpinEditorHours);
			this.Controls.Add(this.RadSpinEditorMinutes);
			this.Controls.Add(this.RadGroupBoxAmPm);
			this.Controls.Add(this.RadLabel5);
			this.Controls.Add(this.TextBoxPlace);
			this.Controls.Add(this.RadLabel6);
			this.Controls.Add(this.TextBoxCountry);
			this.Controls.Add(this.RadButtonLookupLatLong);
			this.Controls.Add(this.RadLabel7);
			this.Controls.Add(this.NumericUpDownLatitudeDegrees);
			this.Controls.Add(this.NumericUpDownLatitudeMinutes);
			this.Controls.Add(this.ComboBoxLatNorthSouth);
			this.Controls.Add(this.RadLabel8);
			this.Controls.Add(this.NumericUpDownLongitudeDegrees);
			this.Controls.Add(this.NumericUpDownLongitudeMinutes);
			this.Controls.Add(this.ComboBoxLongWE);
			this.Controls.Add(this.RadLabel9);
			this.Controls.Add(this.RadGroupBoxTimeZone);
			this.Controls.Add(this.RadSpinEditorTimeZoneHours);
			this.Controls.Add(this.RadSpinEditorTimeZoneMinutes);
			this.Controls.Add(this.RadLabelTimeZoneName);
			this.Controls.Add(this.RadLabel10);
			this.Controls.Add(this.ComboBoxHouseSystem);
			this.Controls.Add(this.RadLabel11);
			this.Controls.Add(this.ComboBoxCoordSystem);
			this.Controls.Add(this.RadLabel12);
			this.Controls.Add(this.ComboBoxZodiac);
			this.Controls.Add(this.RadLabel13);
			this.Controls.Add(this.TextBoxComments);
			this.Controls.Add(this.RadCheckBoxRetain);
			this.Controls.Add(this.RadCheckBoxAutoLoad);
			this.Controls.Add(this.RadButtonSave);
			this.Controls.Add(this.RadButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmAstroChartNew";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Chart - Data Entry";
			this.RadGroupBoxAmPm.ResumeLayout(false);
			this.RadGroupBoxTimeZone.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
