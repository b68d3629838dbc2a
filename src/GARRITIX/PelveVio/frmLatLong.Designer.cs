using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GARRITIX.PelveVio.My;


namespace GARRITIX.PelveVio
{
	[DesignerGenerated()]
	public partial class frmLatLong : RadForm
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
		private IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLatLong));
			this.RadGridViewLatLong = new Telerik.WinControls.UI.RadGridView();
			this.RadButtonOK = new Telerik.WinControls.UI.RadButton();
			this.RadButtonCancel = new Telerik.WinControls.UI.RadButton();
			this.HelpProvider = new System.Windows.Forms.HelpProvider();
			this.RadLabelTZ = new Telerik.WinControls.UI.RadLabel();
			this.RadLabelTimeZone = new Telerik.WinControls.UI.RadLabel();
			this.RadCheckBoxCountryState = new Telerik.WinControls.UI.RadCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.RadGridViewLatLong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadGridViewLatLong.MasterTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadButtonOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadButtonCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadLabelTZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadLabelTimeZone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadCheckBoxCountryState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			//
			//RadGridViewLatLong
			//
			this.RadGridViewLatLong.Font = new Font("Segoe UI", 8.25F);
			this.RadGridViewLatLong.Location = new System.Drawing.Point(3, 12);
			this.RadGridViewLatLong.Name = "RadGridViewLatLong";
			this.RadGridViewLatLong.Size = new System.Drawing.Size(745, 242);
			this.RadGridViewLatLong.TabIndex = 0;
			this.RadGridViewLatLong.Text = "RadGridView1";
			//
			//RadButtonOK
			//
			this.RadButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.RadButtonOK.Location = new System.Drawing.Point(638, 265);
			this.RadButtonOK.Name = "RadButtonOK";
			this.RadButtonOK.Size = new System.Drawing.Size(110, 24);
			this.RadButtonOK.TabIndex = 1;
			this.RadButtonOK.Text = "&OK";
			//
			//RadButtonCancel
			//
			this.RadButtonCancel.Location = new System.Drawing.Point(502, 265);
			this.RadButtonCancel.Name = "RadButtonCancel";
			this.RadButtonCancel.Size = new System.Drawing.Size(110, 24);
			this.RadButtonCancel.TabIndex = 2;
			this.RadButtonCancel.Text = "&Cancel";
			//
			//RadLabelTZ
			//
			this.RadLabelTZ.Location = new System.Drawing.Point(50, 265);
			this.RadLabelTZ.Name = "RadLabelTZ";
			this.RadLabelTZ.Size = new System.Drawing.Size(62, 18);
			this.RadLabelTZ.TabIndex = 3;
			this.RadLabelTZ.Text = "Time Zone:";
			//
			//RadLabelTimeZone
			//
			this.RadLabelTimeZone.Location = new System.Drawing.Point(114, 265);
			this.RadLabelTimeZone.Name = "RadLabelTimeZone";
			this.RadLabelTimeZone.Size = new System.Drawing.Size(11, 18);
			this.RadLabelTimeZone.TabIndex = 4;
			this.RadLabelTimeZone.Text = "-";
			//
			//RadCheckBoxCountryState
			//
			this.RadCheckBoxCountryState.Location = new System.Drawing.Point(370, 268);
			this.RadCheckBoxCountryState.Name = "RadCheckBoxCountryState";
			this.RadCheckBoxCountryState.Size = new System.Drawing.Size(107, 18);
			this.RadCheckBoxCountryState.TabIndex = 5;
			this.RadCheckBoxCountryState.Text = "Use County/State";
			//
			//frmLatLong
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(752, 298);
			this.Controls.Add(this.RadCheckBoxCountryState);
			this.Controls.Add(this.RadLabelTimeZone);
			this.Controls.Add(this.RadLabelTZ);
			this.Controls.Add(this.RadButtonCancel);
			this.Controls.Add(this.RadButtonOK);
			this.Controls.Add(this.RadGridViewLatLong);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmLatLong";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Lat Long Look-up";
			((System.ComponentModel.ISupportInitialize)this.RadGridViewLatLong.MasterTemplate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadGridViewLatLong).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonOK).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadButtonCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabelTZ).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabelTimeZone).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadCheckBoxCountryState).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual Telerik.WinControls.UI.RadGridView RadGridViewLatLong {
			get { return withEventsField_RadGridViewLatLong; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				GridViewCellEventHandler CellClickEventHandler = new GridViewCellEventHandler(RadGridViewLatLong_CellClick);
				CellFormattingEventHandler CellFormattingEventHandler = new CellFormattingEventHandler(RadGridViewLatLong_CellFormatting);
				if (withEventsField_RadGridViewLatLong != null) {
					withEventsField_RadGridViewLatLong.CellClick -= CellClickEventHandler;
					withEventsField_RadGridViewLatLong.CellFormatting -= CellFormattingEventHandler;
				}
				withEventsField_RadGridViewLatLong = value;
				if (withEventsField_RadGridViewLatLong != null) {
					withEventsField_RadGridViewLatLong.CellClick += CellClickEventHandler;
					withEventsField_RadGridViewLatLong.CellFormatting += CellFormattingEventHandler;
				}
			}
		}
		private Telerik.WinControls.UI.RadGridView withEventsField_RadGridViewLatLong;
		internal virtual Telerik.WinControls.UI.RadButton RadButtonOK {
			get { return withEventsField_RadButtonOK; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler ClickEventHandler = new System.EventHandler(RadButtonOK_Click);
				if (withEventsField_RadButtonOK != null) {
					withEventsField_RadButtonOK.Click -= ClickEventHandler;
				}
				withEventsField_RadButtonOK = value;
				if (withEventsField_RadButtonOK != null) {
					withEventsField_RadButtonOK.Click += ClickEventHandler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton withEventsField_RadButtonOK;
		internal virtual Telerik.WinControls.UI.RadButton RadButtonCancel {
			get { return withEventsField_RadButtonCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler ClickEventHandler = new System.EventHandler(RadButtonCancel_Click);
				if (withEventsField_RadButtonCancel != null) {
					withEventsField_RadButtonCancel.Click -= ClickEventHandler;
				}
				withEventsField_RadButtonCancel = value;
				if (withEventsField_RadButtonCancel != null) {
					withEventsField_RadButtonCancel.Click += ClickEventHandler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton withEventsField_RadButtonCancel;
		internal virtual System.Windows.Forms.HelpProvider HelpProvider {
			get { return _HelpProvider; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _HelpProvider = value; }
		}
		private System.Windows.Forms.HelpProvider _HelpProvider;
		internal virtual Telerik.WinControls.UI.RadLabel RadLabelTZ {
			get { return _RadLabelTZ; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _RadLabelTZ = value; }
		}
		private Telerik.WinControls.UI.RadLabel _RadLabelTZ;
		internal virtual Telerik.WinControls.UI.RadLabel RadLabelTimeZone {
			get { return _RadLabelTimeZone; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _RadLabelTimeZone = value; }
		}
		private Telerik.WinControls.UI.RadLabel _RadLabelTimeZone;
		internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxCountryState {
			get { return _RadCheckBoxCountryState; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _RadCheckBoxCountryState = value; }
		}
		private Telerik.WinControls.UI.RadCheckBox _RadCheckBoxCountryState;
	}
}
