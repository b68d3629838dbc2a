using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARRITIX.PelveVio
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAllAstrolCharts : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.DataGridViewListAstrocharts = new Telerik.WinControls.UI.RadGridView();
            this.RadButtonClose = new Telerik.WinControls.UI.RadButton();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts.MasterTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonClose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            //TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 3;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 1.060071f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 98.93993f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Absolute, 29f));
            this.TableLayoutPanel1.Controls.Add(this.DataGridViewListAstrocharts, 1, 2);
            this.TableLayoutPanel1.Controls.Add(this.RadButtonClose, 1, 3);
            this.TableLayoutPanel1.Controls.Add(this.RadLabel1, 1, 4);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 5;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 4.728133f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 5.200945f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 83.01282f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 27f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 7.371795f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(1284, 421);
            this.TableLayoutPanel1.TabIndex = 0;
            // 
            //DataGridViewListAstrocharts
            // 
            this.DataGridViewListAstrocharts.Dock = DockStyle.Fill;
            DataGridViewListAstrocharts.Location = new Point(16, 41);
            this.DataGridViewListAstrocharts.Name = "DataGridViewListAstrocharts";
            this.DataGridViewListAstrocharts.Size = new System.Drawing.Size(1235, 320);
            this.DataGridViewListAstrocharts.TabIndex = 55;
            this.DataGridViewListAstrocharts.TabStop = false;
            this.DataGridViewListAstrocharts.Text = "DataGridViewListAstrocharts";
            // 
            //RadButtonClose
            // 
            this.RadButtonClose.Dock = DockStyle.Right;
            this.RadButtonClose.Location = new System.Drawing.Point(1141, 367);
            this.RadButtonClose.Name = "RadButtonClose";
            this.RadButtonClose.Size = new System.Drawing.Size(110, 21);
            this.RadButtonClose.TabIndex = 56;
            this.RadButtonClose.Text = "&Close";
            // 
            //RadLabel1
            // 
            this.RadLabel1.Location = new System.Drawing.Point(16, 394);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(209, 18);
            this.RadLabel1.TabIndex = 57;
            this.RadLabel1.Text = "Double-click a record to view Comments";
            // 
            //frmAllAstrolCharts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 421);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmAllAstrolCharts";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "All Astro Charts - details";
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewListAstrocharts).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonClose).EndInit();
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

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private Telerik.WinControls.UI.RadGridView _DataGridViewListAstrocharts;

        internal virtual Telerik.WinControls.UI.RadGridView DataGridViewListAstrocharts
        {
            get
            {
                return _DataGridViewListAstrocharts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_DataGridViewListAstrocharts = _DataGridViewListAstrocharts;
                if (withEventsField_DataGridViewListAstrocharts != null)
                {
                    withEventsField_DataGridViewListAstrocharts.CellDoubleClick -= DataGridViewListAstrocharts_CellDoubleClick;
                    withEventsField_DataGridViewListAstrocharts.ViewCellFormatting -= DataGridViewListAstrocharts_ViewCellFormatting;
                    withEventsField_DataGridViewListAstrocharts.ViewRowFormatting -= DataGridViewListAstrocharts_ViewRowFormatting;
                    withEventsField_DataGridViewListAstrocharts.GroupSummaryEvaluate -= DataGridViewListAstrocharts_GroupSummaryEvaluate;
                }

                _DataGridViewListAstrocharts = value;
                if (_DataGridViewListAstrocharts != null)
                {
                    _DataGridViewListAstrocharts.CellDoubleClick += DataGridViewListAstrocharts_CellDoubleClick;
                    _DataGridViewListAstrocharts.ViewCellFormatting += DataGridViewListAstrocharts_ViewCellFormatting;
                    _DataGridViewListAstrocharts.ViewRowFormatting += DataGridViewListAstrocharts_ViewRowFormatting;
                    _DataGridViewListAstrocharts.GroupSummaryEvaluate += DataGridViewListAstrocharts_GroupSummaryEvaluate;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButtonClose;

        internal virtual Telerik.WinControls.UI.RadButton RadButtonClose
        {
            get
            {
                return _RadButtonClose;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_RadButtonClose = _RadButtonClose;
                if (withEventsField_RadButtonClose != null)
                {
                    withEventsField_RadButtonClose.Click -= RadButtonClose_Click;
                }

                _RadButtonClose = value;
                if (_RadButtonClose != null)
                {
                    _RadButtonClose.Click += RadButtonClose_Click;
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

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel1 = value;
            }
        }
    }
}
