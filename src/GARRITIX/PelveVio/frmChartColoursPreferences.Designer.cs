using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace GARRITIX.PelveVio
{
	[DesignerGenerated()]
	public partial class frmChartColoursPreferences : Telerik.WinControls.UI.RadForm
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private System.ComponentModel.IContainer components;

		[AccessedThroughProperty("RadButtonBackgroundColour1")]
		private Telerik.WinControls.UI.RadButton _RadButtonBackgroundColour1;
		[AccessedThroughProperty("RadLabel1")]
		private Telerik.WinControls.UI.RadLabel _RadLabel1;
		[AccessedThroughProperty("RadButtonBackgroundColour2")]
		private Telerik.WinControls.UI.RadButton _RadButtonBackgroundColour2;
		[AccessedThroughProperty("RadButtonClose")]
		private Telerik.WinControls.UI.RadButton _RadButtonClose;
		[AccessedThroughProperty("RadColorDialog")]
		private Telerik.WinControls.RadColorDialog _RadColorDialog;
		[AccessedThroughProperty("RadCheckBoxGradientColour")]
		private Telerik.WinControls.UI.RadCheckBox _RadCheckBoxGradientColour;
		[AccessedThroughProperty("RadPanelCurrentFirstColourBG")]
		private Telerik.WinControls.UI.RadPanel _RadPanelCurrentFirstColourBG;
		[AccessedThroughProperty("RadGroupBox1")]
		private Telerik.WinControls.UI.RadGroupBox _RadGroupBox1;
		[AccessedThroughProperty("RadPanelCurrentSecondColourBG")]
		private Telerik.WinControls.UI.RadPanel _RadPanelCurrentSecondColourBG;
		[AccessedThroughProperty("RadLabel2")]
		private Telerik.WinControls.UI.RadLabel _RadLabel2;
		[AccessedThroughProperty("RadLabel9")]
		private Telerik.WinControls.UI.RadLabel _RadLabel9;
		[AccessedThroughProperty("RadLabel7")]
		private Telerik.WinControls.UI.RadLabel _RadLabel7;
		[AccessedThroughProperty("RadCheckBox1")]
		private Telerik.WinControls.UI.RadCheckBox _RadCheckBox1;
		[AccessedThroughProperty("RadPanel12")]
		private Telerik.WinControls.UI.RadPanel _RadPanel12;
		[AccessedThroughProperty("RadPanel3")]
		private Telerik.WinControls.UI.RadPanel _RadPanel3;
		[AccessedThroughProperty("RadLabel8")]
		private Telerik.WinControls.UI.RadLabel _RadLabel8;
		[AccessedThroughProperty("RadPanel11")]
		private Telerik.WinControls.UI.RadPanel _RadPanel11;
		[AccessedThroughProperty("RadButton3")]
		private Telerik.WinControls.UI.RadButton _RadButton3;
		[AccessedThroughProperty("RadPanel4")]
		private Telerik.WinControls.UI.RadPanel _RadPanel4;
		[AccessedThroughProperty("RadButton5")]
		private Telerik.WinControls.UI.RadButton _RadButton5;
		[AccessedThroughProperty("RadButton4")]
		private Telerik.WinControls.UI.RadButton _RadButton4;
		[AccessedThroughProperty("RadPanel9")]
		private Telerik.WinControls.UI.RadPanel _RadPanel9;
		[AccessedThroughProperty("RadPanel10")]
		private Telerik.WinControls.UI.RadPanel _RadPanel10;
		[AccessedThroughProperty("RadPanelCurrentMarginColourBG")]
		private Telerik.WinControls.UI.RadPanel _RadPanelCurrentMarginColourBG;
		[AccessedThroughProperty("RadLabel6")]
		private Telerik.WinControls.UI.RadLabel _RadLabel6;
		[AccessedThroughProperty("RadButtonFinancialChartMarginColour")]
		private Telerik.WinControls.UI.RadButton _RadButtonFinancialChartMarginColour;
		[AccessedThroughProperty("RadLabel10")]
		private Telerik.WinControls.UI.RadLabel _RadLabel10;
		[AccessedThroughProperty("RadPanelCurrentMarginTextColour")]
		private Telerik.WinControls.UI.RadPanel _RadPanelCurrentMarginTextColour;
		[AccessedThroughProperty("RadButtonMarginTextColour")]
		private Telerik.WinControls.UI.RadButton _RadButtonMarginTextColour;
		[AccessedThroughProperty("HelpProvider")]
		private System.Windows.Forms.HelpProvider _HelpProvider;
		[AccessedThroughProperty("RadGroupBoxDataTypeColours")]
		private Telerik.WinControls.UI.RadGroupBox _RadGroupBoxDataTypeColours;
		[AccessedThroughProperty("RadPanelHighColour")]
		private Telerik.WinControls.UI.RadPanel _RadPanelHighColour;
		[AccessedThroughProperty("RadButtonHighColour")]
		private Telerik.WinControls.UI.RadButton _RadButtonHighColour;
		[AccessedThroughProperty("RadDropDownButtonHelp")]
		private Telerik.WinControls.UI.RadDropDownButton _RadDropDownButtonHelp;
		[AccessedThroughProperty("RadMenuHeaderItem1")]
		private Telerik.WinControls.UI.RadMenuHeaderItem _RadMenuHeaderItem1;
		[AccessedThroughProperty("RadMenuSeparatorItem1")]
		private Telerik.WinControls.UI.RadMenuSeparatorItem _RadMenuSeparatorItem1;
		[AccessedThroughProperty("RadMenuItem1")]
		private Telerik.WinControls.UI.RadMenuItem _RadMenuItem1;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartColoursPreferences));
            this.RadButtonBackgroundColour1 = new Telerik.WinControls.UI.RadButton();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.RadCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadPanel12 = new Telerik.WinControls.UI.RadPanel();
            this.RadPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.RadLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.RadPanel11 = new Telerik.WinControls.UI.RadPanel();
            this.RadButton3 = new Telerik.WinControls.UI.RadButton();
            this.RadPanel4 = new Telerik.WinControls.UI.RadPanel();
            this.RadButton5 = new Telerik.WinControls.UI.RadButton();
            this.RadButton4 = new Telerik.WinControls.UI.RadButton();
            this.RadPanel9 = new Telerik.WinControls.UI.RadPanel();
            this.RadPanel10 = new Telerik.WinControls.UI.RadPanel();
            this.RadButtonBackgroundColour2 = new Telerik.WinControls.UI.RadButton();
            this.RadButtonClose = new Telerik.WinControls.UI.RadButton();
            this.RadColorDialog = new Telerik.WinControls.RadColorDialog();
            this.RadCheckBoxGradientColour = new Telerik.WinControls.UI.RadCheckBox();
            this.RadPanelCurrentFirstColourBG = new Telerik.WinControls.UI.RadPanel();
            this.RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.RadPanelCurrentMarginTextColour = new Telerik.WinControls.UI.RadPanel();
            this.RadButtonMarginTextColour = new Telerik.WinControls.UI.RadButton();
            this.RadLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.RadPanelCurrentMarginColourBG = new Telerik.WinControls.UI.RadPanel();
            this.RadButtonFinancialChartMarginColour = new Telerik.WinControls.UI.RadButton();
            this.RadPanelCurrentSecondColourBG = new Telerik.WinControls.UI.RadPanel();
            this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.RadGroupBoxDataTypeColours = new Telerik.WinControls.UI.RadGroupBox();
            this.RadPanelHighColour = new Telerik.WinControls.UI.RadPanel();
            this.RadButtonHighColour = new Telerik.WinControls.UI.RadButton();
            this.RadDropDownButtonHelp = new Telerik.WinControls.UI.RadDropDownButton();
            this.RadMenuHeaderItem1 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RadMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonBackgroundColour1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
            this.RadLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonBackgroundColour2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxGradientColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentFirstColourBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).BeginInit();
            this.RadGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentMarginTextColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonMarginTextColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentMarginColourBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonFinancialChartMarginColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentSecondColourBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxDataTypeColours)).BeginInit();
            this.RadGroupBoxDataTypeColours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelHighColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonHighColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RadButtonBackgroundColour1
            // 
            this.RadButtonBackgroundColour1.Location = new System.Drawing.Point(160, 49);
            this.RadButtonBackgroundColour1.Name = "RadButtonBackgroundColour1";
            this.RadButtonBackgroundColour1.Size = new System.Drawing.Size(156, 24);
            this.RadButtonBackgroundColour1.TabIndex = 1;
            this.RadButtonBackgroundColour1.TabStop = false;
            this.RadButtonBackgroundColour1.Text = "Background Colour";
            // 
            // RadLabel1
            // 
            this.RadLabel1.Controls.Add(this.RadLabel9);
            this.RadLabel1.Controls.Add(this.RadLabel7);
            this.RadLabel1.Controls.Add(this.RadCheckBox1);
            this.RadLabel1.Controls.Add(this.RadPanel12);
            this.RadLabel1.Controls.Add(this.RadPanel3);
            this.RadLabel1.Controls.Add(this.RadLabel8);
            this.RadLabel1.Controls.Add(this.RadPanel11);
            this.RadLabel1.Controls.Add(this.RadButton3);
            this.RadLabel1.Controls.Add(this.RadPanel4);
            this.RadLabel1.Controls.Add(this.RadButton5);
            this.RadLabel1.Controls.Add(this.RadButton4);
            this.RadLabel1.Controls.Add(this.RadPanel9);
            this.RadLabel1.Controls.Add(this.RadPanel10);
            this.RadLabel1.Location = new System.Drawing.Point(84, 49);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(64, 18);
            this.RadLabel1.TabIndex = 3;
            this.RadLabel1.Text = "First Colour";
            // 
            // RadLabel9
            // 
            this.RadLabel9.Location = new System.Drawing.Point(-16, 68);
            this.RadLabel9.Name = "RadLabel9";
            this.RadLabel9.Size = new System.Drawing.Size(78, 18);
            this.RadLabel9.TabIndex = 20;
            this.RadLabel9.Text = "Margin Colour";
            // 
            // RadLabel7
            // 
            this.RadLabel7.Location = new System.Drawing.Point(0, 0);
            this.RadLabel7.Name = "RadLabel7";
            this.RadLabel7.Size = new System.Drawing.Size(64, 18);
            this.RadLabel7.TabIndex = 3;
            this.RadLabel7.Text = "First Colour";
            // 
            // RadCheckBox1
            // 
            this.RadCheckBox1.Location = new System.Drawing.Point(-122, 35);
            this.RadCheckBox1.Name = "RadCheckBox1";
            this.RadCheckBox1.Size = new System.Drawing.Size(100, 18);
            this.RadCheckBox1.TabIndex = 2;
            this.RadCheckBox1.Text = "Gradient Colour";
            // 
            // RadPanel12
            // 
            this.RadPanel12.Location = new System.Drawing.Point(290, 68);
            this.RadPanel12.Name = "RadPanel12";
            this.RadPanel12.Size = new System.Drawing.Size(63, 25);
            this.RadPanel12.TabIndex = 19;
            this.RadPanel12.Text = "RadPanel3";
            // 
            // RadPanel3
            // 
            this.RadPanel3.Location = new System.Drawing.Point(201, 0);
            this.RadPanel3.Name = "RadPanel3";
            this.RadPanel3.Size = new System.Drawing.Size(63, 25);
            this.RadPanel3.TabIndex = 12;
            this.RadPanel3.Text = "RadPanel1";
            // 
            // RadLabel8
            // 
            this.RadLabel8.Location = new System.Drawing.Point(-16, 36);
            this.RadLabel8.Name = "RadLabel8";
            this.RadLabel8.Size = new System.Drawing.Size(80, 18);
            this.RadLabel8.TabIndex = 8;
            this.RadLabel8.Text = "Second Colour";
            // 
            // RadPanel11
            // 
            this.RadPanel11.Location = new System.Drawing.Point(201, 68);
            this.RadPanel11.Name = "RadPanel11";
            this.RadPanel11.Size = new System.Drawing.Size(63, 25);
            this.RadPanel11.TabIndex = 18;
            this.RadPanel11.Text = "RadPanel4";
            // 
            // RadButton3
            // 
            this.RadButton3.Location = new System.Drawing.Point(73, 36);
            this.RadButton3.Name = "RadButton3";
            this.RadButton3.Size = new System.Drawing.Size(110, 24);
            this.RadButton3.TabIndex = 5;
            this.RadButton3.Text = "Background Colour";
            // 
            // RadPanel4
            // 
            this.RadPanel4.Location = new System.Drawing.Point(290, 1);
            this.RadPanel4.Name = "RadPanel4";
            this.RadPanel4.Size = new System.Drawing.Size(63, 25);
            this.RadPanel4.TabIndex = 13;
            this.RadPanel4.Text = "RadPanel2";
            // 
            // RadButton5
            // 
            this.RadButton5.Location = new System.Drawing.Point(73, 68);
            this.RadButton5.Name = "RadButton5";
            this.RadButton5.Size = new System.Drawing.Size(110, 24);
            this.RadButton5.TabIndex = 17;
            this.RadButton5.Text = "Background Colour";
            // 
            // RadButton4
            // 
            this.RadButton4.Location = new System.Drawing.Point(73, 0);
            this.RadButton4.Name = "RadButton4";
            this.RadButton4.Size = new System.Drawing.Size(110, 24);
            this.RadButton4.TabIndex = 1;
            this.RadButton4.Text = "Background Colour";
            // 
            // RadPanel9
            // 
            this.RadPanel9.Location = new System.Drawing.Point(201, 37);
            this.RadPanel9.Name = "RadPanel9";
            this.RadPanel9.Size = new System.Drawing.Size(63, 25);
            this.RadPanel9.TabIndex = 15;
            this.RadPanel9.Text = "RadPanel4";
            // 
            // RadPanel10
            // 
            this.RadPanel10.Location = new System.Drawing.Point(290, 37);
            this.RadPanel10.Name = "RadPanel10";
            this.RadPanel10.Size = new System.Drawing.Size(63, 25);
            this.RadPanel10.TabIndex = 16;
            this.RadPanel10.Text = "RadPanel3";
            // 
            // RadButtonBackgroundColour2
            // 
            this.RadButtonBackgroundColour2.Location = new System.Drawing.Point(160, 85);
            this.RadButtonBackgroundColour2.Name = "RadButtonBackgroundColour2";
            this.RadButtonBackgroundColour2.Size = new System.Drawing.Size(156, 24);
            this.RadButtonBackgroundColour2.TabIndex = 5;
            this.RadButtonBackgroundColour2.TabStop = false;
            this.RadButtonBackgroundColour2.Text = "Background Colour";
            // 
            // RadButtonClose
            // 
            this.RadButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.RadButtonClose.Location = new System.Drawing.Point(344, 303);
            this.RadButtonClose.Name = "RadButtonClose";
            this.RadButtonClose.Size = new System.Drawing.Size(110, 24);
            this.RadButtonClose.TabIndex = 6;
            this.RadButtonClose.TabStop = false;
            this.RadButtonClose.Text = "&Close";
            // 
            // RadColorDialog
            // 
            this.RadColorDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("RadColorDialog.Icon")));
            this.RadColorDialog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RadColorDialog.SelectedColor = System.Drawing.Color.Red;
            this.RadColorDialog.SelectedHslColor = Telerik.WinControls.HslColor.FromAhsl(0D, 1D, 1D);
            // 
            // RadCheckBoxGradientColour
            // 
            this.RadCheckBoxGradientColour.Location = new System.Drawing.Point(48, 85);
            this.RadCheckBoxGradientColour.Name = "RadCheckBoxGradientColour";
            this.RadCheckBoxGradientColour.Size = new System.Drawing.Size(100, 18);
            this.RadCheckBoxGradientColour.TabIndex = 2;
            this.RadCheckBoxGradientColour.TabStop = false;
            this.RadCheckBoxGradientColour.Text = "Gradient Colour";
            // 
            // RadPanelCurrentFirstColourBG
            // 
            this.RadPanelCurrentFirstColourBG.Location = new System.Drawing.Point(334, 49);
            this.RadPanelCurrentFirstColourBG.Name = "RadPanelCurrentFirstColourBG";
            this.RadPanelCurrentFirstColourBG.Size = new System.Drawing.Size(63, 25);
            this.RadPanelCurrentFirstColourBG.TabIndex = 12;
            this.RadPanelCurrentFirstColourBG.TabStop = false;
            // 
            // RadGroupBox1
            // 
            this.RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox1.Controls.Add(this.RadLabel10);
            this.RadGroupBox1.Controls.Add(this.RadPanelCurrentMarginTextColour);
            this.RadGroupBox1.Controls.Add(this.RadButtonMarginTextColour);
            this.RadGroupBox1.Controls.Add(this.RadLabel6);
            this.RadGroupBox1.Controls.Add(this.RadPanelCurrentMarginColourBG);
            this.RadGroupBox1.Controls.Add(this.RadButtonFinancialChartMarginColour);
            this.RadGroupBox1.Controls.Add(this.RadPanelCurrentSecondColourBG);
            this.RadGroupBox1.Controls.Add(this.RadLabel2);
            this.RadGroupBox1.Controls.Add(this.RadButtonBackgroundColour1);
            this.RadGroupBox1.Controls.Add(this.RadButtonBackgroundColour2);
            this.RadGroupBox1.Controls.Add(this.RadPanelCurrentFirstColourBG);
            this.RadGroupBox1.Controls.Add(this.RadLabel1);
            this.RadGroupBox1.Controls.Add(this.RadCheckBoxGradientColour);
            this.RadGroupBox1.HeaderText = "<html><strong>Chart </strong><strong>Background Colours</strong></html>";
            this.RadGroupBox1.Location = new System.Drawing.Point(10, 27);
            this.RadGroupBox1.Name = "RadGroupBox1";
            this.RadGroupBox1.Size = new System.Drawing.Size(451, 184);
            this.RadGroupBox1.TabIndex = 14;
            this.RadGroupBox1.TabStop = false;
            this.RadGroupBox1.Text = "<html><strong>Chart </strong><strong>Background Colours</strong></html>";
            // 
            // RadLabel10
            // 
            this.RadLabel10.Location = new System.Drawing.Point(44, 151);
            this.RadLabel10.Name = "RadLabel10";
            this.RadLabel10.Size = new System.Drawing.Size(102, 18);
            this.RadLabel10.TabIndex = 24;
            this.RadLabel10.Text = "Margin Text Colour";
            // 
            // RadPanelCurrentMarginTextColour
            // 
            this.RadPanelCurrentMarginTextColour.Location = new System.Drawing.Point(334, 151);
            this.RadPanelCurrentMarginTextColour.Name = "RadPanelCurrentMarginTextColour";
            this.RadPanelCurrentMarginTextColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelCurrentMarginTextColour.TabIndex = 22;
            this.RadPanelCurrentMarginTextColour.TabStop = false;
            // 
            // RadButtonMarginTextColour
            // 
            this.RadButtonMarginTextColour.Location = new System.Drawing.Point(160, 151);
            this.RadButtonMarginTextColour.Name = "RadButtonMarginTextColour";
            this.RadButtonMarginTextColour.Size = new System.Drawing.Size(156, 24);
            this.RadButtonMarginTextColour.TabIndex = 21;
            this.RadButtonMarginTextColour.TabStop = false;
            this.RadButtonMarginTextColour.Text = "Margin Text Colour";
            // 
            // RadLabel6
            // 
            this.RadLabel6.Location = new System.Drawing.Point(68, 120);
            this.RadLabel6.Name = "RadLabel6";
            this.RadLabel6.Size = new System.Drawing.Size(78, 18);
            this.RadLabel6.TabIndex = 20;
            this.RadLabel6.Text = "Margin Colour";
            // 
            // RadPanelCurrentMarginColourBG
            // 
            this.RadPanelCurrentMarginColourBG.Location = new System.Drawing.Point(334, 117);
            this.RadPanelCurrentMarginColourBG.Name = "RadPanelCurrentMarginColourBG";
            this.RadPanelCurrentMarginColourBG.Size = new System.Drawing.Size(63, 25);
            this.RadPanelCurrentMarginColourBG.TabIndex = 18;
            this.RadPanelCurrentMarginColourBG.TabStop = false;
            // 
            // RadButtonFinancialChartMarginColour
            // 
            this.RadButtonFinancialChartMarginColour.Location = new System.Drawing.Point(160, 117);
            this.RadButtonFinancialChartMarginColour.Name = "RadButtonFinancialChartMarginColour";
            this.RadButtonFinancialChartMarginColour.Size = new System.Drawing.Size(156, 24);
            this.RadButtonFinancialChartMarginColour.TabIndex = 17;
            this.RadButtonFinancialChartMarginColour.TabStop = false;
            this.RadButtonFinancialChartMarginColour.Text = "Background Colour";
            // 
            // RadPanelCurrentSecondColourBG
            // 
            this.RadPanelCurrentSecondColourBG.Location = new System.Drawing.Point(334, 86);
            this.RadPanelCurrentSecondColourBG.Name = "RadPanelCurrentSecondColourBG";
            this.RadPanelCurrentSecondColourBG.Size = new System.Drawing.Size(63, 25);
            this.RadPanelCurrentSecondColourBG.TabIndex = 15;
            this.RadPanelCurrentSecondColourBG.TabStop = false;
            // 
            // RadLabel2
            // 
            this.RadLabel2.Location = new System.Drawing.Point(15, 21);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new System.Drawing.Size(410, 17);
            this.RadLabel2.TabIndex = 14;
            this.RadLabel2.Text = "<html>For gradient colour select Gradient Colour check box and select a different" +
    " colour</html>";
            // 
            // RadGroupBoxDataTypeColours
            // 
            this.RadGroupBoxDataTypeColours.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBoxDataTypeColours.Controls.Add(this.RadPanelHighColour);
            this.RadGroupBoxDataTypeColours.Controls.Add(this.RadButtonHighColour);
            this.RadGroupBoxDataTypeColours.HeaderText = "<html><strong>Data Line Colour</strong></html>";
            this.RadGroupBoxDataTypeColours.Location = new System.Drawing.Point(13, 217);
            this.RadGroupBoxDataTypeColours.Name = "RadGroupBoxDataTypeColours";
            this.RadGroupBoxDataTypeColours.Size = new System.Drawing.Size(446, 66);
            this.RadGroupBoxDataTypeColours.TabIndex = 18;
            this.RadGroupBoxDataTypeColours.Text = "<html><strong>Data Line Colour</strong></html>";
            // 
            // RadPanelHighColour
            // 
            this.RadPanelHighColour.Location = new System.Drawing.Point(337, 18);
            this.RadPanelHighColour.Name = "RadPanelHighColour";
            this.RadPanelHighColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelHighColour.TabIndex = 26;
            this.RadPanelHighColour.TabStop = false;
            // 
            // RadButtonHighColour
            // 
            this.RadButtonHighColour.Location = new System.Drawing.Point(163, 18);
            this.RadButtonHighColour.Name = "RadButtonHighColour";
            this.RadButtonHighColour.Size = new System.Drawing.Size(156, 24);
            this.RadButtonHighColour.TabIndex = 25;
            this.RadButtonHighColour.TabStop = false;
            this.RadButtonHighColour.Text = "Colour";
            // 
            // RadDropDownButtonHelp
            // 
            this.RadDropDownButtonHelp.Image = global::GARRITIX.PelveVio.My.Resources.Resources.question;
            this.RadDropDownButtonHelp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadDropDownButtonHelp.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RadMenuHeaderItem1,
            this.RadMenuSeparatorItem1,
            this.RadMenuItem1});
            this.RadDropDownButtonHelp.Location = new System.Drawing.Point(13, 303);
            this.RadDropDownButtonHelp.Name = "RadDropDownButtonHelp";
            this.RadDropDownButtonHelp.Size = new System.Drawing.Size(99, 39);
            this.RadDropDownButtonHelp.TabIndex = 271;
            this.RadDropDownButtonHelp.TabStop = false;
            this.RadDropDownButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // RadMenuHeaderItem1
            // 
            this.RadMenuHeaderItem1.AccessibleDescription = "Help";
            this.RadMenuHeaderItem1.AccessibleName = "Help";
            this.RadMenuHeaderItem1.Name = "RadMenuHeaderItem1";
            this.RadMenuHeaderItem1.Text = "Help";
            // 
            // RadMenuSeparatorItem1
            // 
            this.RadMenuSeparatorItem1.AccessibleDescription = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.AccessibleName = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.Name = "RadMenuSeparatorItem1";
            this.RadMenuSeparatorItem1.Text = "RadMenuSeparatorItem1";
            // 
            // RadMenuItem1
            // 
            this.RadMenuItem1.AccessibleDescription = "This window - Financial Chart Colour references";
            this.RadMenuItem1.AccessibleName = "This window - Financial Chart Colour references";
            this.RadMenuItem1.Name = "RadMenuItem1";
            this.RadMenuItem1.Text = "This window - Financial Chart Colour references";
            // 
            // frmChartColoursPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 351);
            this.Controls.Add(this.RadDropDownButtonHelp);
            this.Controls.Add(this.RadGroupBoxDataTypeColours);
            this.Controls.Add(this.RadGroupBox1);
            this.Controls.Add(this.RadButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmChartColoursPreferences";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.Text = "Time Line Chart Colours";
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonBackgroundColour1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
            this.RadLabel1.ResumeLayout(false);
            this.RadLabel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonBackgroundColour2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxGradientColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentFirstColourBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).EndInit();
            this.RadGroupBox1.ResumeLayout(false);
            this.RadGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentMarginTextColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonMarginTextColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentMarginColourBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonFinancialChartMarginColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelCurrentSecondColourBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxDataTypeColours)).EndInit();
            this.RadGroupBoxDataTypeColours.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelHighColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonHighColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		internal virtual Telerik.WinControls.UI.RadButton RadButtonBackgroundColour1
		{
			get
			{
				return _RadButtonBackgroundColour1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonBackgroundColour1_Click;
				if (_RadButtonBackgroundColour1 != null)
				{
					_RadButtonBackgroundColour1.Click -= obj;
				}

				_RadButtonBackgroundColour1 = value;
				if (_RadButtonBackgroundColour1 != null)
				{
					_RadButtonBackgroundColour1.Click += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel1
		{
			get
			{
				return _RadLabel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel1 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButtonBackgroundColour2
		{
			get
			{
				return _RadButtonBackgroundColour2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonBackgroundColour2_Click;
				if (_RadButtonBackgroundColour2 != null)
				{
					_RadButtonBackgroundColour2.Click -= obj;
				}

				_RadButtonBackgroundColour2 = value;
				if (_RadButtonBackgroundColour2 != null)
				{
					_RadButtonBackgroundColour2.Click += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButtonClose
		{
			get
			{
				return _RadButtonClose;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonOK_Click;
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

		internal virtual Telerik.WinControls.RadColorDialog RadColorDialog
		{
			get
			{
				return _RadColorDialog;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadColorDialog = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxGradientColour
		{
			get
			{
				return _RadCheckBoxGradientColour;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler obj = RadCheckBoxGradientColour_ToggleStateChanged;
				if (_RadCheckBoxGradientColour != null)
				{
					_RadCheckBoxGradientColour.ToggleStateChanged -= obj;
				}

				_RadCheckBoxGradientColour = value;
				if (_RadCheckBoxGradientColour != null)
				{
					_RadCheckBoxGradientColour.ToggleStateChanged += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanelCurrentFirstColourBG
		{
			get
			{
				return _RadPanelCurrentFirstColourBG;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanelCurrentFirstColourBG = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox1
		{
			get
			{
				return _RadGroupBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadGroupBox1_Click;
				if (_RadGroupBox1 != null)
				{
					_RadGroupBox1.Click -= obj;
				}

				_RadGroupBox1 = value;
				if (_RadGroupBox1 != null)
				{
					_RadGroupBox1.Click += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanelCurrentSecondColourBG
		{
			get
			{
				return _RadPanelCurrentSecondColourBG;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanelCurrentSecondColourBG = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel2
		{
			get
			{
				return _RadLabel2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel2 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel9
		{
			get
			{
				return _RadLabel9;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel9 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel7
		{
			get
			{
				return _RadLabel7;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel7 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox1
		{
			get
			{
				return _RadCheckBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler obj = RadCheckBoxGradientColour_ToggleStateChanged;
				if (_RadCheckBox1 != null)
				{
					_RadCheckBox1.ToggleStateChanged -= obj;
				}

				_RadCheckBox1 = value;
				if (_RadCheckBox1 != null)
				{
					_RadCheckBox1.ToggleStateChanged += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanel12
		{
			get
			{
				return _RadPanel12;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel12 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanel3
		{
			get
			{
				return _RadPanel3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel3 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel8
		{
			get
			{
				return _RadLabel8;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel8 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanel11
		{
			get
			{
				return _RadPanel11;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel11 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButton3
		{
			get
			{
				return _RadButton3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonBackgroundColour2_Click;
				if (_RadButton3 != null)
				{
					_RadButton3.Click -= obj;
				}

				_RadButton3 = value;
				if (_RadButton3 != null)
				{
					_RadButton3.Click += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanel4
		{
			get
			{
				return _RadPanel4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel4 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButton5
		{
			get
			{
				return _RadButton5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadButton5 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButton4
		{
			get
			{
				return _RadButton4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonBackgroundColour1_Click;
				if (_RadButton4 != null)
				{
					_RadButton4.Click -= obj;
				}

				_RadButton4 = value;
				if (_RadButton4 != null)
				{
					_RadButton4.Click += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanel9
		{
			get
			{
				return _RadPanel9;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel9 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanel10
		{
			get
			{
				return _RadPanel10;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanel10 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanelCurrentMarginColourBG
		{
			get
			{
				return _RadPanelCurrentMarginColourBG;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanelCurrentMarginColourBG = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel6
		{
			get
			{
				return _RadLabel6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel6 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButtonFinancialChartMarginColour
		{
			get
			{
				return _RadButtonFinancialChartMarginColour;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonFinancialChartMarginColour_Click;
				if (_RadButtonFinancialChartMarginColour != null)
				{
					_RadButtonFinancialChartMarginColour.Click -= obj;
				}

				_RadButtonFinancialChartMarginColour = value;
				if (_RadButtonFinancialChartMarginColour != null)
				{
					_RadButtonFinancialChartMarginColour.Click += obj;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel RadLabel10
		{
			get
			{
				return _RadLabel10;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel10 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanelCurrentMarginTextColour
		{
			get
			{
				return _RadPanelCurrentMarginTextColour;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanelCurrentMarginTextColour = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButtonMarginTextColour
		{
			get
			{
				return _RadButtonMarginTextColour;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonMarginTextColour_Click;
				if (_RadButtonMarginTextColour != null)
				{
					_RadButtonMarginTextColour.Click -= obj;
				}

				_RadButtonMarginTextColour = value;
				if (_RadButtonMarginTextColour != null)
				{
					_RadButtonMarginTextColour.Click += obj;
				}
			}
		}

		internal virtual HelpProvider HelpProvider
		{
			get
			{
				return _HelpProvider;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_HelpProvider = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBoxDataTypeColours
		{
			get
			{
				return _RadGroupBoxDataTypeColours;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadGroupBoxDataTypeColours = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadPanel RadPanelHighColour
		{
			get
			{
				return _RadPanelHighColour;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadPanelHighColour = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton RadButtonHighColour
		{
			get
			{
				return _RadButtonHighColour;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadButtonHighColour_Click;
				if (_RadButtonHighColour != null)
				{
					_RadButtonHighColour.Click -= obj;
				}

				_RadButtonHighColour = value;
				if (_RadButtonHighColour != null)
				{
					_RadButtonHighColour.Click += obj;
				}
			}
		}

		private Telerik.WinControls.UI.RadDropDownButton RadDropDownButtonHelp
		{
			get
			{
				return _RadDropDownButtonHelp;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadDropDownButtonHelp = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuHeaderItem RadMenuHeaderItem1
		{
			get
			{
				return _RadMenuHeaderItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuHeaderItem1 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem1
		{
			get
			{
				return _RadMenuSeparatorItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenuSeparatorItem1 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem1
		{
			get
			{
				return _RadMenuItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = RadMenuItem1_Click;
				if (_RadMenuItem1 != null)
				{
					_RadMenuItem1.Click -= obj;
				}

				_RadMenuItem1 = value;
				if (_RadMenuItem1 != null)
				{
					_RadMenuItem1.Click += obj;
				}
			}
		}
    }
}
