using Microsoft.VisualBasic.CompilerServices;

namespace GARRITIX.PelveVio {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAstroFilenameDialog : global::Telerik.WinControls.UI.RadForm {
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

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadTextBoxControlFileName")]
        private global::Telerik.WinControls.UI.RadTextBoxControl _RadTextBoxControlFileName;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadButtonOk")]
        private global::Telerik.WinControls.UI.RadButton _RadButtonOk;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadLabel1")]
        private global::Telerik.WinControls.UI.RadLabel _RadLabel1;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadButtonCancel")]
        private global::Telerik.WinControls.UI.RadButton _RadButtonCancel;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadTextBoxControlComment")]
        private global::Telerik.WinControls.UI.RadTextBoxControl _RadTextBoxControlComment;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadLabel2")]
        private global::Telerik.WinControls.UI.RadLabel _RadLabel2;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadLabel3")]
        private global::Telerik.WinControls.UI.RadLabel _RadLabel3;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            RadTextBoxControlFileName = new global::Telerik.WinControls.UI.RadTextBoxControl();
            RadButtonOk = new global::Telerik.WinControls.UI.RadButton();
            RadLabel1 = new global::Telerik.WinControls.UI.RadLabel();
            RadButtonCancel = new global::Telerik.WinControls.UI.RadButton();
            RadTextBoxControlComment = new global::Telerik.WinControls.UI.RadTextBoxControl();
            RadLabel2 = new global::Telerik.WinControls.UI.RadLabel();
            RadLabel3 = new global::Telerik.WinControls.UI.RadLabel();
            ((global::System.ComponentModel.ISupportInitialize)RadTextBoxControlFileName).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadButtonOk).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadButtonCancel).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadTextBoxControlComment).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel2).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel3).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // RadTextBoxControlFileName
            // 
            RadTextBoxControlFileName.Location = new global::System.Drawing.Point(85, 13);
            RadTextBoxControlFileName.Name = "RadTextBoxControlFileName";
            RadTextBoxControlFileName.Size = new global::System.Drawing.Size(289, 22);
            RadTextBoxControlFileName.TabIndex = 1;
            // 
            // RadButtonOk
            // 
            RadButtonOk.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            RadButtonOk.Location = new global::System.Drawing.Point(380, 88);
            RadButtonOk.Name = "RadButtonOk";
            RadButtonOk.Size = new global::System.Drawing.Size(110, 24);
            RadButtonOk.TabIndex = 3;
            RadButtonOk.Text = "&OK";
            // 
            // RadLabel1
            // 
            RadLabel1.Location = new global::System.Drawing.Point(9, 13);
            RadLabel1.Name = "RadLabel1";
            RadLabel1.Size = new global::System.Drawing.Size(59, 18);
            RadLabel1.TabIndex = 2;
            RadLabel1.Text = "File Name:";
            // 
            // RadButtonCancel
            // 
            RadButtonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            RadButtonCancel.Location = new global::System.Drawing.Point(380, 118);
            RadButtonCancel.Name = "RadButtonCancel";
            RadButtonCancel.Size = new global::System.Drawing.Size(110, 24);
            RadButtonCancel.TabIndex = 4;
            RadButtonCancel.Text = "&Cancel";
            // 
            // RadTextBoxControlComment
            // 
            RadTextBoxControlComment.IsReadOnly = false;
            RadTextBoxControlComment.Location = new global::System.Drawing.Point(85, 39);
            RadTextBoxControlComment.Multiline = true;
            RadTextBoxControlComment.Name = "RadTextBoxControlComment";
            RadTextBoxControlComment.Size = new global::System.Drawing.Size(289, 104);
            RadTextBoxControlComment.TabIndex = 2;
            // 
            // RadLabel2
            // 
            RadLabel2.Location = new global::System.Drawing.Point(12, 39);
            RadLabel2.Name = "RadLabel2";
            RadLabel2.Size = new global::System.Drawing.Size(38, 18);
            RadLabel2.TabIndex = 4;
            RadLabel2.Text = "Notes:";
            // 
            // RadLabel3
            // 
            RadLabel3.Location = new global::System.Drawing.Point(85, 149);
            RadLabel3.Name = "RadLabel3";
            RadLabel3.Size = new global::System.Drawing.Size(101, 18);
            RadLabel3.TabIndex = 5;
            RadLabel3.Text = "Return for new line";
            // 
            // frmAstroFilenameDialog
            // 
            this.AcceptButton = (global::System.Windows.Forms.IButtonControl)RadButtonOk;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = (global::System.Windows.Forms.IButtonControl)RadButtonCancel;
            this.ClientSize = new global::System.Drawing.Size(502, 173);
            this.Controls.Add(RadLabel3);
            this.Controls.Add(RadLabel2);
            this.Controls.Add(RadTextBoxControlComment);
            this.Controls.Add(RadButtonCancel);
            this.Controls.Add(RadLabel1);
            this.Controls.Add(RadButtonOk);
            this.Controls.Add(RadTextBoxControlFileName);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAstroFilenameDialog";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Name - Aspects SelectedCit";
            this.TopMost = true;
            ((global::System.ComponentModel.ISupportInitialize)RadTextBoxControlFileName).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadButtonOk).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadButtonCancel).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadTextBoxControlComment).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel2).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)RadLabel3).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual global::Telerik.WinControls.UI.RadTextBoxControl RadTextBoxControlFileName {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadTextBoxControlFileName;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadTextBoxControlFileName = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadButton RadButtonOk {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadButtonOk;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler _RadButtonOk_Click = RadButtonOk_Click;
                if (_RadButtonOk != null) {
                    _RadButtonOk.Click -= _RadButtonOk_Click;
                }

                _RadButtonOk = value;
                if (_RadButtonOk != null) {
                    _RadButtonOk.Click += _RadButtonOk_Click;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel1 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadLabel1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadLabel1 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadButton RadButtonCancel {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadButtonCancel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler _RadButtonCancel_Click = RadButtonCancel_Click;
                if (_RadButtonCancel != null) {
                    _RadButtonCancel.Click -= _RadButtonCancel_Click;
                }

                _RadButtonCancel = value;
                if (_RadButtonCancel != null) {
                    _RadButtonCancel.Click += _RadButtonCancel_Click;
                }
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadTextBoxControl RadTextBoxControlComment {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadTextBoxControlComment;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadTextBoxControlComment = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel2 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadLabel2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadLabel2 = value;
            }
        }

        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel3 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _RadLabel3;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _RadLabel3 = value;
            }
        }
    }
}
