using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;
namespace GARRITIX.PelveVio
{
    [DesignerGenerated()]
    public partial class frmThemes : Telerik.WinControls.UI.RadForm
    {

        // Form overrides dispose to clean up the component list.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThemes));
            this.RadGroupBoxThemes = new Telerik.WinControls.UI.RadGroupBox();
            this.VisualStudio2012Light = new Telerik.WinControls.UI.RadRadioButton();
            this.TelerikMetro = new Telerik.WinControls.UI.RadRadioButton();
            this.TelerikMetroBlue = new Telerik.WinControls.UI.RadRadioButton();
            this.Office2013Light = new Telerik.WinControls.UI.RadRadioButton();
            this.Office2013Dark = new Telerik.WinControls.UI.RadRadioButton();
            this.Windows8 = new Telerik.WinControls.UI.RadRadioButton();
            this.HighContrastBlack = new Telerik.WinControls.UI.RadRadioButton();
            this.Windows7 = new Telerik.WinControls.UI.RadRadioButton();
            this.Breeze = new Telerik.WinControls.UI.RadRadioButton();
            this.Desert = new Telerik.WinControls.UI.RadRadioButton();
            this.Office2010Silver = new Telerik.WinControls.UI.RadRadioButton();
            this.Office2010Blue = new Telerik.WinControls.UI.RadRadioButton();
            this.Office2010BlueTheme1 = new Telerik.WinControls.Themes.Office2010BlueTheme();
            this.RadButtonOK = new Telerik.WinControls.UI.RadButton();
            this.RadButtonCancel = new Telerik.WinControls.UI.RadButton();
            this.Office2010Black = new Telerik.WinControls.UI.RadRadioButton();
            this.VisualStudio2012Dark = new Telerik.WinControls.UI.RadRadioButton();
            ((System.ComponentModel.ISupportInitialize)this.RadGroupBoxThemes).BeginInit();
            this.RadGroupBoxThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.VisualStudio2012Light).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.TelerikMetro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.TelerikMetroBlue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2013Light).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2013Dark).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Windows8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.HighContrastBlack).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Windows7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Breeze).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Desert).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2010Silver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2010Blue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2010Black).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.VisualStudio2012Dark).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            //RadGroupBoxThemes
            //
            this.RadGroupBoxThemes.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBoxThemes.Controls.Add(this.VisualStudio2012Dark);
            this.RadGroupBoxThemes.Controls.Add(this.Office2010Black);
            this.RadGroupBoxThemes.Controls.Add(this.VisualStudio2012Light);
            this.RadGroupBoxThemes.Controls.Add(this.TelerikMetro);
            this.RadGroupBoxThemes.Controls.Add(this.TelerikMetroBlue);
            this.RadGroupBoxThemes.Controls.Add(this.Office2013Light);
            this.RadGroupBoxThemes.Controls.Add(this.Office2013Dark);
            this.RadGroupBoxThemes.Controls.Add(this.Windows8);
            this.RadGroupBoxThemes.Controls.Add(this.HighContrastBlack);
            this.RadGroupBoxThemes.Controls.Add(this.Windows7);
            this.RadGroupBoxThemes.Controls.Add(this.Breeze);
            this.RadGroupBoxThemes.Controls.Add(this.Desert);
            this.RadGroupBoxThemes.Controls.Add(this.Office2010Silver);
            this.RadGroupBoxThemes.Controls.Add(this.Office2010Blue);
            this.RadGroupBoxThemes.HeaderText = "Themes";
            this.RadGroupBoxThemes.Location = new System.Drawing.Point(12, 12);
            this.RadGroupBoxThemes.Name = "RadGroupBoxThemes";
            this.RadGroupBoxThemes.Size = new System.Drawing.Size(374, 205);
            this.RadGroupBoxThemes.TabIndex = 0;
            this.RadGroupBoxThemes.TabStop = false;
            this.RadGroupBoxThemes.Text = "Themes";
            //VisualStudio2012Light
            //
            this.VisualStudio2012Light.Location = new System.Drawing.Point(228, 128);
            this.VisualStudio2012Light.Name = "VisualStudio2012Light";
            this.VisualStudio2012Light.Size = new System.Drawing.Size(89, 18);
            this.VisualStudio2012Light.TabIndex = 11;
            this.VisualStudio2012Light.Text = "VS 2012 Light";
            //TelerikMetro
            //
            this.TelerikMetro.Location = new System.Drawing.Point(228, 104);
            this.TelerikMetro.Name = "TelerikMetro";
            this.TelerikMetro.Size = new System.Drawing.Size(84, 18);
            this.TelerikMetro.TabIndex = 10;
            this.TelerikMetro.Text = "Metro Green";
            //TelerikMetroBlue
            //
            this.TelerikMetroBlue.Location = new System.Drawing.Point(228, 80);
            this.TelerikMetroBlue.Name = "TelerikMetroBlue";
            this.TelerikMetroBlue.Size = new System.Drawing.Size(75, 18);
            this.TelerikMetroBlue.TabIndex = 9;
            this.TelerikMetroBlue.Text = "Metro Blue";
            //Office2013Light
            //
            this.Office2013Light.Location = new System.Drawing.Point(228, 56);
            this.Office2013Light.Name = "Office2013Light";
            this.Office2013Light.Size = new System.Drawing.Size(99, 18);
            this.Office2013Light.TabIndex = 8;
            this.Office2013Light.Text = "Office2013Light";
            //Office2013Dark
            //
            this.Office2013Dark.Location = new System.Drawing.Point(228, 32);
            this.Office2013Dark.Name = "Office2013Dark";
            this.Office2013Dark.Size = new System.Drawing.Size(104, 18);
            this.Office2013Dark.TabIndex = 7;
            this.Office2013Dark.Text = "Office 2013 Dark";
            //Windows8
            //
            this.Windows8.Location = new System.Drawing.Point(16, 176);
            this.Windows8.Name = "Windows8";
            this.Windows8.Size = new System.Drawing.Size(75, 18);
            this.Windows8.TabIndex = 6;
            this.Windows8.Text = "Windows 8";
            //HighContrastBlack
            //
            this.HighContrastBlack.Location = new System.Drawing.Point(16, 152);
            this.HighContrastBlack.Name = "HighContrastBlack";
            this.HighContrastBlack.Size = new System.Drawing.Size(118, 18);
            this.HighContrastBlack.TabIndex = 5;
            this.HighContrastBlack.Text = "High Contrast Black";
            //Windows7
            //
            this.Windows7.Location = new System.Drawing.Point(16, 128);
            this.Windows7.Name = "Windows7";
            this.Windows7.Size = new System.Drawing.Size(75, 18);
            this.Windows7.TabIndex = 4;
            this.Windows7.Text = "Windows 7";
            //Breeze
            //
            this.Breeze.Location = new System.Drawing.Point(16, 104);
            this.Breeze.Name = "Breeze";
            this.Breeze.Size = new System.Drawing.Size(53, 18);
            this.Breeze.TabIndex = 3;
            this.Breeze.Text = "Breeze";
            //Desert
            //
            this.Desert.Location = new System.Drawing.Point(228, 176);
            this.Desert.Name = "Desert";
            this.Desert.Size = new System.Drawing.Size(53, 18);
            this.Desert.TabIndex = 2;
            this.Desert.Text = "Desert";
            //Office2010Silver
            //
            this.Office2010Silver.Location = new System.Drawing.Point(16, 56);
            this.Office2010Silver.Name = "Office2010Silver";
            this.Office2010Silver.Size = new System.Drawing.Size(107, 18);
            this.Office2010Silver.TabIndex = 1;
            this.Office2010Silver.Text = "Office 2010 Silver";
            //Office2010Blue
            //
            this.Office2010Blue.Location = new System.Drawing.Point(16, 32);
            this.Office2010Blue.Name = "Office2010Blue";
            this.Office2010Blue.Size = new System.Drawing.Size(102, 18);
            this.Office2010Blue.TabIndex = 0;
            this.Office2010Blue.Text = "Office 2010 Blue";
            //RadButtonOK
            //
            this.RadButtonOK.Location = new System.Drawing.Point(276, 239);
            this.RadButtonOK.Name = "RadButtonOK";
            this.RadButtonOK.Size = new System.Drawing.Size(110, 24);
            this.RadButtonOK.TabIndex = 1;
            this.RadButtonOK.Text = "&OK";

            //RadButtonCancel
            //
            this.RadButtonCancel.Location = new System.Drawing.Point(29, 239);
            this.RadButtonCancel.Name = "RadButtonCancel";
            this.RadButtonCancel.Size = new System.Drawing.Size(110, 24);
            this.RadButtonCancel.TabIndex = 0;
            this.RadButtonCancel.Text = "&Cancel";
            //Office2010Black
            //
            this.Office2010Black.Location = new System.Drawing.Point(17, 80);
            this.Office2010Black.Name = "Office2010Black";
            this.Office2010Black.Size = new System.Drawing.Size(106, 18);
            this.Office2010Black.TabIndex = 12;
            this.Office2010Black.Text = "Office 2010 Black";
            //VisualStudio2012Dark
            //
            this.VisualStudio2012Dark.Location = new System.Drawing.Point(228, 152);
            this.VisualStudio2012Dark.Name = "VisualStudio2012Dark";
            this.VisualStudio2012Dark.Size = new System.Drawing.Size(87, 18);
            this.VisualStudio2012Dark.TabIndex = 13;
            this.VisualStudio2012Dark.Text = "VS 2012 Dark";
            //frmThemes
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 275);
            this.Controls.Add(this.RadButtonCancel);
            this.Controls.Add(this.RadButtonOK);
            this.Controls.Add(this.RadGroupBoxThemes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmThemes";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Themes";
            ((System.ComponentModel.ISupportInitialize)this.RadGroupBoxThemes).EndInit();
            this.RadGroupBoxThemes.ResumeLayout(false);
            this.RadGroupBoxThemes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.VisualStudio2012Light).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.TelerikMetro).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.TelerikMetroBlue).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2013Light).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2013Dark).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Windows8).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.HighContrastBlack).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Windows7).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Breeze).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Desert).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2010Silver).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2010Blue).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadButtonCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Office2010Black).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.VisualStudio2012Dark).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        [AccessedThroughProperty("RadGroupBoxThemes")]
        private RadGroupBox _RadGroupBoxThemes;
        [AccessedThroughProperty("VisualStudio2012Light")]
        private RadRadioButton _VisualStudio2012Light;
        [AccessedThroughProperty("TelerikMetro")]
        private RadRadioButton _TelerikMetro;
        [AccessedThroughProperty("TelerikMetroBlue")]
        private RadRadioButton _TelerikMetroBlue;
        [AccessedThroughProperty("Office2013Light")]
        private RadRadioButton _Office2013Light;
        [AccessedThroughProperty("Office2013Dark")]
        private RadRadioButton _Office2013Dark;
        [AccessedThroughProperty("Windows8")]
        private RadRadioButton _Windows8;
        [AccessedThroughProperty("HighContrastBlack")]
        private RadRadioButton _HighContrastBlack;
        [AccessedThroughProperty("Windows7")]
        private RadRadioButton _Windows7;
        [AccessedThroughProperty("Breeze")]
        private RadRadioButton _Breeze;
        [AccessedThroughProperty("Desert")]
        private RadRadioButton _Desert;
        [AccessedThroughProperty("Office2010Silver")]
        private RadRadioButton _Office2010Silver;
        [AccessedThroughProperty("Office2010Blue")]
        private RadRadioButton _Office2010Blue;
        [AccessedThroughProperty("Office2010BlueTheme1")]
        private Telerik.WinControls.Themes.Office2010BlueTheme _Office2010BlueTheme1;
        [AccessedThroughProperty("RadButtonOK")]
        private RadButton _RadButtonOK;
        [AccessedThroughProperty("RadButtonCancel")]
        private RadButton _RadButtonCancel;
        [AccessedThroughProperty("Office2010Black")]
        private RadRadioButton _Office2010Black;
        [AccessedThroughProperty("VisualStudio2012Dark")]
        private RadRadioButton _VisualStudio2012Dark;

        internal virtual RadGroupBox RadGroupBoxThemes
        {
            get
            {
                return _RadGroupBoxThemes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadGroupBoxThemes = value;
            }
        }

        internal virtual RadRadioButton VisualStudio2012Light
        {
            get
            {
                return _VisualStudio2012Light;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _VisualStudio2012Light = value;
            }
        }

        internal virtual RadRadioButton TelerikMetro
        {
            get
            {
                return _TelerikMetro;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TelerikMetro = value;
            }
        }

        internal virtual RadRadioButton TelerikMetroBlue
        {
            get
            {
                return _TelerikMetroBlue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TelerikMetroBlue = value;
            }
        }

        internal virtual RadRadioButton Office2013Light
        {
            get
            {
                return _Office2013Light;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2013Light = value;
            }
        }

        internal virtual RadRadioButton Office2013Dark
        {
            get
            {
                return _Office2013Dark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2013Dark = value;
            }
        }

        internal virtual RadRadioButton Windows8
        {
            get
            {
                return _Windows8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Windows8 = value;
            }
        }

        internal virtual RadRadioButton HighContrastBlack
        {
            get
            {
                return _HighContrastBlack;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _HighContrastBlack = value;
            }
        }

        internal virtual RadRadioButton Windows7
        {
            get
            {
                return _Windows7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Windows7 = value;
            }
        }

        internal virtual RadRadioButton Breeze
        {
            get
            {
                return _Breeze;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Breeze = value;
            }
        }

        internal virtual RadRadioButton Desert
        {
            get
            {
                return _Desert;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Desert = value;
            }
        }

        internal virtual RadRadioButton Office2010Silver
        {
            get
            {
                return _Office2010Silver;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2010Silver = value;
            }
        }

        internal virtual RadRadioButton Office2010Blue
        {
            get
            {
                return _Office2010Blue;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2010Blue = value;
            }
        }

        internal virtual Telerik.WinControls.Themes.Office2010BlueTheme Office2010BlueTheme1
        {
            get
            {
                return _Office2010BlueTheme1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2010BlueTheme1 = value;
            }
        }

        internal virtual RadButton RadButtonOK
        {
            get
            {
                return _RadButtonOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadButtonOK_Click;
                if (_RadButtonOK != null)
                {
                    _RadButtonOK.Click -= eventHandler;
                }

                _RadButtonOK = value;
                if (_RadButtonOK != null)
                {
                    _RadButtonOK.Click += eventHandler;
                }
            }
        }

        internal virtual RadButton RadButtonCancel
        {
            get
            {
                return _RadButtonCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadButtonCancel_Click;
                if (_RadButtonCancel != null)
                {
                    _RadButtonCancel.Click -= eventHandler;
                }

                _RadButtonCancel = value;
                if (_RadButtonCancel != null)
                {
                    _RadButtonCancel.Click += eventHandler;
                }
            }
        }

        internal virtual RadRadioButton Office2010Black
        {
            get
            {
                return _Office2010Black;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Office2010Black = value;
            }
        }

        internal virtual RadRadioButton VisualStudio2012Dark
        {
            get
            {
                return _VisualStudio2012Dark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _VisualStudio2012Dark = value;
            }
        }
    }
}
