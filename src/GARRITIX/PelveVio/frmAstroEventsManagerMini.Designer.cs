#pragma warning disable CS1591
namespace GARRITIX.PelveVio
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAstroEventsManagerMini : global::Telerik.WinControls.UI.RadForm
    {
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private global::System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

        internal virtual global::Telerik.WinControls.UI.RadGridView RadGridViewAstroEvents
        {
            get
            {
                return _RadGridViewAstroEvents;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var cellClickEventHandler = new global::Telerik.WinControls.UI.GridViewCellEventHandler(RadGridViewAstroEvents_CellClick);
                var viewCellFormattingEventHandler = new global::Telerik.WinControls.UI.CellFormattingEventHandler(DataGridViewListAstrocharts_ViewCellFormatting);
                var cellFormattingEventHandler = new global::Telerik.WinControls.UI.CellFormattingEventHandler(RadGridViewAstroEvents_CellFormatting);
                var groupSummaryEvaluateEventHandler = new global::Telerik.WinControls.UI.GroupSummaryEvaluateEventHandler(DataGridViewListAstrocharts_GroupSummaryEvaluate);
                if (_RadGridViewAstroEvents is not null)
                {
                    _RadGridViewAstroEvents.CellClick -= cellClickEventHandler;
                    _RadGridViewAstroEvents.ViewCellFormatting -= viewCellFormattingEventHandler;
                    _RadGridViewAstroEvents.CellFormatting -= cellFormattingEventHandler;
                    _RadGridViewAstroEvents.GroupSummaryEvaluate -= groupSummaryEvaluateEventHandler;
                }

                _RadGridViewAstroEvents = value;
                if (_RadGridViewAstroEvents is not null)
                {
                    _RadGridViewAstroEvents.CellClick += cellClickEventHandler;
                    _RadGridViewAstroEvents.ViewCellFormatting += viewCellFormattingEventHandler;
                    _RadGridViewAstroEvents.CellFormatting += cellFormattingEventHandler;
                    _RadGridViewAstroEvents.GroupSummaryEvaluate += groupSummaryEvaluateEventHandler;
                }
            }
        }

        private global::Telerik.WinControls.UI.RadGridView _RadGridViewAstroEvents;

        internal virtual global::Telerik.WinControls.UI.RadCheckBox RadCheckBoxEditAspectText
        {
            get
            {
                return _RadCheckBoxEditAspectText;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadCheckBoxEditAspectText = value;
            }
        }

        private global::Telerik.WinControls.UI.RadCheckBox _RadCheckBoxEditAspectText;

        internal virtual global::System.Windows.Forms.HelpProvider HelpProvider
        {
            get
            {
                return _HelpProvider;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _HelpProvider = value;
            }
        }

        private global::System.Windows.Forms.HelpProvider _HelpProvider;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAstroEventsManagerMini));
            TableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            RadGridViewAstroEvents = new global::Telerik.WinControls.UI.RadGridView();
            RadCheckBoxEditAspectText = new global::Telerik.WinControls.UI.RadCheckBox();
            HelpProvider = new global::System.Windows.Forms.HelpProvider();
            TableLayoutPanel1.SuspendLayout();
            (( global::System.ComponentModel.ISupportInitialize )RadGridViewAstroEvents).BeginInit();
            (( global::System.ComponentModel.ISupportInitialize )RadGridViewAstroEvents.MasterTemplate).BeginInit();
            RadGridViewAstroEvents.SuspendLayout();
            (( global::System.ComponentModel.ISupportInitialize )RadCheckBoxEditAspectText).BeginInit();
            (( global::System.ComponentModel.ISupportInitialize )this).BeginInit();
            SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 0.9637009f));
            TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 96.76113f));
            TableLayoutPanel1.Controls.Add(RadGridViewAstroEvents, 1, 0);
            TableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 67.60259f));
            TableLayoutPanel1.Size = new global::System.Drawing.Size(351, 247);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // RadGridViewAstroEvents
            // 
            RadGridViewAstroEvents.Controls.Add(RadCheckBoxEditAspectText);
            RadGridViewAstroEvents.Dock = global::System.Windows.Forms.DockStyle.Fill;
            RadGridViewAstroEvents.Location = new global::System.Drawing.Point(6, 3);
            // 
            // RadGridViewAstroEvents
            // 
            RadGridViewAstroEvents.Name = "RadGridViewAstroEvents";
            RadGridViewAstroEvents.Size = new global::System.Drawing.Size(342, 241);
            RadGridViewAstroEvents.TabIndex = 55;
            RadGridViewAstroEvents.TabStop = false;
            RadGridViewAstroEvents.Text = "DataGridViewListAstrocharts";
            // 
            // RadCheckBoxEditAspectText
            // 
            RadCheckBoxEditAspectText.Location = new global::System.Drawing.Point(130, 248);
            RadCheckBoxEditAspectText.Name = "RadCheckBoxEditAspectText";
            RadCheckBoxEditAspectText.Size = new global::System.Drawing.Size(98, 18);
            RadCheckBoxEditAspectText.TabIndex = 57;
            RadCheckBoxEditAspectText.Text = "Edit Aspect text";
            RadCheckBoxEditAspectText.Visible = false;
            // 
            // frmAstroEventsManagerMini
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(351, 247);
            Controls.Add(TableLayoutPanel1);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmAstroEventsManagerMini";
            RootElement.ApplyShapeToControl = true;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Event Manager Viewable";
            TopMost = true;
            TableLayoutPanel1.ResumeLayout(false);
            (( global::System.ComponentModel.ISupportInitialize )RadGridViewAstroEvents.MasterTemplate).EndInit();
            (( global::System.ComponentModel.ISupportInitialize )RadGridViewAstroEvents).EndInit();
            RadGridViewAstroEvents.ResumeLayout(false);
            RadGridViewAstroEvents.PerformLayout();
            (( global::System.ComponentModel.ISupportInitialize )RadCheckBoxEditAspectText).EndInit();
            (( global::System.ComponentModel.ISupportInitialize )this).EndInit();
            ResumeLayout(false);
        }
    }
}
#pragma warning restore CS1591
