using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;

namespace GARRITIX.PelveVio {

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAstroLayout : global::Telerik.WinControls.UI.RadForm {

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadMenuLayout")]
        private global::Telerik.WinControls.UI.RadMenu _RadMenuLayout;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadMenuItem1")]
        private global::Telerik.WinControls.UI.RadMenuItem _RadMenuItem1;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadMenuItem2")]
        private global::Telerik.WinControls.UI.RadMenuItem _RadMenuItem2;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadMenuItemShowTitles")]
        private global::Telerik.WinControls.UI.RadMenuItem _RadMenuItemShowTitles;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadCheckBoxSyncWithChart")]
        private global::Telerik.WinControls.UI.RadCheckBox _RadCheckBoxSyncWithChart;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadCheckBoxAspectLines")]
        private global::Telerik.WinControls.UI.RadCheckBox _RadCheckBoxAspectLines;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("TableLayoutPanelMain")]
        private global::System.Windows.Forms.TableLayoutPanel _TableLayoutPanelMain;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadPanelLayout")]
        private global::Telerik.WinControls.UI.RadPanel _RadPanelLayout;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            RadMenuLayout = new global::Telerik.WinControls.UI.RadMenu();
            RadMenuItem1 = new global::Telerik.WinControls.UI.RadMenuItem();
            RadMenuItem2 = new global::Telerik.WinControls.UI.RadMenuItem();
            RadMenuItemShowTitles = new global::Telerik.WinControls.UI.RadMenuItem();
            RadCheckBoxSyncWithChart = new global::Telerik.WinControls.UI.RadCheckBox();
            RadCheckBoxAspectLines = new global::Telerik.WinControls.UI.RadCheckBox();
            TableLayoutPanelMain = new global::System.Windows.Forms.TableLayoutPanel();
            RadPanelLayout = new global::Telerik.WinControls.UI.RadPanel();
            ((global::System.ComponentModel.ISupportInitialize)RadMenuLayout).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadCheckBoxSyncWithChart).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadCheckBoxAspectLines).BeginInit();
            TableLayoutPanelMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)RadPanelLayout).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // RadMenuLayout
            // 
            RadMenuLayout.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            RadMenuItem1,
            RadMenuItem2});
            RadMenuLayout.Location = new global::System.Drawing.Point(0, 0);
            RadMenuLayout.Name = "RadMenuLayout";
            RadMenuLayout.Size = new global::System.Drawing.Size(864, 20);
            RadMenuLayout.TabIndex = 0;
            RadMenuLayout.Text = "RadMenu1";
            // 
            // RadMenuItem1
            // 
            RadMenuItem1.AccessibleDescription = "File";
            RadMenuItem1.AccessibleName = "File";
            RadMenuItem1.Name = "RadMenuItem1";
            RadMenuItem1.Text = "File";
            // 
            // RadMenuItem2
            // 
            RadMenuItem2.AccessibleDescription = "Chart";
            RadMenuItem2.AccessibleName = "Chart";
            RadMenuItem2.Items.AddRange(new global::Telerik.WinControls.RadItem[] { RadMenuItemShowTitles });
            RadMenuItem2.Name = "RadMenuItem2";
            RadMenuItem2.Text = "Chart";
            // 
            // RadMenuItemShowTitles
            // 
            RadMenuItemShowTitles.AccessibleDescription = "Show Titles";
            RadMenuItemShowTitles.AccessibleName = "Show Titles";
            RadMenuItemShowTitles.Name = "RadMenuItemShowTitles";
            RadMenuItemShowTitles.Text = "Show Titles";
            // 
            // RadCheckBoxSyncWithChart
            // 
            RadCheckBoxSyncWithChart.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            RadCheckBoxSyncWithChart.Location = new global::System.Drawing.Point(0, 441);
            RadCheckBoxSyncWithChart.Name = "RadCheckBoxSyncWithChart";
            RadCheckBoxSyncWithChart.Size = new global::System.Drawing.Size(100, 18);
            RadCheckBoxSyncWithChart.TabIndex = 258;
            RadCheckBoxSyncWithChart.Text = "Sync With Chart";
            // 
            // RadCheckBoxAspectLines
            // 
            RadCheckBoxAspectLines.Location = new global::System.Drawing.Point(155, 441);
            RadCheckBoxAspectLines.Name = "RadCheckBoxAspectLines";
            RadCheckBoxAspectLines.Size = new global::System.Drawing.Size(82, 18);
            RadCheckBoxAspectLines.TabIndex = 264;
            RadCheckBoxAspectLines.Text = "Aspect Lines";
            // 
            // TableLayoutPanelMain
            // 
            TableLayoutPanelMain.ColumnCount = 2;
            TableLayoutPanelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, (float)84.80698));
            TableLayoutPanelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, (float)15.19303));
            TableLayoutPanelMain.Controls.Add(RadPanelLayout, 0, 0);
            TableLayoutPanelMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanelMain.Location = new global::System.Drawing.Point(0, 20);
            TableLayoutPanelMain.Name = "TableLayoutPanelMain";
            TableLayoutPanelMain.RowCount = 1;
            TableLayoutPanelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, (float)50));
            TableLayoutPanelMain.Size = new global::System.Drawing.Size(864, 421);
            TableLayoutPanelMain.TabIndex = 265;
            // 
            // RadPanelLayout
            // 
            RadPanelLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
            RadPanelLayout.Location = new global::System.Drawing.Point(3, 3);
            RadPanelLayout.Name = "RadPanelLayout";
            RadPanelLayout.Size = new global::System.Drawing.Size(726, 415);
            RadPanelLayout.TabIndex = 0;
            RadPanelLayout.Text = "RadPanel1";
            // 
            // frmAstroLayout
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(864, 459);
            this.Controls.Add(TableLayoutPanelMain);
            this.Controls.Add(RadCheckBoxAspectLines);
            this.Controls.Add(RadCheckBoxSyncWithChart);
            this.Controls.Add(RadMenuLayout);
            this.Name = "frmAstroLayout";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Layout";
            ((global::System.ComponentModel.ISupportInitialize)RadMenuLayout).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadCheckBoxSyncWithChart).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadCheckBoxAspectLines).EndInit();
            TableLayoutPanelMain.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)RadPanelLayout).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual global::Telerik.WinControls.UI.RadMenu RadMenuLayout {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadMenuLayout;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadMenuLayout = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadMenuItem RadMenuItem1 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadMenuItem1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadMenuItem1 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadMenuItem RadMenuItem2 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadMenuItem2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadMenuItem2 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadMenuItem RadMenuItemShowTitles {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadMenuItemShowTitles;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadMenuItemShowTitles = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox RadCheckBoxSyncWithChart {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadCheckBoxSyncWithChart;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadCheckBoxSyncWithChart = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadCheckBox RadCheckBoxAspectLines {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadCheckBoxAspectLines;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadCheckBoxAspectLines = value;
            }
        }

        internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanelMain {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _TableLayoutPanelMain;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanelMain = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadPanel RadPanelLayout {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadPanelLayout;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.Windows.Forms.PaintEventHandler _RadPanelLayout_Paint = RadPanelLayout_Paint;
                if (_RadPanelLayout != null) {
                    _RadPanelLayout.Paint -= _RadPanelLayout_Paint;
                }

                _RadPanelLayout = value;
                if (_RadPanelLayout != null) {
                    _RadPanelLayout.Paint += _RadPanelLayout_Paint;
                }
            }
        }
    }

}
