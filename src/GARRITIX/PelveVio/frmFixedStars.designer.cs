namespace GARRITIX.PelveVio
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmFixedStars : global::Telerik.WinControls.UI.RadForm
    {
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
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
        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            RadGridViewFixedStars = new global::Telerik.WinControls.UI.RadGridView();
            RadButtonClose = new global::Telerik.WinControls.UI.RadButton();
            RadLabel1 = new global::Telerik.WinControls.UI.RadLabel();
            SuspendLayout();
            // 
            // RadGridViewFixedStars
            // 
            RadGridViewFixedStars.AccessibleDescription = "Fixed Stars";
            RadGridViewFixedStars.AccessibleName = "Fixed Stars";
            RadGridViewFixedStars.Location = new global::System.Drawing.Point(12, 33);
            RadGridViewFixedStars.Name = "RadGridViewFixedStars";
            RadGridViewFixedStars.Size = new global::System.Drawing.Size(496, 299);
            RadGridViewFixedStars.TabIndex = 0;
            RadGridViewFixedStars.Text = "RadGridView1";
            // 
            // RadButtonClose
            // 
            RadButtonClose.Location = new global::System.Drawing.Point(398, 338);
            RadButtonClose.Name = "RadButtonClose";
            RadButtonClose.Size = new global::System.Drawing.Size(110, 24);
            RadButtonClose.TabIndex = 1;
            RadButtonClose.Text = "&Close";
            // 
            // RadLabel1
            // 
            RadLabel1.Location = new global::System.Drawing.Point(12, 9);
            RadLabel1.Name = "RadLabel1";
            RadLabel1.Size = new global::System.Drawing.Size(200, 18);
            RadLabel1.TabIndex = 2;
            RadLabel1.Text = "Fixed Star Conjunctions";
            // 
            // frmFixedStars
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(522, 370);
            Controls.Add(RadLabel1);
            Controls.Add(RadButtonClose);
            Controls.Add(RadGridViewFixedStars);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmFixedStars";
            SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            Text = "Fixed Stars";
            ResumeLayout(false);
            PerformLayout();
        }

        private global::Telerik.WinControls.UI.RadGridView _RadGridViewFixedStars;

        internal virtual global::Telerik.WinControls.UI.RadGridView RadGridViewFixedStars
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadGridViewFixedStars;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var evHandler = new global::Telerik.WinControls.UI.CellFormattingEventHandler(RadGridViewFixedStars_CellFormatting);
                if (_RadGridViewFixedStars is object)
                {
                    _RadGridViewFixedStars.CellFormatting -= evHandler;
                }

                _RadGridViewFixedStars = value;
                if (_RadGridViewFixedStars is object)
                {
                    _RadGridViewFixedStars.CellFormatting += evHandler;
                }
            }
        }

        private global::Telerik.WinControls.UI.RadButton _RadButtonClose;

        internal virtual global::Telerik.WinControls.UI.RadButton RadButtonClose
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadButtonClose;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var evHandler = new global::System.EventHandler(RadButtonClose_Click);
                if (_RadButtonClose is object)
                {
                    _RadButtonClose.Click -= evHandler;
                }

                _RadButtonClose = value;
                if (_RadButtonClose is object)
                {
                    _RadButtonClose.Click += evHandler;
                }
            }
        }

        internal global::Telerik.WinControls.UI.RadLabel RadLabel1;
    }
}
