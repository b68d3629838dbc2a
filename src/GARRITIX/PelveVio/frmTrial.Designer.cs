namespace GARRITIX.PelveVio
{
    partial class frmTrial
    {
        private System.ComponentModel.IContainer components = null;

        internal Telerik.WinControls.UI.RadLabel lblTrialMessage;
        internal Telerik.WinControls.UI.RadButton RadButtonActDeact;
        internal Telerik.WinControls.UI.RadButton btnExtendTrial;

        [System.Diagnostics.DebuggerNonUserCode]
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

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.lblTrialMessage = new Telerik.WinControls.UI.RadLabel();
            this.RadButtonActDeact = new Telerik.WinControls.UI.RadButton();
            this.btnExtendTrial = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblTrialMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonActDeact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendTrial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTrialMessage
            // 
            this.lblTrialMessage.Location = new System.Drawing.Point(13, 100);
            this.lblTrialMessage.Name = "lblTrialMessage";
            this.lblTrialMessage.Size = new System.Drawing.Size(102, 18);
            this.lblTrialMessage.TabIndex = 0;
            this.lblTrialMessage.Text = "Your trial expires in";
            // 
            // RadButtonActDeact
            // 
            this.RadButtonActDeact.Location = new System.Drawing.Point(13, 26);
            this.RadButtonActDeact.Name = "RadButtonActDeact";
            this.RadButtonActDeact.Size = new System.Drawing.Size(195, 24);
            this.RadButtonActDeact.TabIndex = 1;
            this.RadButtonActDeact.Text = "Deactivate";
            this.RadButtonActDeact.Click += new System.EventHandler(this.RadButtonActDeact_Click);
            // 
            // btnExtendTrial
            // 
            this.btnExtendTrial.Location = new System.Drawing.Point(291, 100);
            this.btnExtendTrial.Name = "btnExtendTrial";
            this.btnExtendTrial.Size = new System.Drawing.Size(110, 24);
            this.btnExtendTrial.TabIndex = 2;
            this.btnExtendTrial.Text = "Extend Trial";
            this.btnExtendTrial.Visible = false;
            this.btnExtendTrial.Click += new System.EventHandler(this.btnExtendTrial_Click);
            // 
            // frmTrial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 151);
            this.Controls.Add(this.btnExtendTrial);
            this.Controls.Add(this.RadButtonActDeact);
            this.Controls.Add(this.lblTrialMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrial";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "PelveVio Licensing";
            ((System.ComponentModel.ISupportInitialize)(this.lblTrialMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonActDeact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendTrial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
