namespace GARRITIX.PelveVio
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDignitiesDebilities : global::Telerik.WinControls.UI.RadForm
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
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmDignitiesDebilities));
            RadGridViewDignitiesDebilities = new global::Telerik.WinControls.UI.RadGridView();
            RadButtonClose = new global::Telerik.WinControls.UI.RadButton();
            RadLabel1 = new global::Telerik.WinControls.UI.RadLabel();
            ((global::System.ComponentModel.ISupportInitialize)RadGridViewDignitiesDebilities).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadGridViewDignitiesDebilities.MasterTemplate).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadButtonClose).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // RadGridViewDignitiesDebilities
            // 
            RadGridViewDignitiesDebilities.AccessibleDescription = "Dignities & Debilities";
            RadGridViewDignitiesDebilities.AccessibleName = "Dignities & Debilities";
            RadGridViewDignitiesDebilities.Location = new global::System.Drawing.Point(12, 33);
            RadGridViewDignitiesDebilities.Name = "RadGridViewDignitiesDebilities";
            RadGridViewDignitiesDebilities.Size = new global::System.Drawing.Size(496, 199);
            RadGridViewDignitiesDebilities.TabIndex = 0;
            RadGridViewDignitiesDebilities.Text = "RadGridView1";
            // 
            // RadButtonClose
            // 
            RadButtonClose.Location = new global::System.Drawing.Point(398, 238);
            RadButtonClose.Name = "RadButtonClose";
            RadButtonClose.Size = new global::System.Drawing.Size(110, 24);
            RadButtonClose.TabIndex = 1;
            RadButtonClose.Text = "&Close";
            // 
            // RadLabel1
            // 
            RadLabel1.Location = new global::System.Drawing.Point(12, 9);
            RadLabel1.Name = "RadLabel1";
            RadLabel1.Size = new global::System.Drawing.Size(138, 18);
            RadLabel1.TabIndex = 6;
            RadLabel1.Text = "Natal Dignites && Debilities";
            // 
            // frmDignitiesDebilities
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(522, 270);
            Controls.Add(RadLabel1);
            Controls.Add(RadButtonClose);
            Controls.Add(RadGridViewDignitiesDebilities);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmDignitiesDebilities";
            RootElement.ApplyShapeToControl = true;
            SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            Text = "Basic Dignities & Debilities";
            ((global::System.ComponentModel.ISupportInitialize)RadGridViewDignitiesDebilities.MasterTemplate).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadGridViewDignitiesDebilities).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadButtonClose).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private global::Telerik.WinControls.UI.RadGridView _RadGridViewDignitiesDebilities;

        internal virtual global::Telerik.WinControls.UI.RadGridView RadGridViewDignitiesDebilities
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadGridViewDignitiesDebilities;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var evHandler = new global::Telerik.WinControls.UI.CellFormattingEventHandler(RadGridViewDignitiesDebilities_ViewCellFormatting);
                var evHandler1 = new global::Telerik.WinControls.UI.CellFormattingEventHandler(RadGridViewDignitiesDebilities_CellFormatting);
                if (_RadGridViewDignitiesDebilities is object)
                {
                    _RadGridViewDignitiesDebilities.ViewCellFormatting -= evHandler;
                    _RadGridViewDignitiesDebilities.CellFormatting -= evHandler1;
                }

                _RadGridViewDignitiesDebilities = value;
                if (_RadGridViewDignitiesDebilities is object)
                {
                    _RadGridViewDignitiesDebilities.ViewCellFormatting += evHandler;
                    _RadGridViewDignitiesDebilities.CellFormatting += evHandler1;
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

        private global::Telerik.WinControls.UI.RadLabel _RadLabel1;

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadLabel1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel1 = value;
            }
        }
    }
}
