using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;

namespace GARRITIX.PelveVio
{
    [DesignerGenerated()]
    public partial class frmAstroSpeculum : RadForm
    {

        private System.ComponentModel.IContainer components;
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

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAstroSpeculum));
            this.RadGridViewSpeculum = new RadGridView();
            this.exportVisualSettings = new RadCheckBox();
            this.RadDropDownButtonExport = new RadDropDownButton();
            this.RadMenuItemExportExcel = new RadMenuItem();
            this.RadMenuItemExportCSV = new RadMenuItem();
            this.RadMenuItemExportHMTL = new RadMenuItem();
            this.RadMenuItemExportPDF = new RadMenuItem();
            this.RadButtonClose = new RadButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.RadGridViewHouses = new RadGridView();
            this.RadGroupBox1 = new RadGroupBox();
            this.RadRadioButtonPlanets = new RadRadioButton();
            this.RadRadioButtonCusps = new RadRadioButton();
            this.RadDropDownButton1 = new RadDropDownButton();
            this.RadMenuHeaderItem1 = new RadMenuHeaderItem();
            this.RadMenuSeparatorItem1 = new RadMenuSeparatorItem();
            this.RadMenuItem1 = new RadMenuItem();
            this.RadMenuItemAspectsSymbols = new RadMenuItem();
            this.RadButtonPrintSpeculum = new RadButton();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.RadLabelChartDetails = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewSpeculum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewSpeculum.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportVisualSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewHouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewHouses.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).BeginInit();
            this.RadGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonPlanets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonCusps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonPrintSpeculum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelChartDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RadGridViewSpeculum
            // 
            this.RadGridViewSpeculum.Location = new Point(12, 33);
            this.RadGridViewSpeculum.Name = "RadGridViewSpeculum";
            this.RadGridViewSpeculum.Size = new Size(757, 211);
            this.RadGridViewSpeculum.TabIndex = 0;
            this.RadGridViewSpeculum.Text = "RadGridViewSpeculum";
            // 
            // exportVisualSettings
            // 
            this.exportVisualSettings.Location = new Point(776, 77);
            this.exportVisualSettings.Name = "exportVisualSettings";
            this.exportVisualSettings.Size = new Size(128, 18);
            this.exportVisualSettings.TabIndex = 284;
            this.exportVisualSettings.TabStop = false;
            this.exportVisualSettings.Text = "Export Visual Settings";
            // 
            // RadDropDownButtonExport
            // 
            this.RadDropDownButtonExport.Image = global::GARRITIX.PelveVio.My.Resources.Resources.table_export28;
            this.RadDropDownButtonExport.Items.AddRange(new RadItem[] {
            this.RadMenuItemExportExcel,
            this.RadMenuItemExportCSV,
            this.RadMenuItemExportHMTL,
            this.RadMenuItemExportPDF});
            this.RadDropDownButtonExport.Location = new Point(776, 33);
            this.RadDropDownButtonExport.Name = "RadDropDownButtonExport";
            this.RadDropDownButtonExport.Size = new Size(106, 38);
            this.RadDropDownButtonExport.TabIndex = 283;
            this.RadDropDownButtonExport.TabStop = false;
            this.RadDropDownButtonExport.Text = "Export";
            // 
            // RadMenuItemExportExcel
            // 
            this.RadMenuItemExportExcel.AccessibleDescription = "Excel";
            this.RadMenuItemExportExcel.AccessibleName = "Excel";
            this.RadMenuItemExportExcel.Image = global::GARRITIX.PelveVio.My.Resources.Resources.table_excel;
            this.RadMenuItemExportExcel.Name = "RadMenuItemExportExcel";
            this.RadMenuItemExportExcel.Text = "Excel";
            // 
            // RadMenuItemExportCSV
            // 
            this.RadMenuItemExportCSV.AccessibleDescription = "CSV";
            this.RadMenuItemExportCSV.AccessibleName = "CSV";
            this.RadMenuItemExportCSV.Image = global::GARRITIX.PelveVio.My.Resources.Resources.text;
            this.RadMenuItemExportCSV.Name = "RadMenuItemExportCSV";
            this.RadMenuItemExportCSV.Text = "CSV";
            // 
            // RadMenuItemExportHMTL
            // 
            this.RadMenuItemExportHMTL.AccessibleDescription = "HTML";
            this.RadMenuItemExportHMTL.AccessibleName = "HTML";
            this.RadMenuItemExportHMTL.Image = global::GARRITIX.PelveVio.My.Resources.Resources.html;
            this.RadMenuItemExportHMTL.Name = "RadMenuItemExportHMTL";
            this.RadMenuItemExportHMTL.Text = "HTML";
            // 
            // RadMenuItemExportPDF
            // 
            this.RadMenuItemExportPDF.AccessibleDescription = "PDF";
            this.RadMenuItemExportPDF.AccessibleName = "PDF";
            this.RadMenuItemExportPDF.Image = global::GARRITIX.PelveVio.My.Resources.Resources.file_extension_pdf;
            this.RadMenuItemExportPDF.Name = "RadMenuItemExportPDF";
            this.RadMenuItemExportPDF.Text = "PDF";
            // 
            // RadButtonClose
            // 
            this.RadButtonClose.Location = new Point(776, 437);
            this.RadButtonClose.Name = "RadButtonClose";
            this.RadButtonClose.Size = new Size(106, 24);
            this.RadButtonClose.TabIndex = 285;
            this.RadButtonClose.Text = "&Close";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Layout files|*.xml";
            this.openFileDialog.InitialDirectory = "C:\\";
            // 
            // RadGridViewHouses
            // 
            this.RadGridViewHouses.Location = new Point(12, 250);
            this.RadGridViewHouses.Name = "RadGridViewHouses";
            this.RadGridViewHouses.Size = new Size(589, 211);
            this.RadGridViewHouses.TabIndex = 286;
            this.RadGridViewHouses.Text = "RadGridViewHouses";
            // 
            // RadGroupBox1
            // 
            this.RadGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.RadGroupBox1.Controls.Add(this.RadRadioButtonPlanets);
            this.RadGroupBox1.Controls.Add(this.RadRadioButtonCusps);
            this.RadGroupBox1.HeaderText = "<html><strong>Export/Print</strong></html>";
            this.RadGroupBox1.Location = new Point(776, 114);
            this.RadGroupBox1.Name = "RadGroupBox1";
            this.RadGroupBox1.Size = new Size(106, 77);
            this.RadGroupBox1.TabIndex = 287;
            this.RadGroupBox1.Text = "<html><strong>Export/Print</strong></html>";
            // 
            // RadRadioButtonPlanets
            // 
            this.RadRadioButtonPlanets.Location = new Point(25, 21);
            this.RadRadioButtonPlanets.Name = "RadRadioButtonPlanets";
            this.RadRadioButtonPlanets.Size = new Size(56, 18);
            this.RadRadioButtonPlanets.TabIndex = 1;
            this.RadRadioButtonPlanets.Text = "Planets";
            // 
            // RadRadioButtonCusps
            // 
            this.RadRadioButtonCusps.Location = new Point(25, 45);
            this.RadRadioButtonCusps.Name = "RadRadioButtonCusps";
            this.RadRadioButtonCusps.Size = new Size(50, 18);
            this.RadRadioButtonCusps.TabIndex = 0;
            this.RadRadioButtonCusps.Text = "Cusps";
            // 
            // RadDropDownButton1
            // 
            this.RadDropDownButton1.Image = global::GARRITIX.PelveVio.My.Resources.Resources.question;
            this.RadDropDownButton1.ImageAlignment = ContentAlignment.MiddleCenter;
            this.RadDropDownButton1.Items.AddRange(new RadItem[] {
            this.RadMenuHeaderItem1,
            this.RadMenuSeparatorItem1,
            this.RadMenuItem1,
            this.RadMenuItemAspectsSymbols});
            this.RadDropDownButton1.Location = new Point(777, 250);
            this.RadDropDownButton1.Name = "RadDropDownButton1";
            this.RadDropDownButton1.Size = new Size(105, 43);
            this.RadDropDownButton1.TabIndex = 374;
            this.RadDropDownButton1.TextImageRelation = TextImageRelation.ImageAboveText;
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
            this.RadMenuItem1.AccessibleDescription = "This Window - Speculum";
            this.RadMenuItem1.AccessibleName = "This Window - Speculum";
            this.RadMenuItem1.Name = "RadMenuItem1";
            this.RadMenuItem1.Text = "This Window - Speculum";
            // 
            // RadMenuItemAspectsSymbols
            // 
            this.RadMenuItemAspectsSymbols.AccessibleDescription = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.AccessibleName = "Aspects/Symbols";
            this.RadMenuItemAspectsSymbols.Name = "RadMenuItemAspectsSymbols";
            this.RadMenuItemAspectsSymbols.Text = "Aspects/Symbols";
            // 
            // RadButtonPrintSpeculum
            // 
            this.RadButtonPrintSpeculum.Location = new Point(777, 209);
            this.RadButtonPrintSpeculum.Name = "RadButtonPrintSpeculum";
            this.RadButtonPrintSpeculum.Size = new Size(105, 24);
            this.RadButtonPrintSpeculum.TabIndex = 375;
            this.RadButtonPrintSpeculum.Text = "Print";
            // 
            // RadLabelChartDetails
            // 
            this.RadLabelChartDetails.Location = new Point(13, 9);
            this.RadLabelChartDetails.Name = "RadLabelChartDetails";
            this.RadLabelChartDetails.Size = new Size(58, 18);
            this.RadLabelChartDetails.TabIndex = 376;
            this.RadLabelChartDetails.Text = "RadLabel1";
            // 
            // frmAstroSpeculum
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(908, 473);
            this.Controls.Add(this.RadLabelChartDetails);
            this.Controls.Add(this.RadButtonPrintSpeculum);
            this.Controls.Add(this.RadDropDownButton1);
            this.Controls.Add(this.RadGroupBox1);
            this.Controls.Add(this.RadGridViewHouses);
            this.Controls.Add(this.RadButtonClose);
            this.Controls.Add(this.exportVisualSettings);
            this.Controls.Add(this.RadDropDownButtonExport);
            this.Controls.Add(this.RadGridViewSpeculum);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon  = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAstroSpeculum";
            RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.Text = "Speculum";
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewSpeculum.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewSpeculum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportVisualSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewHouses.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewHouses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).EndInit();
            this.RadGroupBox1.ResumeLayout(false);
            this.RadGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonPlanets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonCusps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonPrintSpeculum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelChartDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private RadGridView _RadGridViewSpeculum;

        internal virtual RadGridView RadGridViewSpeculum
        {
            get
            {
                return _RadGridViewSpeculum;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PrintCellFormattingEventHandler PrintCellFormattingEventHandler = new PrintCellFormattingEventHandler(RadGridViewSpeculum_PrintCellFormatting);
                CellFormattingEventHandler CellFormattingEventHandler1 = new CellFormattingEventHandler(RadGridViewSpeculum_ViewCellFormatting);
                CellFormattingEventHandler CellFormattingEventHandler = new CellFormattingEventHandler(RadGridViewSpeculum_CellFormatting);
                if (_RadGridViewSpeculum != null)
                {
                    _RadGridViewSpeculum.PrintCellFormatting -= PrintCellFormattingEventHandler;
                    _RadGridViewSpeculum.ViewCellFormatting -= CellFormattingEventHandler1;
                    _RadGridViewSpeculum.CellFormatting -= CellFormattingEventHandler;
                }

                _RadGridViewSpeculum = value;
                if (_RadGridViewSpeculum != null)
                {
                    _RadGridViewSpeculum.PrintCellFormatting += PrintCellFormattingEventHandler;
                    _RadGridViewSpeculum.ViewCellFormatting += CellFormattingEventHandler1;
                    _RadGridViewSpeculum.CellFormatting += CellFormattingEventHandler;
                }
            }
        }

        private RadCheckBox _exportVisualSettings;

        internal virtual RadCheckBox exportVisualSettings
        {
            get
            {
                return _exportVisualSettings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _exportVisualSettings = value;
            }
        }

        private RadDropDownButton _RadDropDownButtonExport;

        internal virtual RadDropDownButton RadDropDownButtonExport
        {
            get
            {
                return _RadDropDownButtonExport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadDropDownButtonExport = value;
            }
        }

        private RadButton _RadButtonClose;

        internal virtual RadButton RadButtonClose
        {
            get
            {
                return _RadButtonClose;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadButtonClose_Click);
                if (_RadButtonClose != null)
                {
                    _RadButtonClose.Click -= EventHandler;
                }

                _RadButtonClose = value;
                if (_RadButtonClose != null)
                {
                    _RadButtonClose.Click += EventHandler;
                }
            }
        }

        private RadMenuItem _RadMenuItemExportExcel;

        internal virtual RadMenuItem RadMenuItemExportExcel
        {
            get
            {
                return _RadMenuItemExportExcel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadMenuItemExportExcel_Click);
                if (_RadMenuItemExportExcel != null)
                {
                    _RadMenuItemExportExcel.Click -= EventHandler;
                }

                _RadMenuItemExportExcel = value;
                if (_RadMenuItemExportExcel != null)
                {
                    _RadMenuItemExportExcel.Click += EventHandler;
                }
            }
        }

        private RadMenuItem _RadMenuItemExportCSV;

        internal virtual RadMenuItem RadMenuItemExportCSV
        {
            get
            {
                return _RadMenuItemExportCSV;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadMenuItemExportCSV_Click);
                if (_RadMenuItemExportCSV != null)
                {
                    _RadMenuItemExportCSV.Click -= EventHandler;
                }

                _RadMenuItemExportCSV = value;
                if (_RadMenuItemExportCSV != null)
                {
                    _RadMenuItemExportCSV.Click += EventHandler;
                }
            }
        }

        private RadMenuItem _RadMenuItemExportHMTL;

        internal virtual RadMenuItem RadMenuItemExportHMTL
        {
            get
            {
                return _RadMenuItemExportHMTL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadMenuItemExportHMTL_Click);
                if (_RadMenuItemExportHMTL != null)
                {
                    _RadMenuItemExportHMTL.Click -= EventHandler;
                }

                _RadMenuItemExportHMTL = value;
                if (_RadMenuItemExportHMTL != null)
                {
                    _RadMenuItemExportHMTL.Click += EventHandler;
                }
            }
        }

        private RadMenuItem _RadMenuItemExportPDF;

        internal virtual RadMenuItem RadMenuItemExportPDF
        {
            get
            {
                return _RadMenuItemExportPDF;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadMenuItemExportPDF_Click);
                if (_RadMenuItemExportPDF != null)
                {
                    _RadMenuItemExportPDF.Click -= EventHandler;
                }

                _RadMenuItemExportPDF = value;
                if (_RadMenuItemExportPDF != null)
                {
                    _RadMenuItemExportPDF.Click += EventHandler;
                }
            }
        }

        private System.Windows.Forms.OpenFileDialog _openFileDialog;

        private System.Windows.Forms.OpenFileDialog openFileDialog
        {
            get
            {
                return _openFileDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _openFileDialog = value;
            }
        }

        private System.Windows.Forms.SaveFileDialog _SaveFileDialog;

        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog
        {
            get
            {
                return _SaveFileDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog = value;
            }
        }

        private RadGridView _RadGridViewHouses;

        internal virtual RadGridView RadGridViewHouses
        {
            get
            {
                return _RadGridViewHouses;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PrintCellFormattingEventHandler PrintCellFormattingEventHandler = new PrintCellFormattingEventHandler(RadGridViewHouses_PrintCellFormatting);
                CellFormattingEventHandler CellFormattingEventHandler = new CellFormattingEventHandler(RadGridViewHouses_CellFormatting);
                if (_RadGridViewHouses != null)
                {
                    _RadGridViewHouses.PrintCellFormatting -= PrintCellFormattingEventHandler;
                    _RadGridViewHouses.CellFormatting -= CellFormattingEventHandler;
                }

                _RadGridViewHouses = value;
                if (_RadGridViewHouses != null)
                {
                    _RadGridViewHouses.PrintCellFormatting += PrintCellFormattingEventHandler;
                    _RadGridViewHouses.CellFormatting += CellFormattingEventHandler;
                }
            }
        }

        private RadGroupBox _RadGroupBox1;

        internal virtual RadGroupBox RadGroupBox1
        {
            get
            {
                return _RadGroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadGroupBox1 = value;
            }
        }

        private RadRadioButton _RadRadioButtonPlanets;

        internal virtual RadRadioButton RadRadioButtonPlanets
        {
            get
            {
                return _RadRadioButtonPlanets;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadRadioButtonPlanets = value;
            }
        }

        private RadRadioButton _RadRadioButtonCusps;

        internal virtual RadRadioButton RadRadioButtonCusps
        {
            get
            {
                return _RadRadioButtonCusps;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadRadioButtonCusps = value;
            }
        }

        private RadDropDownButton _RadDropDownButton1;

        private RadDropDownButton RadDropDownButton1
        {
            get
            {
                return _RadDropDownButton1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadDropDownButton1 = value;
            }
        }

        private RadButton _RadButtonPrintSpeculum;

        internal virtual RadButton RadButtonPrintSpeculum
        {
            get
            {
                return _RadButtonPrintSpeculum;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadButtonPrintSpeculum_Click);
                if (_RadButtonPrintSpeculum != null)
                {
                    _RadButtonPrintSpeculum.Click -= EventHandler;
                }

                _RadButtonPrintSpeculum = value;
                if (_RadButtonPrintSpeculum != null)
                {
                    _RadButtonPrintSpeculum.Click += EventHandler;
                }
            }
        }

        private HelpProvider _HelpProvider;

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

        private RadMenuHeaderItem _RadMenuHeaderItem1;

        internal virtual RadMenuHeaderItem RadMenuHeaderItem1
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

        private RadMenuItem _RadMenuItemAspectsSymbols;

        internal virtual RadMenuItem RadMenuItemAspectsSymbols
        {
            get
            {
                return _RadMenuItemAspectsSymbols;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadMenuItemAspectsSymbols_Click);
                if (_RadMenuItemAspectsSymbols != null)
                {
                    _RadMenuItemAspectsSymbols.Click -= EventHandler;
                }

                _RadMenuItemAspectsSymbols = value;
                if (_RadMenuItemAspectsSymbols != null)
                {
                    _RadMenuItemAspectsSymbols.Click += EventHandler;
                }
            }
        }

        private RadMenuSeparatorItem _RadMenuSeparatorItem1;

        internal virtual RadMenuSeparatorItem RadMenuSeparatorItem1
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

        private RadMenuItem _RadMenuItem1;

        internal virtual RadMenuItem RadMenuItem1
        {
            get
            {
                return _RadMenuItem1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(RadMenuItem1_Click);
                if (_RadMenuItem1 != null)
                {
                    _RadMenuItem1.Click -= EventHandler;
                }

                _RadMenuItem1 = value;
                if (_RadMenuItem1 != null)
                {
                    _RadMenuItem1.Click += EventHandler;
                }
            }
        }

        private RadLabel _RadLabelChartDetails;

        internal virtual RadLabel RadLabelChartDetails
        {
            get
            {
                return _RadLabelChartDetails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabelChartDetails = value;
            }
        }
    }
}
