namespace GARRITIX.PelveVio
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmOpenChart : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Windows Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenChart));
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.RadButtonDeleteFile = new Telerik.WinControls.UI.RadButton();
            this.RadButtonSelect = new Telerik.WinControls.UI.RadButton();
            this.RadButtonUnselect = new Telerik.WinControls.UI.RadButton();
            this.TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.RadButtonCancel = new Telerik.WinControls.UI.RadButton();
            this.RadButtonOK = new Telerik.WinControls.UI.RadButton();
            this.DataGridViewListAstrocharts = new Telerik.WinControls.UI.RadGridView();
            this.RadListViewAstroChartsOpen = new Telerik.WinControls.UI.RadGridView();
            this.RadLabelGridTitleForFiles = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            this.TableLayoutPanel1.SuspendLayout();
            this.TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonDeleteFile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonSelect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonUnselect).BeginInit();
            this.TableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts.MasterTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadListViewAstroChartsOpen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadListViewAstroChartsOpen.MasterTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabelGridTitleForFiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 5;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.236422f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 97.76358f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 416f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel2, 2, 3);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel3, 3, 4);
            this.TableLayoutPanel1.Controls.Add(this.DataGridViewListAstrocharts, 1, 3);
            this.TableLayoutPanel1.Controls.Add(this.RadListViewAstroChartsOpen, 3, 3);
            this.TableLayoutPanel1.Controls.Add(this.RadLabelGridTitleForFiles, 1, 2);
            this.TableLayoutPanel1.Controls.Add(this.RadLabel1, 3, 2);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 6;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.761905f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 388f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95.2381f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(1242, 468);
            this.TableLayoutPanel1.TabIndex = 0;
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 1;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel2.Controls.Add(this.RadButtonDeleteFile, 0, 2);
            this.TableLayoutPanel2.Controls.Add(this.RadButtonSelect, 0, 0);
            this.TableLayoutPanel2.Controls.Add(this.RadButtonUnselect, 0, 1);
            this.TableLayoutPanel2.Location = new System.Drawing.Point(742, 43);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 3;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 94f));
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel2.Size = new System.Drawing.Size(50, 382);
            this.TableLayoutPanel2.TabIndex = 0;
            // 
            // RadButtonDeleteFile
            // 
            this.RadButtonDeleteFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RadButtonDeleteFile.Location = new System.Drawing.Point(3, 351);
            this.RadButtonDeleteFile.Name = "RadButtonDeleteFile";
            this.RadButtonDeleteFile.Size = new System.Drawing.Size(44, 28);
            this.RadButtonDeleteFile.TabIndex = 253;
            this.RadButtonDeleteFile.Text = "Delete";
            // 
            // RadButtonSelect
            // 
            this.RadButtonSelect.Location = new System.Drawing.Point(3, 3);
            this.RadButtonSelect.Name = "RadButtonSelect";
            this.RadButtonSelect.Size = new System.Drawing.Size(44, 28);
            this.RadButtonSelect.TabIndex = 251;
            this.RadButtonSelect.Text = ">>";
            // 
            // RadButtonUnselect
            // 
            this.RadButtonUnselect.Location = new System.Drawing.Point(3, 97);
            this.RadButtonUnselect.Name = "RadButtonUnselect";
            this.RadButtonUnselect.Size = new System.Drawing.Size(44, 28);
            this.RadButtonUnselect.TabIndex = 252;
            this.RadButtonUnselect.Text = "<< ";
            // 
            // TableLayoutPanel3
            // 
            this.TableLayoutPanel3.ColumnCount = 2;
            this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel3.Controls.Add(this.RadButtonCancel, 0, 0);
            this.TableLayoutPanel3.Controls.Add(this.RadButtonOK, 1, 0);
            this.TableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanel3.Location = new System.Drawing.Point(798, 431);
            this.TableLayoutPanel3.Name = "TableLayoutPanel3";
            this.TableLayoutPanel3.RowCount = 1;
            this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel3.Size = new System.Drawing.Size(410, 28);
            this.TableLayoutPanel3.TabIndex = 253;
            // 
            // RadButtonCancel
            // 
            this.RadButtonCancel.Location = new System.Drawing.Point(3, 3);
            this.RadButtonCancel.Name = "RadButtonCancel";
            this.RadButtonCancel.Size = new System.Drawing.Size(110, 22);
            this.RadButtonCancel.TabIndex = 57;
            this.RadButtonCancel.TabStop = false;
            this.RadButtonCancel.Text = "&Cancel";
            // 
            // RadButtonOK
            // 
            this.RadButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.RadButtonOK.Location = new System.Drawing.Point(297, 3);
            this.RadButtonOK.Name = "RadButtonOK";
            this.RadButtonOK.Size = new System.Drawing.Size(110, 22);
            this.RadButtonOK.TabIndex = 56;
            this.RadButtonOK.TabStop = false;
            this.RadButtonOK.Text = "&OK";
            // 
            // DataGridViewListAstrocharts
            // 
            this.DataGridViewListAstrocharts.Location = new System.Drawing.Point(19, 43);
            this.DataGridViewListAstrocharts.MasterTemplate.AllowCellContextMenu = false;
            this.DataGridViewListAstrocharts.Name = "DataGridViewListAstrocharts";
            this.DataGridViewListAstrocharts.Size = new System.Drawing.Size(717, 382);
            this.DataGridViewListAstrocharts.TabIndex = 53;
            this.DataGridViewListAstrocharts.Text = "EnableFiltering";
            // 
            // RadListViewAstroChartsOpen
            // 
            this.RadListViewAstroChartsOpen.Location = new System.Drawing.Point(798, 43);
            this.RadListViewAstroChartsOpen.MasterTemplate.AllowCellContextMenu = false;
            this.RadListViewAstroChartsOpen.Name = "RadListViewAstroChartsOpen";
            this.RadListViewAstroChartsOpen.Size = new System.Drawing.Size(407, 382);
            this.RadListViewAstroChartsOpen.TabIndex = 54;
            this.RadListViewAstroChartsOpen.Text = "RadListViewAstroChartsOpen";
            // 
            // RadLabelGridTitleForFiles
            // 
            this.RadLabelGridTitleForFiles.Location = new System.Drawing.Point(19, 19);
            this.RadLabelGridTitleForFiles.Name = "RadLabelGridTitleForFiles";
            this.RadLabelGridTitleForFiles.Size = new System.Drawing.Size(40, 17);
            this.RadLabelGridTitleForFiles.TabIndex = 55;
            this.RadLabelGridTitleForFiles.Text = "<html>File List</html>";
            // 
            // RadLabel1
            // 
            this.RadLabel1.Location = new System.Drawing.Point(798, 19);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(70, 17);
            this.RadLabel1.TabIndex = 254;
            this.RadLabel1.Text = "<html>Selected Files</html>";
            // 
            // frmOpenChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 468);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmOpenChart";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Open Chart";
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel1.PerformLayout();
            this.TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RadButtonDeleteFile).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonSelect).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonUnselect).EndInit();
            this.TableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RadButtonCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadListViewAstroChartsOpen.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadListViewAstroChartsOpen).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabelGridTitleForFiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel2;

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel2
        {
            get
            {
                return _TableLayoutPanel2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel2 = value;
            }
        }

        private Telerik.WinControls.UI.RadGridView _DataGridViewListAstrocharts;

        internal virtual Telerik.WinControls.UI.RadGridView DataGridViewListAstrocharts
        {
            get
            {
                return _DataGridViewListAstrocharts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.CellFormattingEventHandler var_DataGridViewListAstrocharts_CellFormatting = DataGridViewListAstrocharts_CellFormatting;
                Telerik.WinControls.UI.RowFormattingEventHandler var_DataGridViewListAstrocharts_RowFormatting = DataGridViewListAstrocharts_RowFormatting;
                Telerik.WinControls.UI.CellFormattingEventHandler var_DataGridViewListAstrocharts_ViewCellFormatting = DataGridViewListAstrocharts_ViewCellFormatting;
                if (_DataGridViewListAstrocharts != null)
                {
                    _DataGridViewListAstrocharts.CellFormatting -= var_DataGridViewListAstrocharts_CellFormatting;
                    _DataGridViewListAstrocharts.RowFormatting -= var_DataGridViewListAstrocharts_RowFormatting;
                    _DataGridViewListAstrocharts.ViewCellFormatting -= var_DataGridViewListAstrocharts_ViewCellFormatting;
                }

                _DataGridViewListAstrocharts = value;
                if (_DataGridViewListAstrocharts != null)
                {
                    _DataGridViewListAstrocharts.CellFormatting += var_DataGridViewListAstrocharts_CellFormatting;
                    _DataGridViewListAstrocharts.RowFormatting += var_DataGridViewListAstrocharts_RowFormatting;
                    _DataGridViewListAstrocharts.ViewCellFormatting += var_DataGridViewListAstrocharts_ViewCellFormatting;
                }
            }
        }

        private Telerik.WinControls.UI.RadGridView _RadListViewAstroChartsOpen;

        internal virtual Telerik.WinControls.UI.RadGridView RadListViewAstroChartsOpen
        {
            get
            {
                return _RadListViewAstroChartsOpen;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.RowFormattingEventHandler var_RadListViewAstroChartsOpen_RowFormatting = RadListViewAstroChartsOpen_RowFormatting;
                Telerik.WinControls.UI.CellFormattingEventHandler var_RadListViewAstroChartsOpen_ViewCellFormatting = RadListViewAstroChartsOpen_ViewCellFormatting;
                if (_RadListViewAstroChartsOpen != null)
                {
                    _RadListViewAstroChartsOpen.RowFormatting -= var_RadListViewAstroChartsOpen_RowFormatting;
                    _RadListViewAstroChartsOpen.ViewCellFormatting -= var_RadListViewAstroChartsOpen_ViewCellFormatting;
                }

                _RadListViewAstroChartsOpen = value;
                if (_RadListViewAstroChartsOpen != null)
                {
                    _RadListViewAstroChartsOpen.RowFormatting += var_RadListViewAstroChartsOpen_RowFormatting;
                    _RadListViewAstroChartsOpen.ViewCellFormatting += var_RadListViewAstroChartsOpen_ViewCellFormatting;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButtonSelect;

        internal virtual Telerik.WinControls.UI.RadButton RadButtonSelect
        {
            get
            {
                return _RadButtonSelect;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler var_RadButtonSelect_Click = RadButtonSelect_Click;
                if (_RadButtonSelect != null)
                {
                    _RadButtonSelect.Click -= var_RadButtonSelect_Click;
                }

                _RadButtonSelect = value;
                if (_RadButtonSelect != null)
                {
                    _RadButtonSelect.Click += var_RadButtonSelect_Click;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButtonUnselect;

        internal virtual Telerik.WinControls.UI.RadButton RadButtonUnselect
        {
            get
            {
                return _RadButtonUnselect;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler var_RadButtonUnselect_Click = RadButtonUnselect_Click;
                if (_RadButtonUnselect != null)
                {
                    _RadButtonUnselect.Click -= var_RadButtonUnselect_Click;
                }

                _RadButtonUnselect = value;
                if (_RadButtonUnselect != null)
                {
                    _RadButtonUnselect.Click += var_RadButtonUnselect_Click;
                }
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabelGridTitleForFiles;

        internal virtual Telerik.WinControls.UI.RadLabel RadLabelGridTitleForFiles
        {
            get
            {
                return _RadLabelGridTitleForFiles;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadLabelGridTitleForFiles = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButtonOK;

        internal virtual Telerik.WinControls.UI.RadButton RadButtonOK
        {
            get
            {
                return _RadButtonOK;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler var_RadButtonOK_Click = RadButtonOK_Click;
                if (_RadButtonOK != null)
                {
                    _RadButtonOK.Click -= var_RadButtonOK_Click;
                }

                _RadButtonOK = value;
                if (_RadButtonOK != null)
                {
                    _RadButtonOK.Click += var_RadButtonOK_Click;
                }
            }
        }

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel3;

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel3
        {
            get
            {
                return _TableLayoutPanel3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel3 = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButtonCancel;

        internal virtual Telerik.WinControls.UI.RadButton RadButtonCancel
        {
            get
            {
                return _RadButtonCancel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler var_RadButtonCancel_Click = RadButtonCancel_Click;
                if (_RadButtonCancel != null)
                {
                    _RadButtonCancel.Click -= var_RadButtonCancel_Click;
                }

                _RadButtonCancel = value;
                if (_RadButtonCancel != null)
                {
                    _RadButtonCancel.Click += var_RadButtonCancel_Click;
                }
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel1;

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel1
        {
            get
            {
                return _RadLabel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel1 = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButtonDeleteFile;

        internal virtual Telerik.WinControls.UI.RadButton RadButtonDeleteFile
        {
            get
            {
                return _RadButtonDeleteFile;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler var_RadButtonDeleteFile_Click = RadButtonDeleteFile_Click;
                if (_RadButtonDeleteFile != null)
                {
                    _RadButtonDeleteFile.Click -= var_RadButtonDeleteFile_Click;
                }

                _RadButtonDeleteFile = value;
                if (_RadButtonDeleteFile != null)
                {
                    _RadButtonDeleteFile.Click += var_RadButtonDeleteFile_Click;
                }
            }
        }

        private System.Windows.Forms.HelpProvider _HelpProvider;

        internal virtual System.Windows.Forms.HelpProvider HelpProvider
        {
            get
            {
                return _HelpProvider;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _HelpProvider = value;
            }
        }
    }
}
