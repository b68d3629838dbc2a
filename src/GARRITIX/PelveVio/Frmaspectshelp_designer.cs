/*
 * Builds the fixed layout of the symbol and aspect help window from Telerik controls: five group
 * boxes across the top, a key of abbreviations under the right half, a row of hidden colour panels
 * and a Close button. InitializeComponent creates every control by assigning its property, so each
 * property setter runs during construction; the RadButton1 setter is the only one that attaches an
 * event handler. All text is static, much of it in Telerik's HTML-like markup with <strong> and
 * <p> tags. Dispose releases the components container and then defers to the base form, which also
 * disposes the child controls.
 */
namespace GARRITIX.PelveVio {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAspectsHelp : Telerik.WinControls.UI.RadForm {

        /// <summary>
        /// Standard dispose override: disposing is true when called through Dispose() and false
        /// from the finalizer, when managed objects such as the container must not be touched.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            // The try/finally makes base.Dispose run even if disposing the container throws, so
            // the window handle and child controls are still released.
            try {
                // components is never assigned in InitializeComponent, so it stays null and this
                // branch is skipped; the null check keeps Dispose from throwing.
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                // Control.Dispose disposes each child in Controls, which is how the group boxes,
                // labels and check boxes are freed.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Runs once, before any control is used. It creates each control through its property,
        /// calls BeginInit and SuspendLayout so setting properties does not trigger relayout, sets
        /// position, size and text, adds children to their containers, then calls EndInit and
        /// ResumeLayout/PerformLayout in the same order. The client area is 1027x357 with a fixed
        /// tool-window border, no maximize box and no taskbar entry. AutoScaleMode.Font against a
        /// 6x13 base means every coordinate here scales with the system font; at a 12x26 font cell,
        /// for example, everything doubles.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAspectsHelp));
            this.RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.RadGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadButton1 = new Telerik.WinControls.UI.RadButton();
            this.RadGroupBoxStandardTransitingPoints = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel60 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel59 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.SE_EARTH = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_CERES = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_TRUE_NODE = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_SUN = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MOON = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MERCURY = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_VENUS = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_CHIRON = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_PLUTO = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_SATURN = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_NEPTUNE = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_JUPITER = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_URANUS = new Telerik.WinControls.UI.RadCheckBox();
            this.SE_MARS = new Telerik.WinControls.UI.RadCheckBox();
            this.RadGroupBoxStandardAspects = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel47 = new Telerik.WinControls.UI.RadLabel();
            this.RadCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.RadCheckBox36 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox144 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox135 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox30 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox0 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox45 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox60 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox90 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox180 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox150 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox72 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox120 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadPanelSynodicBGColour = new Telerik.WinControls.UI.RadPanel();
            this.RadPanelIngressBGColour = new Telerik.WinControls.UI.RadPanel();
            this.RadPanelSolarEclipseBGColour = new Telerik.WinControls.UI.RadPanel();
            this.RadPanelLunarEclipseBGColour = new Telerik.WinControls.UI.RadPanel();
            this.RadPanelStandardAspectsBGColour = new Telerik.WinControls.UI.RadPanel();
            this.RadLabel32 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel36 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel38 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel40 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel42 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel43 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel44 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel45 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel46 = new Telerik.WinControls.UI.RadLabel();
            this.RadGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.RadLabel48 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel49 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel50 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel51 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel52 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel53 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel54 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel55 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel56 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel57 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel58 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).BeginInit();
            this.RadGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox2)).BeginInit();
            this.RadGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxStandardTransitingPoints)).BeginInit();
            this.RadGroupBoxStandardTransitingPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_EARTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_CERES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_TRUE_NODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_SUN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MOON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MERCURY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_VENUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_CHIRON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_PLUTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_SATURN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_NEPTUNE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_JUPITER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_URANUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MARS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxStandardAspects)).BeginInit();
            this.RadGroupBoxStandardAspects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox144)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelSynodicBGColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelIngressBGColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelSolarEclipseBGColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelLunarEclipseBGColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelStandardAspectsBGColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel36)).BeginInit();
            this.RadLabel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel45)).BeginInit();
            this.RadLabel45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox3)).BeginInit();
            this.RadGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RadGroupBox1
            // 
            this.RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox1.Controls.Add(this.RadLabel3);
            this.RadGroupBox1.HeaderText = "<html><strong>All 15° aspects</strong></html>";
            this.RadGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.RadGroupBox1.Name = "RadGroupBox1";
            this.RadGroupBox1.Size = new System.Drawing.Size(93, 288);
            this.RadGroupBox1.TabIndex = 4;
            this.RadGroupBox1.Text = "<html><strong>All 15° aspects</strong></html>";
            // 
            // RadLabel3
            // 
            this.RadLabel3.Location = new System.Drawing.Point(5, 21);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new System.Drawing.Size(21, 193);
            this.RadLabel3.TabIndex = 5;
            this.RadLabel3.Text = "<html><p>0</p><p>15</p><p>30</p><p>45</p><p>60</p><p>75</p><p>90</p><p>105</p><p>120" +
    "</p><p>135</p><p>150</p><p>165</p><p>180</p></html>";
            // 
            // RadLabel4
            // 
            this.RadLabel4.Location = new System.Drawing.Point(5, 19);
            this.RadLabel4.Name = "RadLabel4";
            this.RadLabel4.Size = new System.Drawing.Size(113, 237);
            this.RadLabel4.TabIndex = 5;
            this.RadLabel4.Text = resources.GetString("RadLabel4.Text");
            // 
            // RadGroupBox2
            // 
            this.RadGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox2.Controls.Add(this.RadLabel4);
            this.RadGroupBox2.HeaderText = "<html><strong>All 22° 30\' aspects</strong></html>";
            this.RadGroupBox2.Location = new System.Drawing.Point(111, 12);
            this.RadGroupBox2.Name = "RadGroupBox2";
            this.RadGroupBox2.Size = new System.Drawing.Size(124, 288);
            this.RadGroupBox2.TabIndex = 6;
            this.RadGroupBox2.Text = "<html><strong>All 22° 30\' aspects</strong></html>";
            // 
            // RadButton1
            // 
            this.RadButton1.Location = new System.Drawing.Point(949, 318);
            this.RadButton1.Name = "RadButton1";
            this.RadButton1.Size = new System.Drawing.Size(70, 24);
            this.RadButton1.TabIndex = 7;
            this.RadButton1.Text = "&Close";
            // 
            // RadGroupBoxStandardTransitingPoints
            // 
            this.RadGroupBoxStandardTransitingPoints.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel60);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel59);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel31);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel30);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel29);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel16);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel15);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel14);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel13);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel12);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel11);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel10);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel9);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel8);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel7);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel6);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel5);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel2);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.RadLabel1);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_EARTH);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_CERES);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_TRUE_NODE);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_SUN);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_MOON);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_MERCURY);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_VENUS);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_CHIRON);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_PLUTO);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_SATURN);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_NEPTUNE);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_JUPITER);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_URANUS);
            this.RadGroupBoxStandardTransitingPoints.Controls.Add(this.SE_MARS);
            this.RadGroupBoxStandardTransitingPoints.HeaderText = "<html><strong>Planetary Symbols/Points</strong></html>";
            this.RadGroupBoxStandardTransitingPoints.Location = new System.Drawing.Point(241, 12);
            this.RadGroupBoxStandardTransitingPoints.Name = "RadGroupBoxStandardTransitingPoints";
            this.RadGroupBoxStandardTransitingPoints.Size = new System.Drawing.Size(301, 288);
            this.RadGroupBoxStandardTransitingPoints.TabIndex = 254;
            this.RadGroupBoxStandardTransitingPoints.Text = "<html><strong>Planetary Symbols/Points</strong></html>";
            // 
            // RadLabel60
            // 
            this.RadLabel60.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadLabel60.Location = new System.Drawing.Point(23, 191);
            this.RadLabel60.Name = "RadLabel60";
            this.RadLabel60.Size = new System.Drawing.Size(17, 19);
            this.RadLabel60.TabIndex = 21;
            this.RadLabel60.Text = ">";
            // 
            // RadLabel59
            // 
            this.RadLabel59.Location = new System.Drawing.Point(47, 191);
            this.RadLabel59.Name = "RadLabel59";
            this.RadLabel59.Size = new System.Drawing.Size(62, 18);
            this.RadLabel59.TabIndex = 20;
            this.RadLabel59.Text = "Retrograde";
            // 
            // RadLabel31
            // 
            this.RadLabel31.Location = new System.Drawing.Point(231, 232);
            this.RadLabel31.Name = "RadLabel31";
            this.RadLabel31.Size = new System.Drawing.Size(60, 17);
            this.RadLabel31.TabIndex = 18;
            this.RadLabel31.Text = "<html><strong>Vtx</strong>: Vertex</html>";
            // 
            // RadLabel30
            // 
            this.RadLabel30.Location = new System.Drawing.Point(7, 256);
            this.RadLabel30.Name = "RadLabel30";
            this.RadLabel30.Size = new System.Drawing.Size(220, 17);
            this.RadLabel30.TabIndex = 17;
            this.RadLabel30.Text = "<html><strong>MC</strong>: Midheaven (10th house cusp - usually)</html>";
            // 
            // RadLabel29
            // 
            this.RadLabel29.Location = new System.Drawing.Point(7, 232);
            this.RadLabel29.Name = "RadLabel29";
            this.RadLabel29.Size = new System.Drawing.Size(210, 17);
            this.RadLabel29.TabIndex = 16;
            this.RadLabel29.Text = "<html><strong>Asc</strong>: Ascendant (1st house cusp - usually)</html>";
            // 
            // RadLabel16
            // 
            this.RadLabel16.Location = new System.Drawing.Point(184, 164);
            this.RadLabel16.Name = "RadLabel16";
            this.RadLabel16.Size = new System.Drawing.Size(107, 18);
            this.RadLabel16.TabIndex = 15;
            this.RadLabel16.Text = "Moon\'s North Node";
            // 
            // RadLabel15
            // 
            this.RadLabel15.Location = new System.Drawing.Point(184, 139);
            this.RadLabel15.Name = "RadLabel15";
            this.RadLabel15.Size = new System.Drawing.Size(32, 18);
            this.RadLabel15.TabIndex = 15;
            this.RadLabel15.Text = "Pluto";
            // 
            // RadLabel14
            // 
            this.RadLabel14.Location = new System.Drawing.Point(184, 113);
            this.RadLabel14.Name = "RadLabel14";
            this.RadLabel14.Size = new System.Drawing.Size(50, 18);
            this.RadLabel14.TabIndex = 15;
            this.RadLabel14.Text = "Neptune";
            // 
            // RadLabel13
            // 
            this.RadLabel13.Location = new System.Drawing.Point(184, 89);
            this.RadLabel13.Name = "RadLabel13";
            this.RadLabel13.Size = new System.Drawing.Size(41, 18);
            this.RadLabel13.TabIndex = 15;
            this.RadLabel13.Text = "Uranus";
            // 
            // RadLabel12
            // 
            this.RadLabel12.Location = new System.Drawing.Point(184, 65);
            this.RadLabel12.Name = "RadLabel12";
            this.RadLabel12.Size = new System.Drawing.Size(39, 18);
            this.RadLabel12.TabIndex = 15;
            this.RadLabel12.Text = "Saturn";
            // 
            // RadLabel11
            // 
            this.RadLabel11.Location = new System.Drawing.Point(184, 42);
            this.RadLabel11.Name = "RadLabel11";
            this.RadLabel11.Size = new System.Drawing.Size(39, 18);
            this.RadLabel11.TabIndex = 15;
            this.RadLabel11.Text = "Chiron";
            // 
            // RadLabel10
            // 
            this.RadLabel10.Location = new System.Drawing.Point(184, 20);
            this.RadLabel10.Name = "RadLabel10";
            this.RadLabel10.Size = new System.Drawing.Size(40, 18);
            this.RadLabel10.TabIndex = 16;
            this.RadLabel10.Text = "Jupiter";
            // 
            // RadLabel9
            // 
            this.RadLabel9.Location = new System.Drawing.Point(47, 166);
            this.RadLabel9.Name = "RadLabel9";
            this.RadLabel9.Size = new System.Drawing.Size(34, 18);
            this.RadLabel9.TabIndex = 15;
            this.RadLabel9.Text = "Ceres";
            // 
            // RadLabel8
            // 
            this.RadLabel8.Location = new System.Drawing.Point(47, 142);
            this.RadLabel8.Name = "RadLabel8";
            this.RadLabel8.Size = new System.Drawing.Size(31, 18);
            this.RadLabel8.TabIndex = 15;
            this.RadLabel8.Text = "Mars";
            // 
            // RadLabel7
            // 
            this.RadLabel7.Location = new System.Drawing.Point(47, 117);
            this.RadLabel7.Name = "RadLabel7";
            this.RadLabel7.Size = new System.Drawing.Size(32, 18);
            this.RadLabel7.TabIndex = 15;
            this.RadLabel7.Text = "Earth";
            // 
            // RadLabel6
            // 
            this.RadLabel6.Location = new System.Drawing.Point(47, 92);
            this.RadLabel6.Name = "RadLabel6";
            this.RadLabel6.Size = new System.Drawing.Size(25, 18);
            this.RadLabel6.TabIndex = 15;
            this.RadLabel6.Text = "Sun";
            // 
            // RadLabel5
            // 
            this.RadLabel5.Location = new System.Drawing.Point(47, 69);
            this.RadLabel5.Name = "RadLabel5";
            this.RadLabel5.Size = new System.Drawing.Size(37, 18);
            this.RadLabel5.TabIndex = 15;
            this.RadLabel5.Text = "Venus";
            // 
            // RadLabel2
            // 
            this.RadLabel2.Location = new System.Drawing.Point(47, 44);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new System.Drawing.Size(47, 18);
            this.RadLabel2.TabIndex = 15;
            this.RadLabel2.Text = "Mercury";
            // 
            // RadLabel1
            // 
            this.RadLabel1.Location = new System.Drawing.Point(47, 22);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(36, 18);
            this.RadLabel1.TabIndex = 14;
            this.RadLabel1.Text = "Moon";
            // 
            // SE_EARTH
            // 
            this.SE_EARTH.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_EARTH.Location = new System.Drawing.Point(5, 115);
            this.SE_EARTH.Name = "SE_EARTH";
            this.SE_EARTH.RootElement.StretchHorizontally = true;
            this.SE_EARTH.RootElement.StretchVertically = true;
            this.SE_EARTH.Size = new System.Drawing.Size(35, 19);
            this.SE_EARTH.TabIndex = 4;
            this.SE_EARTH.Text = "‰";
            // 
            // SE_CERES
            // 
            this.SE_CERES.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_CERES.Location = new System.Drawing.Point(5, 166);
            this.SE_CERES.Name = "SE_CERES";
            this.SE_CERES.RootElement.StretchHorizontally = true;
            this.SE_CERES.RootElement.StretchVertically = true;
            this.SE_CERES.Size = new System.Drawing.Size(35, 19);
            this.SE_CERES.TabIndex = 6;
            this.SE_CERES.Text = "~";
            // 
            // SE_TRUE_NODE
            // 
            this.SE_TRUE_NODE.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_TRUE_NODE.Location = new System.Drawing.Point(140, 165);
            this.SE_TRUE_NODE.Name = "SE_TRUE_NODE";
            this.SE_TRUE_NODE.RootElement.StretchHorizontally = true;
            this.SE_TRUE_NODE.RootElement.StretchVertically = true;
            this.SE_TRUE_NODE.Size = new System.Drawing.Size(35, 19);
            this.SE_TRUE_NODE.TabIndex = 13;
            this.SE_TRUE_NODE.Text = "‹";
            // 
            // SE_SUN
            // 
            this.SE_SUN.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_SUN.Location = new System.Drawing.Point(5, 90);
            this.SE_SUN.Name = "SE_SUN";
            this.SE_SUN.RootElement.StretchHorizontally = true;
            this.SE_SUN.RootElement.StretchVertically = true;
            this.SE_SUN.Size = new System.Drawing.Size(35, 19);
            this.SE_SUN.TabIndex = 3;
            this.SE_SUN.Text = "A";
            // 
            // SE_MOON
            // 
            this.SE_MOON.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.SE_MOON.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_MOON.Location = new System.Drawing.Point(5, 21);
            this.SE_MOON.Name = "SE_MOON";
            this.SE_MOON.RootElement.StretchHorizontally = true;
            this.SE_MOON.RootElement.StretchVertically = true;
            this.SE_MOON.Size = new System.Drawing.Size(35, 19);
            this.SE_MOON.TabIndex = 0;
            this.SE_MOON.Text = "B";
            // 
            // SE_MERCURY
            // 
            this.SE_MERCURY.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_MERCURY.Location = new System.Drawing.Point(5, 42);
            this.SE_MERCURY.Name = "SE_MERCURY";
            this.SE_MERCURY.RootElement.StretchHorizontally = true;
            this.SE_MERCURY.RootElement.StretchVertically = true;
            this.SE_MERCURY.Size = new System.Drawing.Size(35, 19);
            this.SE_MERCURY.TabIndex = 1;
            this.SE_MERCURY.Text = "C";
            // 
            // SE_VENUS
            // 
            this.SE_VENUS.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_VENUS.Location = new System.Drawing.Point(5, 66);
            this.SE_VENUS.Name = "SE_VENUS";
            this.SE_VENUS.RootElement.StretchHorizontally = true;
            this.SE_VENUS.RootElement.StretchVertically = true;
            this.SE_VENUS.Size = new System.Drawing.Size(35, 19);
            this.SE_VENUS.TabIndex = 2;
            this.SE_VENUS.Text = "D";
            // 
            // SE_CHIRON
            // 
            this.SE_CHIRON.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_CHIRON.Location = new System.Drawing.Point(140, 42);
            this.SE_CHIRON.Name = "SE_CHIRON";
            this.SE_CHIRON.RootElement.StretchHorizontally = true;
            this.SE_CHIRON.RootElement.StretchVertically = true;
            this.SE_CHIRON.Size = new System.Drawing.Size(35, 19);
            this.SE_CHIRON.TabIndex = 8;
            this.SE_CHIRON.Text = "K";
            // 
            // SE_PLUTO
            // 
            this.SE_PLUTO.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_PLUTO.Location = new System.Drawing.Point(140, 139);
            this.SE_PLUTO.Name = "SE_PLUTO";
            this.SE_PLUTO.RootElement.StretchHorizontally = true;
            this.SE_PLUTO.RootElement.StretchVertically = true;
            this.SE_PLUTO.Size = new System.Drawing.Size(35, 19);
            this.SE_PLUTO.TabIndex = 12;
            this.SE_PLUTO.Text = "J";
            // 
            // SE_SATURN
            // 
            this.SE_SATURN.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_SATURN.Location = new System.Drawing.Point(140, 65);
            this.SE_SATURN.Name = "SE_SATURN";
            this.SE_SATURN.RootElement.StretchHorizontally = true;
            this.SE_SATURN.RootElement.StretchVertically = true;
            this.SE_SATURN.Size = new System.Drawing.Size(35, 19);
            this.SE_SATURN.TabIndex = 9;
            this.SE_SATURN.Text = "G";
            // 
            // SE_NEPTUNE
            // 
            this.SE_NEPTUNE.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_NEPTUNE.Location = new System.Drawing.Point(140, 114);
            this.SE_NEPTUNE.Name = "SE_NEPTUNE";
            this.SE_NEPTUNE.RootElement.StretchHorizontally = true;
            this.SE_NEPTUNE.RootElement.StretchVertically = true;
            this.SE_NEPTUNE.Size = new System.Drawing.Size(35, 19);
            this.SE_NEPTUNE.TabIndex = 11;
            this.SE_NEPTUNE.Text = "I";
            // 
            // SE_JUPITER
            // 
            this.SE_JUPITER.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_JUPITER.Location = new System.Drawing.Point(140, 20);
            this.SE_JUPITER.Name = "SE_JUPITER";
            this.SE_JUPITER.RootElement.StretchHorizontally = true;
            this.SE_JUPITER.RootElement.StretchVertically = true;
            this.SE_JUPITER.Size = new System.Drawing.Size(35, 19);
            this.SE_JUPITER.TabIndex = 7;
            this.SE_JUPITER.Text = "F";
            // 
            // SE_URANUS
            // 
            this.SE_URANUS.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_URANUS.Location = new System.Drawing.Point(140, 89);
            this.SE_URANUS.Name = "SE_URANUS";
            this.SE_URANUS.RootElement.StretchHorizontally = true;
            this.SE_URANUS.RootElement.StretchVertically = true;
            this.SE_URANUS.Size = new System.Drawing.Size(35, 19);
            this.SE_URANUS.TabIndex = 10;
            this.SE_URANUS.Text = "H";
            // 
            // SE_MARS
            // 
            this.SE_MARS.Font = new System.Drawing.Font("PelveVio", 11F);
            this.SE_MARS.Location = new System.Drawing.Point(5, 141);
            this.SE_MARS.Name = "SE_MARS";
            this.SE_MARS.RootElement.StretchHorizontally = true;
            this.SE_MARS.RootElement.StretchVertically = true;
            this.SE_MARS.Size = new System.Drawing.Size(35, 19);
            this.SE_MARS.TabIndex = 5;
            this.SE_MARS.Text = "E";
            // 
            // RadGroupBoxStandardAspects
            // 
            this.RadGroupBoxStandardAspects.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel47);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox1);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel28);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel27);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel26);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel25);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel19);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel24);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel23);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel22);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel21);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel20);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel18);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadLabel17);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox36);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox144);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox135);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox30);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox0);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox45);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox60);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox90);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox180);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox150);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox72);
            this.RadGroupBoxStandardAspects.Controls.Add(this.RadCheckBox120);
            this.RadGroupBoxStandardAspects.HeaderText = "<html><strong>Aspects</strong></html>";
            this.RadGroupBoxStandardAspects.Location = new System.Drawing.Point(551, 12);
            this.RadGroupBoxStandardAspects.Name = "RadGroupBoxStandardAspects";
            this.RadGroupBoxStandardAspects.Size = new System.Drawing.Size(313, 214);
            this.RadGroupBoxStandardAspects.TabIndex = 255;
            this.RadGroupBoxStandardAspects.Text = "<html><strong>Aspects</strong></html>";
            // 
            // RadLabel47
            // 
            this.RadLabel47.Location = new System.Drawing.Point(49, 168);
            this.RadLabel47.Name = "RadLabel47";
            this.RadLabel47.Size = new System.Drawing.Size(45, 18);
            this.RadLabel47.TabIndex = 24;
            this.RadLabel47.Text = "Antiscia";
            // 
            // RadCheckBox1
            // 
            this.RadCheckBox1.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox1.Location = new System.Drawing.Point(5, 167);
            this.RadCheckBox1.Name = "RadCheckBox1";
            this.RadCheckBox1.RootElement.StretchHorizontally = true;
            this.RadCheckBox1.RootElement.StretchVertically = true;
            this.RadCheckBox1.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox1.TabIndex = 6;
            this.RadCheckBox1.Text = "m";
            // 
            // RadLabel28
            // 
            this.RadLabel28.Location = new System.Drawing.Point(194, 140);
            this.RadLabel28.Name = "RadLabel28";
            this.RadLabel28.Size = new System.Drawing.Size(88, 18);
            this.RadLabel28.TabIndex = 23;
            this.RadLabel28.Text = "144° - BiQuintile";
            // 
            // RadLabel27
            // 
            this.RadLabel27.Location = new System.Drawing.Point(194, 116);
            this.RadLabel27.Name = "RadLabel27";
            this.RadLabel27.Size = new System.Drawing.Size(73, 18);
            this.RadLabel27.TabIndex = 23;
            this.RadLabel27.Text = "72° - Quintile";
            // 
            // RadLabel26
            // 
            this.RadLabel26.Location = new System.Drawing.Point(194, 92);
            this.RadLabel26.Name = "RadLabel26";
            this.RadLabel26.Size = new System.Drawing.Size(64, 18);
            this.RadLabel26.TabIndex = 23;
            this.RadLabel26.Text = "36° - Decile";
            // 
            // RadLabel25
            // 
            this.RadLabel25.Location = new System.Drawing.Point(194, 66);
            this.RadLabel25.Name = "RadLabel25";
            this.RadLabel25.Size = new System.Drawing.Size(95, 18);
            this.RadLabel25.TabIndex = 22;
            this.RadLabel25.Text = "180° - Opposition";
            // 
            // RadLabel19
            // 
            this.RadLabel19.Location = new System.Drawing.Point(194, 43);
            this.RadLabel19.Name = "RadLabel19";
            this.RadLabel19.Size = new System.Drawing.Size(87, 18);
            this.RadLabel19.TabIndex = 21;
            this.RadLabel19.Text = "150° - Quincunx";
            // 
            // RadLabel24
            // 
            this.RadLabel24.Location = new System.Drawing.Point(194, 19);
            this.RadLabel24.Name = "RadLabel24";
            this.RadLabel24.Size = new System.Drawing.Size(106, 18);
            this.RadLabel24.TabIndex = 20;
            this.RadLabel24.Text = "135° - Sesquisquare";
            // 
            // RadLabel23
            // 
            this.RadLabel23.Location = new System.Drawing.Point(46, 144);
            this.RadLabel23.Name = "RadLabel23";
            this.RadLabel23.Size = new System.Drawing.Size(64, 18);
            this.RadLabel23.TabIndex = 19;
            this.RadLabel23.Text = "120° - Trine";
            // 
            // RadLabel22
            // 
            this.RadLabel22.Location = new System.Drawing.Point(46, 116);
            this.RadLabel22.Name = "RadLabel22";
            this.RadLabel22.Size = new System.Drawing.Size(68, 18);
            this.RadLabel22.TabIndex = 19;
            this.RadLabel22.Text = "90° - Square";
            // 
            // RadLabel21
            // 
            this.RadLabel21.Location = new System.Drawing.Point(46, 92);
            this.RadLabel21.Name = "RadLabel21";
            this.RadLabel21.Size = new System.Drawing.Size(66, 18);
            this.RadLabel21.TabIndex = 19;
            this.RadLabel21.Text = "60° - Sextile";
            // 
            // RadLabel20
            // 
            this.RadLabel20.Location = new System.Drawing.Point(46, 66);
            this.RadLabel20.Name = "RadLabel20";
            this.RadLabel20.Size = new System.Drawing.Size(91, 18);
            this.RadLabel20.TabIndex = 19;
            this.RadLabel20.Text = "45° - Semisquare";
            // 
            // RadLabel18
            // 
            this.RadLabel18.Location = new System.Drawing.Point(46, 42);
            this.RadLabel18.Name = "RadLabel18";
            this.RadLabel18.Size = new System.Drawing.Size(89, 18);
            this.RadLabel18.TabIndex = 18;
            this.RadLabel18.Text = "30° - Semisextile";
            // 
            // RadLabel17
            // 
            this.RadLabel17.Location = new System.Drawing.Point(46, 19);
            this.RadLabel17.Name = "RadLabel17";
            this.RadLabel17.Size = new System.Drawing.Size(88, 18);
            this.RadLabel17.TabIndex = 17;
            this.RadLabel17.Text = "0° - Conjunction";
            // 
            // RadCheckBox36
            // 
            this.RadCheckBox36.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.RadCheckBox36.Location = new System.Drawing.Point(153, 92);
            this.RadCheckBox36.Name = "RadCheckBox36";
            this.RadCheckBox36.RootElement.StretchHorizontally = true;
            this.RadCheckBox36.RootElement.StretchVertically = true;
            this.RadCheckBox36.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox36.TabIndex = 11;
            this.RadCheckBox36.Text = "D";
            // 
            // RadCheckBox144
            // 
            this.RadCheckBox144.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox144.Location = new System.Drawing.Point(153, 142);
            this.RadCheckBox144.Name = "RadCheckBox144";
            this.RadCheckBox144.RootElement.StretchHorizontally = true;
            this.RadCheckBox144.RootElement.StretchVertically = true;
            this.RadCheckBox144.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox144.TabIndex = 13;
            this.RadCheckBox144.Text = "}";
            // 
            // RadCheckBox135
            // 
            this.RadCheckBox135.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox135.Location = new System.Drawing.Point(153, 18);
            this.RadCheckBox135.Name = "RadCheckBox135";
            this.RadCheckBox135.RootElement.StretchHorizontally = true;
            this.RadCheckBox135.RootElement.StretchVertically = true;
            this.RadCheckBox135.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox135.TabIndex = 6;
            this.RadCheckBox135.Text = "u";
            // 
            // RadCheckBox30
            // 
            this.RadCheckBox30.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox30.Location = new System.Drawing.Point(5, 42);
            this.RadCheckBox30.Name = "RadCheckBox30";
            this.RadCheckBox30.RootElement.StretchHorizontally = true;
            this.RadCheckBox30.RootElement.StretchVertically = true;
            this.RadCheckBox30.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox30.TabIndex = 1;
            this.RadCheckBox30.Text = "v";
            // 
            // RadCheckBox0
            // 
            this.RadCheckBox0.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox0.Location = new System.Drawing.Point(5, 19);
            this.RadCheckBox0.Name = "RadCheckBox0";
            this.RadCheckBox0.RootElement.StretchHorizontally = true;
            this.RadCheckBox0.RootElement.StretchVertically = true;
            this.RadCheckBox0.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox0.TabIndex = 0;
            this.RadCheckBox0.Text = "q";
            // 
            // RadCheckBox45
            // 
            this.RadCheckBox45.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox45.Location = new System.Drawing.Point(5, 67);
            this.RadCheckBox45.Name = "RadCheckBox45";
            this.RadCheckBox45.RootElement.StretchHorizontally = true;
            this.RadCheckBox45.RootElement.StretchVertically = true;
            this.RadCheckBox45.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox45.TabIndex = 2;
            this.RadCheckBox45.Text = "x";
            // 
            // RadCheckBox60
            // 
            this.RadCheckBox60.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox60.Location = new System.Drawing.Point(5, 92);
            this.RadCheckBox60.Name = "RadCheckBox60";
            this.RadCheckBox60.RootElement.StretchHorizontally = true;
            this.RadCheckBox60.RootElement.StretchVertically = true;
            this.RadCheckBox60.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox60.TabIndex = 3;
            this.RadCheckBox60.Text = "t";
            // 
            // RadCheckBox90
            // 
            this.RadCheckBox90.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox90.Location = new System.Drawing.Point(5, 117);
            this.RadCheckBox90.Name = "RadCheckBox90";
            this.RadCheckBox90.RootElement.StretchHorizontally = true;
            this.RadCheckBox90.RootElement.StretchVertically = true;
            this.RadCheckBox90.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox90.TabIndex = 4;
            this.RadCheckBox90.Text = "r";
            // 
            // RadCheckBox180
            // 
            this.RadCheckBox180.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox180.Location = new System.Drawing.Point(153, 66);
            this.RadCheckBox180.Name = "RadCheckBox180";
            this.RadCheckBox180.RootElement.StretchHorizontally = true;
            this.RadCheckBox180.RootElement.StretchVertically = true;
            this.RadCheckBox180.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox180.TabIndex = 8;
            this.RadCheckBox180.Text = "w";
            // 
            // RadCheckBox150
            // 
            this.RadCheckBox150.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox150.Location = new System.Drawing.Point(153, 42);
            this.RadCheckBox150.Name = "RadCheckBox150";
            this.RadCheckBox150.RootElement.StretchHorizontally = true;
            this.RadCheckBox150.RootElement.StretchVertically = true;
            this.RadCheckBox150.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox150.TabIndex = 7;
            this.RadCheckBox150.Text = "y";
            // 
            // RadCheckBox72
            // 
            this.RadCheckBox72.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox72.Location = new System.Drawing.Point(153, 117);
            this.RadCheckBox72.Name = "RadCheckBox72";
            this.RadCheckBox72.RootElement.StretchHorizontally = true;
            this.RadCheckBox72.RootElement.StretchVertically = true;
            this.RadCheckBox72.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox72.TabIndex = 12;
            this.RadCheckBox72.Text = "|";
            // 
            // RadCheckBox120
            // 
            this.RadCheckBox120.Font = new System.Drawing.Font("PelveVio", 11F);
            this.RadCheckBox120.Location = new System.Drawing.Point(5, 142);
            this.RadCheckBox120.Name = "RadCheckBox120";
            this.RadCheckBox120.RootElement.StretchHorizontally = true;
            this.RadCheckBox120.RootElement.StretchVertically = true;
            this.RadCheckBox120.Size = new System.Drawing.Size(35, 19);
            this.RadCheckBox120.TabIndex = 5;
            this.RadCheckBox120.Text = "s";
            // 
            // RadPanelSynodicBGColour
            // 
            this.RadPanelSynodicBGColour.Location = new System.Drawing.Point(472, 313);
            this.RadPanelSynodicBGColour.Name = "RadPanelSynodicBGColour";
            this.RadPanelSynodicBGColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelSynodicBGColour.TabIndex = 381;
            this.RadPanelSynodicBGColour.TabStop = false;
            this.RadPanelSynodicBGColour.Text = "Synodic";
            this.RadPanelSynodicBGColour.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadPanelSynodicBGColour.Visible = false;
            // 
            // RadPanelIngressBGColour
            // 
            this.RadPanelIngressBGColour.Location = new System.Drawing.Point(395, 313);
            this.RadPanelIngressBGColour.Name = "RadPanelIngressBGColour";
            this.RadPanelIngressBGColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelIngressBGColour.TabIndex = 382;
            this.RadPanelIngressBGColour.TabStop = false;
            this.RadPanelIngressBGColour.Text = "Ingress";
            this.RadPanelIngressBGColour.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadPanelIngressBGColour.Visible = false;
            // 
            // RadPanelSolarEclipseBGColour
            // 
            this.RadPanelSolarEclipseBGColour.Location = new System.Drawing.Point(241, 313);
            this.RadPanelSolarEclipseBGColour.Name = "RadPanelSolarEclipseBGColour";
            this.RadPanelSolarEclipseBGColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelSolarEclipseBGColour.TabIndex = 383;
            this.RadPanelSolarEclipseBGColour.TabStop = false;
            this.RadPanelSolarEclipseBGColour.Text = "Solar Ecl";
            this.RadPanelSolarEclipseBGColour.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadPanelSolarEclipseBGColour.Visible = false;
            // 
            // RadPanelLunarEclipseBGColour
            // 
            this.RadPanelLunarEclipseBGColour.Location = new System.Drawing.Point(318, 313);
            this.RadPanelLunarEclipseBGColour.Name = "RadPanelLunarEclipseBGColour";
            this.RadPanelLunarEclipseBGColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelLunarEclipseBGColour.TabIndex = 384;
            this.RadPanelLunarEclipseBGColour.TabStop = false;
            this.RadPanelLunarEclipseBGColour.Text = "Lunar Ecl";
            this.RadPanelLunarEclipseBGColour.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadPanelLunarEclipseBGColour.Visible = false;
            // 
            // RadPanelStandardAspectsBGColour
            // 
            this.RadPanelStandardAspectsBGColour.Location = new System.Drawing.Point(164, 313);
            this.RadPanelStandardAspectsBGColour.Name = "RadPanelStandardAspectsBGColour";
            this.RadPanelStandardAspectsBGColour.Size = new System.Drawing.Size(63, 25);
            this.RadPanelStandardAspectsBGColour.TabIndex = 385;
            this.RadPanelStandardAspectsBGColour.TabStop = false;
            this.RadPanelStandardAspectsBGColour.Text = "Standard";
            this.RadPanelStandardAspectsBGColour.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadPanelStandardAspectsBGColour.Visible = false;
            // 
            // RadLabel32
            // 
            this.RadLabel32.Location = new System.Drawing.Point(44, 307);
            this.RadLabel32.Name = "RadLabel32";
            this.RadLabel32.Size = new System.Drawing.Size(99, 32);
            this.RadLabel32.TabIndex = 386;
            this.RadLabel32.Text = "<html><p>Aspect Default</p><p>Identifying Colours:</p></html>";
            this.RadLabel32.Visible = false;
            // 
            // RadLabel33
            // 
            this.RadLabel33.Location = new System.Drawing.Point(546, 244);
            this.RadLabel33.Name = "RadLabel33";
            this.RadLabel33.Size = new System.Drawing.Size(43, 17);
            this.RadLabel33.TabIndex = 387;
            this.RadLabel33.Text = "<html><strong>Tr or T:</strong></html>";
            // 
            // RadLabel34
            // 
            this.RadLabel34.Location = new System.Drawing.Point(595, 244);
            this.RadLabel34.Name = "RadLabel34";
            this.RadLabel34.Size = new System.Drawing.Size(36, 17);
            this.RadLabel34.TabIndex = 387;
            this.RadLabel34.Text = "<html>Transit</html>";
            // 
            // RadLabel35
            // 
            this.RadLabel35.Location = new System.Drawing.Point(30, 0);
            this.RadLabel35.Name = "RadLabel35";
            this.RadLabel35.Size = new System.Drawing.Size(36, 17);
            this.RadLabel35.TabIndex = 388;
            this.RadLabel35.Text = "<html>Transit</html>";
            // 
            // RadLabel36
            // 
            this.RadLabel36.Controls.Add(this.RadLabel35);
            this.RadLabel36.Location = new System.Drawing.Point(743, 244);
            this.RadLabel36.Name = "RadLabel36";
            this.RadLabel36.Size = new System.Drawing.Size(28, 17);
            this.RadLabel36.TabIndex = 389;
            this.RadLabel36.Text = "<html><strong>T2N:</strong></html>";
            // 
            // RadLabel37
            // 
            this.RadLabel37.Location = new System.Drawing.Point(773, 244);
            this.RadLabel37.Name = "RadLabel37";
            this.RadLabel37.Size = new System.Drawing.Size(82, 17);
            this.RadLabel37.TabIndex = 390;
            this.RadLabel37.Text = "<html>Transit To Natal</html>";
            // 
            // RadLabel38
            // 
            this.RadLabel38.Location = new System.Drawing.Point(546, 267);
            this.RadLabel38.Name = "RadLabel38";
            this.RadLabel38.Size = new System.Drawing.Size(23, 17);
            this.RadLabel38.TabIndex = 391;
            this.RadLabel38.Text = "<html><strong>CIT:</strong></html>";
            // 
            // RadLabel39
            // 
            this.RadLabel39.Location = new System.Drawing.Point(574, 267);
            this.RadLabel39.Name = "RadLabel39";
            this.RadLabel39.Size = new System.Drawing.Size(86, 17);
            this.RadLabel39.TabIndex = 392;
            this.RadLabel39.Text = "<html>Change In Trend</html>";
            // 
            // RadLabel40
            // 
            this.RadLabel40.Location = new System.Drawing.Point(546, 290);
            this.RadLabel40.Name = "RadLabel40";
            this.RadLabel40.Size = new System.Drawing.Size(20, 17);
            this.RadLabel40.TabIndex = 393;
            this.RadLabel40.Text = "<html><strong>SA:</strong></html>";
            // 
            // RadLabel41
            // 
            this.RadLabel41.Location = new System.Drawing.Point(574, 290);
            this.RadLabel41.Name = "RadLabel41";
            this.RadLabel41.Size = new System.Drawing.Size(95, 17);
            this.RadLabel41.TabIndex = 394;
            this.RadLabel41.Text = "<html>Solar Arc direction</html>";
            // 
            // RadLabel42
            // 
            this.RadLabel42.Location = new System.Drawing.Point(546, 312);
            this.RadLabel42.Name = "RadLabel42";
            this.RadLabel42.Size = new System.Drawing.Size(24, 17);
            this.RadLabel42.TabIndex = 395;
            this.RadLabel42.Text = "<html><strong>Sec:</strong></html>";
            // 
            // RadLabel43
            // 
            this.RadLabel43.Location = new System.Drawing.Point(574, 312);
            this.RadLabel43.Name = "RadLabel43";
            this.RadLabel43.Size = new System.Drawing.Size(197, 17);
            this.RadLabel43.TabIndex = 396;
            this.RadLabel43.Text = "<html>Secondary progression (Day for a Year)</html>";
            // 
            // RadLabel44
            // 
            this.RadLabel44.Location = new System.Drawing.Point(892, 244);
            this.RadLabel44.Name = "RadLabel44";
            this.RadLabel44.Size = new System.Drawing.Size(42, 17);
            this.RadLabel44.TabIndex = 398;
            this.RadLabel44.Text = "<html>Synodic</html>";
            // 
            // RadLabel45
            // 
            this.RadLabel45.Controls.Add(this.RadLabel46);
            this.RadLabel45.Location = new System.Drawing.Point(870, 244);
            this.RadLabel45.Name = "RadLabel45";
            this.RadLabel45.Size = new System.Drawing.Size(19, 17);
            this.RadLabel45.TabIndex = 397;
            this.RadLabel45.Text = "<html><strong>Sy:</strong></html>";
            // 
            // RadLabel46
            // 
            this.RadLabel46.Location = new System.Drawing.Point(44, 0);
            this.RadLabel46.Name = "RadLabel46";
            this.RadLabel46.Size = new System.Drawing.Size(36, 17);
            this.RadLabel46.TabIndex = 388;
            this.RadLabel46.Text = "<html>Transit</html>";
            // 
            // RadGroupBox3
            // 
            this.RadGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBox3.Controls.Add(this.RadLabel48);
            this.RadGroupBox3.HeaderText = "<html><strong>Antiscia</strong></html>";
            this.RadGroupBox3.Location = new System.Drawing.Point(870, 12);
            this.RadGroupBox3.Name = "RadGroupBox3";
            this.RadGroupBox3.Size = new System.Drawing.Size(149, 214);
            this.RadGroupBox3.TabIndex = 399;
            this.RadGroupBox3.Text = "<html><strong>Antiscia</strong></html>";
            // 
            // RadLabel48
            // 
            this.RadLabel48.Location = new System.Drawing.Point(15, 22);
            this.RadLabel48.Name = "RadLabel48";
            this.RadLabel48.Size = new System.Drawing.Size(117, 163);
            this.RadLabel48.TabIndex = 0;
            this.RadLabel48.Text = "<html><p>Aries = Virgo</p><p></p><p>Taurus= Leo</p><p></p><p>Gemini = Cancer</p><p>" +
    "</p><p>Libra = Pisces</p><p></p><p>Scorpio = Aquarius</p><p></p><p>Sagittarius =" +
    " Capricorn</p></html>";
            // 
            // RadLabel49
            // 
            this.RadLabel49.Location = new System.Drawing.Point(652, 244);
            this.RadLabel49.Name = "RadLabel49";
            this.RadLabel49.Size = new System.Drawing.Size(39, 17);
            this.RadLabel49.TabIndex = 400;
            this.RadLabel49.Text = "<html><strong>N or r:</strong></html>";
            // 
            // RadLabel50
            // 
            this.RadLabel50.Location = new System.Drawing.Point(697, 244);
            this.RadLabel50.Name = "RadLabel50";
            this.RadLabel50.Size = new System.Drawing.Size(29, 17);
            this.RadLabel50.TabIndex = 401;
            this.RadLabel50.Text = "<html>Natal</html>";
            // 
            // RadLabel51
            // 
            this.RadLabel51.Location = new System.Drawing.Point(683, 267);
            this.RadLabel51.Name = "RadLabel51";
            this.RadLabel51.Size = new System.Drawing.Size(15, 17);
            this.RadLabel51.TabIndex = 402;
            this.RadLabel51.Text = "<html><strong>H:</strong></html>";
            // 
            // RadLabel52
            // 
            this.RadLabel52.Location = new System.Drawing.Point(704, 267);
            this.RadLabel52.Name = "RadLabel52";
            this.RadLabel52.Size = new System.Drawing.Size(29, 17);
            this.RadLabel52.TabIndex = 403;
            this.RadLabel52.Text = "<html>Helio</html>";
            // 
            // RadLabel53
            // 
            this.RadLabel53.Location = new System.Drawing.Point(743, 267);
            this.RadLabel53.Name = "RadLabel53";
            this.RadLabel53.Size = new System.Drawing.Size(14, 17);
            this.RadLabel53.TabIndex = 404;
            this.RadLabel53.Text = "<html><strong>G:</strong></html>";
            // 
            // RadLabel54
            // 
            this.RadLabel54.Location = new System.Drawing.Point(764, 267);
            this.RadLabel54.Name = "RadLabel54";
            this.RadLabel54.Size = new System.Drawing.Size(23, 17);
            this.RadLabel54.TabIndex = 405;
            this.RadLabel54.Text = "<html>Geo</html>";
            // 
            // RadLabel55
            // 
            this.RadLabel55.Location = new System.Drawing.Point(892, 267);
            this.RadLabel55.Name = "RadLabel55";
            this.RadLabel55.Size = new System.Drawing.Size(17, 17);
            this.RadLabel55.TabIndex = 408;
            this.RadLabel55.Text = "<html><strong>Ig:</strong></html>";
            // 
            // RadLabel56
            // 
            this.RadLabel56.Location = new System.Drawing.Point(913, 267);
            this.RadLabel56.Name = "RadLabel56";
            this.RadLabel56.Size = new System.Drawing.Size(38, 17);
            this.RadLabel56.TabIndex = 409;
            this.RadLabel56.Text = "<html>Ingress</html>";
            // 
            // RadLabel57
            // 
            this.RadLabel57.Location = new System.Drawing.Point(807, 267);
            this.RadLabel57.Name = "RadLabel57";
            this.RadLabel57.Size = new System.Drawing.Size(18, 17);
            this.RadLabel57.TabIndex = 406;
            this.RadLabel57.Text = "<html><strong>Ec:</strong></html>";
            // 
            // RadLabel58
            // 
            this.RadLabel58.Location = new System.Drawing.Point(828, 267);
            this.RadLabel58.Name = "RadLabel58";
            this.RadLabel58.Size = new System.Drawing.Size(36, 17);
            this.RadLabel58.TabIndex = 407;
            this.RadLabel58.Text = "<html>Eclipse</html>";
            // 
            // frmAspectsHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 357);
            this.Controls.Add(this.RadLabel55);
            this.Controls.Add(this.RadLabel56);
            this.Controls.Add(this.RadLabel57);
            this.Controls.Add(this.RadLabel58);
            this.Controls.Add(this.RadLabel53);
            this.Controls.Add(this.RadLabel54);
            this.Controls.Add(this.RadLabel51);
            this.Controls.Add(this.RadLabel52);
            this.Controls.Add(this.RadLabel49);
            this.Controls.Add(this.RadLabel50);
            this.Controls.Add(this.RadGroupBox3);
            this.Controls.Add(this.RadLabel44);
            this.Controls.Add(this.RadLabel45);
            this.Controls.Add(this.RadLabel42);
            this.Controls.Add(this.RadLabel43);
            this.Controls.Add(this.RadLabel40);
            this.Controls.Add(this.RadLabel41);
            this.Controls.Add(this.RadLabel38);
            this.Controls.Add(this.RadLabel39);
            this.Controls.Add(this.RadLabel37);
            this.Controls.Add(this.RadLabel32);
            this.Controls.Add(this.RadLabel33);
            this.Controls.Add(this.RadLabel36);
            this.Controls.Add(this.RadPanelStandardAspectsBGColour);
            this.Controls.Add(this.RadLabel34);
            this.Controls.Add(this.RadPanelLunarEclipseBGColour);
            this.Controls.Add(this.RadPanelSolarEclipseBGColour);
            this.Controls.Add(this.RadPanelIngressBGColour);
            this.Controls.Add(this.RadPanelSynodicBGColour);
            this.Controls.Add(this.RadGroupBoxStandardAspects);
            this.Controls.Add(this.RadGroupBoxStandardTransitingPoints);
            this.Controls.Add(this.RadButton1);
            this.Controls.Add(this.RadGroupBox2);
            this.Controls.Add(this.RadGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAspectsHelp";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Symbol/Aspect Help";
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).EndInit();
            this.RadGroupBox1.ResumeLayout(false);
            this.RadGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox2)).EndInit();
            this.RadGroupBox2.ResumeLayout(false);
            this.RadGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxStandardTransitingPoints)).EndInit();
            this.RadGroupBoxStandardTransitingPoints.ResumeLayout(false);
            this.RadGroupBoxStandardTransitingPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_EARTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_CERES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_TRUE_NODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_SUN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MOON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MERCURY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_VENUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_CHIRON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_PLUTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_SATURN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_NEPTUNE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_JUPITER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_URANUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MARS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxStandardAspects)).EndInit();
            this.RadGroupBoxStandardAspects.ResumeLayout(false);
            this.RadGroupBoxStandardAspects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox144)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox180)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelSynodicBGColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelIngressBGColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelSolarEclipseBGColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelLunarEclipseBGColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelStandardAspectsBGColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel36)).EndInit();
            this.RadLabel36.ResumeLayout(false);
            this.RadLabel36.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel45)).EndInit();
            this.RadLabel45.ResumeLayout(false);
            this.RadLabel45.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBox3)).EndInit();
            this.RadGroupBox3.ResumeLayout(false);
            this.RadGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing fields for the control properties below. InitializeComponent writes them only
        /// through those properties, so any setter logic runs, and each one reads null until
        /// InitializeComponent has run.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox1;
        private Telerik.WinControls.UI.RadLabel _RadLabel3;
        private Telerik.WinControls.UI.RadLabel _RadLabel4;
        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox2;
        /// <summary>
        /// Its property is the only one whose setter moves the click handler onto the new button.
        /// </summary>
        private Telerik.WinControls.UI.RadButton _RadButton1;
        private Telerik.WinControls.UI.RadGroupBox _RadGroupBoxStandardTransitingPoints;
        private Telerik.WinControls.UI.RadLabel _RadLabel16;
        private Telerik.WinControls.UI.RadLabel _RadLabel15;
        private Telerik.WinControls.UI.RadLabel _RadLabel14;
        private Telerik.WinControls.UI.RadLabel _RadLabel13;
        private Telerik.WinControls.UI.RadLabel _RadLabel12;
        private Telerik.WinControls.UI.RadLabel _RadLabel11;
        private Telerik.WinControls.UI.RadLabel _RadLabel10;
        private Telerik.WinControls.UI.RadLabel _RadLabel9;
        private Telerik.WinControls.UI.RadLabel _RadLabel8;
        private Telerik.WinControls.UI.RadLabel _RadLabel7;
        private Telerik.WinControls.UI.RadLabel _RadLabel6;
        private Telerik.WinControls.UI.RadLabel _RadLabel5;
        private Telerik.WinControls.UI.RadLabel _RadLabel2;
        private Telerik.WinControls.UI.RadLabel _RadLabel1;
        /// <summary>
        /// Check boxes in the points group. Each shows a single character in the PelveVio font
        /// rather than a word, and a label at about the same height names it.
        /// </summary>
        private Telerik.WinControls.UI.RadCheckBox _SE_EARTH;
        private Telerik.WinControls.UI.RadCheckBox _SE_CERES;
        private Telerik.WinControls.UI.RadCheckBox _SE_TRUE_NODE;
        private Telerik.WinControls.UI.RadCheckBox _SE_SUN;
        private Telerik.WinControls.UI.RadCheckBox _SE_MOON;
        private Telerik.WinControls.UI.RadCheckBox _SE_MERCURY;
        private Telerik.WinControls.UI.RadCheckBox _SE_VENUS;
        private Telerik.WinControls.UI.RadCheckBox _SE_CHIRON;
        private Telerik.WinControls.UI.RadCheckBox _SE_PLUTO;
        private Telerik.WinControls.UI.RadCheckBox _SE_SATURN;
        private Telerik.WinControls.UI.RadCheckBox _SE_NEPTUNE;
        private Telerik.WinControls.UI.RadCheckBox _SE_JUPITER;
        private Telerik.WinControls.UI.RadCheckBox _SE_URANUS;
        private Telerik.WinControls.UI.RadCheckBox _SE_MARS;
        private Telerik.WinControls.UI.RadGroupBox _RadGroupBoxStandardAspects;
        private Telerik.WinControls.UI.RadLabel _RadLabel28;
        private Telerik.WinControls.UI.RadLabel _RadLabel27;
        private Telerik.WinControls.UI.RadLabel _RadLabel26;
        private Telerik.WinControls.UI.RadLabel _RadLabel25;
        private Telerik.WinControls.UI.RadLabel _RadLabel19;
        private Telerik.WinControls.UI.RadLabel _RadLabel24;
        private Telerik.WinControls.UI.RadLabel _RadLabel23;
        private Telerik.WinControls.UI.RadLabel _RadLabel22;
        private Telerik.WinControls.UI.RadLabel _RadLabel21;
        private Telerik.WinControls.UI.RadLabel _RadLabel20;
        private Telerik.WinControls.UI.RadLabel _RadLabel18;
        private Telerik.WinControls.UI.RadLabel _RadLabel17;
        /// <summary>
        /// Aspect check boxes; the number in each name is the degree written in the label beside
        /// it, for example RadCheckBox144 sits next to "144° - BiQuintile".
        /// </summary>
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox36;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox144;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox135;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox30;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox0;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox45;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox60;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox90;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox180;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox150;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox72;
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox120;
        private Telerik.WinControls.UI.RadLabel _RadLabel31;
        private Telerik.WinControls.UI.RadLabel _RadLabel30;
        private Telerik.WinControls.UI.RadLabel _RadLabel29;
        /// <summary>
        /// Legend panels that start hidden; the Load handler sets their colours.
        /// </summary>
        private Telerik.WinControls.UI.RadPanel _RadPanelSynodicBGColour;
        private Telerik.WinControls.UI.RadPanel _RadPanelIngressBGColour;
        private Telerik.WinControls.UI.RadPanel _RadPanelSolarEclipseBGColour;
        private Telerik.WinControls.UI.RadPanel _RadPanelLunarEclipseBGColour;
        private Telerik.WinControls.UI.RadPanel _RadPanelStandardAspectsBGColour;
        private Telerik.WinControls.UI.RadLabel _RadLabel32;
        private Telerik.WinControls.UI.RadLabel _RadLabel33;
        private Telerik.WinControls.UI.RadLabel _RadLabel34;
        private Telerik.WinControls.UI.RadLabel _RadLabel35;
        private Telerik.WinControls.UI.RadLabel _RadLabel36;
        private Telerik.WinControls.UI.RadLabel _RadLabel37;
        private Telerik.WinControls.UI.RadLabel _RadLabel38;
        private Telerik.WinControls.UI.RadLabel _RadLabel39;
        private Telerik.WinControls.UI.RadLabel _RadLabel40;
        private Telerik.WinControls.UI.RadLabel _RadLabel41;
        private Telerik.WinControls.UI.RadLabel _RadLabel42;
        private Telerik.WinControls.UI.RadLabel _RadLabel43;
        private Telerik.WinControls.UI.RadLabel _RadLabel44;
        private Telerik.WinControls.UI.RadLabel _RadLabel45;
        private Telerik.WinControls.UI.RadLabel _RadLabel46;
        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox3;
        /// <summary>
        /// The Antiscia row of the aspects group: RadCheckBox1 and its caption RadLabel47.
        /// </summary>
        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox1;
        private Telerik.WinControls.UI.RadLabel _RadLabel47;
        private Telerik.WinControls.UI.RadLabel _RadLabel48;
        private Telerik.WinControls.UI.RadLabel _RadLabel49;
        private Telerik.WinControls.UI.RadLabel _RadLabel50;
        private Telerik.WinControls.UI.RadLabel _RadLabel51;
        private Telerik.WinControls.UI.RadLabel _RadLabel52;
        private Telerik.WinControls.UI.RadLabel _RadLabel53;
        private Telerik.WinControls.UI.RadLabel _RadLabel54;
        private Telerik.WinControls.UI.RadLabel _RadLabel55;
        private Telerik.WinControls.UI.RadLabel _RadLabel56;
        private Telerik.WinControls.UI.RadLabel _RadLabel57;
        private Telerik.WinControls.UI.RadLabel _RadLabel58;
        /// <summary>
        /// The Retrograde row: RadLabel60 shows a PelveVio character and RadLabel59 the word, with
        /// no check box.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel _RadLabel59;
        private Telerik.WinControls.UI.RadLabel _RadLabel60;

        /// <summary>
        /// Left-most box, 93x288 at (12,12), titled "All 15° aspects", with RadLabel3 as its only
        /// child. HeaderText and Text carry the same markup, so change both together.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox1 {
            get {
                return this._RadGroupBox1;
            }
            // Synchronized makes the setter lock on the form instance, so concurrent assignments
            // are serialised; the getter takes no lock. Every control property here uses the same
            // attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Only the reference changes. Assigning a new group box neither adds it to the
                // form's Controls nor removes the old one, so a replacement must also be added to
                // a parent before it appears.
                this._RadGroupBox1 = value;
            }
        }

        /// <summary>
        /// Lists 0 to 180 as thirteen &lt;p&gt; lines: 180/15 = 12 steps plus the 0 entry gives 13.
        /// It is 21x193 at (5,21) inside RadGroupBox1.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel3 {
            get {
                return this._RadLabel3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Like every setter except RadButton1's, this only stores the reference and wires
                // no events.
                this._RadLabel3 = value;
            }
        }

        /// <summary>
        /// Its text is read from the form's resources under the key RadLabel4.Text, so the wording
        /// lives in the resource file, not here. It sits at (5,19) inside RadGroupBox2 and is
        /// 113x237.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel4 {
            get {
                return this._RadLabel4;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel4 = value;
            }
        }

        /// <summary>
        /// Second box, at (111,12) and 124x288. The top boxes are spaced 6 px apart: RadGroupBox1
        /// ends at 12+93 = 105, this one starts at 111 and ends at 235, and the points group starts
        /// at 241.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox2 {
            get {
                return this._RadGroupBox2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadGroupBox2 = value;
            }
        }

        /// <summary>
        /// Close button, 70x24 at (949,318); the &amp; in "&amp;Close" makes Alt+C its mnemonic.
        /// Its right edge, 949+70 = 1019, lines up with the right edge of the Antiscia box.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton RadButton1 {
            get {
                return this._RadButton1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // A new delegate each time still removes the old subscription, because
                // EventHandler equality compares target and method, not the delegate instance.
                System.EventHandler val = new System.EventHandler(this.RadButton1_Click);
                // Null on the first call from InitializeComponent, when there is no earlier button
                // to detach from.
                if (this._RadButton1 != null) {
                    this._RadButton1.Click -= val;
                }
                // The order is unhook, store, then hook. Reassigning the same button leaves
                // exactly one subscription instead of two, and a button that has been replaced
                // stops closing the form.
                this._RadButton1 = value;
                // Assigning null leaves the handler attached to nothing, so no button closes the
                // form through this path.
                if (this._RadButton1 != null) {
                    this._RadButton1.Click += val;
                }
            }
        }

        /// <summary>
        /// Points group, at (241,12) and 301x288, laid out in two columns: check boxes at x 5 with
        /// names at x 47, and check boxes at x 140 with names at x 184. Below them are the
        /// Retrograde row at y 191 and the Asc, MC and Vtx lines at y 232 and 256.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBoxStandardTransitingPoints {
            get {
                return this._RadGroupBoxStandardTransitingPoints;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadGroupBoxStandardTransitingPoints = value;
            }
        }

        /// <summary>
        /// Names SE_TRUE_NODE at (140,165). A label and its box are tied only by sharing a row, so
        /// move them together.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel16 {
            get {
                return this._RadLabel16;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel16 = value;
            }
        }

        /// <summary>
        /// Right column, row y 139, level with SE_PLUTO.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel15 {
            get {
                return this._RadLabel15;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel15 = value;
            }
        }

        /// <summary>
        /// Row y 113, one pixel above SE_NEPTUNE at y 114.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel14 {
            get {
                return this._RadLabel14;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel14 = value;
            }
        }

        /// <summary>
        /// Row y 89, level with SE_URANUS.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel13 {
            get {
                return this._RadLabel13;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel13 = value;
            }
        }

        /// <summary>
        /// Row y 65, level with SE_SATURN.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel12 {
            get {
                return this._RadLabel12;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel12 = value;
            }
        }

        /// <summary>
        /// Row y 42, level with SE_CHIRON. Right-column rows step by 22 to 26 px down from y 20.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel11 {
            get {
                return this._RadLabel11;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel11 = value;
            }
        }

        /// <summary>
        /// Top of the right column at (184,20), level with SE_JUPITER at (140,20).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel10 {
            get {
                return this._RadLabel10;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel10 = value;
            }
        }

        /// <summary>
        /// Bottom of the left column at y 166, level with SE_CERES at (5,166).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel9 {
            get {
                return this._RadLabel9;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel9 = value;
            }
        }

        /// <summary>
        /// Row y 142, one pixel below SE_MARS at y 141.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel8 {
            get {
                return this._RadLabel8;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel8 = value;
            }
        }

        /// <summary>
        /// Row y 117, two pixels below SE_EARTH at y 115.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel7 {
            get {
                return this._RadLabel7;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel7 = value;
            }
        }

        /// <summary>
        /// Row y 92, two pixels below SE_SUN at y 90.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel6 {
            get {
                return this._RadLabel6;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel6 = value;
            }
        }

        /// <summary>
        /// Row y 69, three pixels below SE_VENUS at y 66.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel5 {
            get {
                return this._RadLabel5;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel5 = value;
            }
        }

        /// <summary>
        /// Row y 44, two pixels below SE_MERCURY at y 42.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel2 {
            get {
                return this._RadLabel2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel2 = value;
            }
        }

        /// <summary>
        /// Top of the left column at (47,22), beside SE_MOON at (5,21).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel1 {
            get {
                return this._RadLabel1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel1 = value;
            }
        }

        /// <summary>
        /// Each SE_ box is 35x19, with its RootElement stretched both ways and a PelveVio 11 pt
        /// caption. Tab order runs down the left column from 0 to 6 (SE_MOON through SE_CERES),
        /// then down the right column from 7 to 13, so SE_EARTH is 4.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_EARTH {
            get {
                return this._SE_EARTH;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_EARTH = value;
            }
        }

        /// <summary>
        /// TabIndex 6, the last stop in the left column.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_CERES {
            get {
                return this._SE_CERES;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_CERES = value;
            }
        }

        /// <summary>
        /// TabIndex 13, the last stop in the points group.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_TRUE_NODE {
            get {
                return this._SE_TRUE_NODE;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_TRUE_NODE = value;
            }
        }

        /// <summary>
        /// TabIndex 3, at (5,90), between SE_VENUS and SE_EARTH.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_SUN {
            get {
                return this._SE_SUN;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_SUN = value;
            }
        }

        /// <summary>
        /// The only SE_ box with DisplayStyle set explicitly, to Text; the others keep the
        /// control's default.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_MOON {
            get {
                return this._SE_MOON;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_MOON = value;
            }
        }

        /// <summary>
        /// TabIndex 1, at (5,42).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_MERCURY {
            get {
                return this._SE_MERCURY;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_MERCURY = value;
            }
        }

        /// <summary>
        /// TabIndex 2, at (5,66).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_VENUS {
            get {
                return this._SE_VENUS;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_VENUS = value;
            }
        }

        /// <summary>
        /// TabIndex 8, second stop of the right column.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_CHIRON {
            get {
                return this._SE_CHIRON;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_CHIRON = value;
            }
        }

        /// <summary>
        /// TabIndex 12, just above SE_TRUE_NODE in the right column.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_PLUTO {
            get {
                return this._SE_PLUTO;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_PLUTO = value;
            }
        }

        /// <summary>
        /// TabIndex 9, at (140,65).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_SATURN {
            get {
                return this._SE_SATURN;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_SATURN = value;
            }
        }

        /// <summary>
        /// TabIndex 11, at (140,114).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_NEPTUNE {
            get {
                return this._SE_NEPTUNE;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_NEPTUNE = value;
            }
        }

        /// <summary>
        /// TabIndex 7, the first stop of the right column.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_JUPITER {
            get {
                return this._SE_JUPITER;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_JUPITER = value;
            }
        }

        /// <summary>
        /// TabIndex 10, at (140,89).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_URANUS {
            get {
                return this._SE_URANUS;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_URANUS = value;
            }
        }

        /// <summary>
        /// TabIndex 5, at (5,141), between SE_EARTH and SE_CERES.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox SE_MARS {
            get {
                return this._SE_MARS;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SE_MARS = value;
            }
        }

        /// <summary>
        /// Aspects group, at (551,12) and 313x214. Check boxes sit at x 5 and x 153, captions at x
        /// 46 (x 49 for Antiscia) and x 194. The points group ends at 241+301 = 542, which leaves a
        /// 9 px gap before this box.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBoxStandardAspects {
            get {
                return this._RadGroupBoxStandardAspects;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadGroupBoxStandardAspects = value;
            }
        }

        /// <summary>
        /// Pairs with RadCheckBox144 at (153,142); the label is at y 140.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel28 {
            get {
                return this._RadLabel28;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel28 = value;
            }
        }

        /// <summary>
        /// Pairs with RadCheckBox72 at (153,117).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel27 {
            get {
                return this._RadLabel27;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel27 = value;
            }
        }

        /// <summary>
        /// Pairs with RadCheckBox36 at (153,92).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel26 {
            get {
                return this._RadLabel26;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel26 = value;
            }
        }

        /// <summary>
        /// Pairs with RadCheckBox180 at (153,66).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel25 {
            get {
                return this._RadLabel25;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel25 = value;
            }
        }

        /// <summary>
        /// Sits in the right column between RadLabel24 and RadLabel25 despite its number, beside
        /// RadCheckBox150 at (153,42).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel19 {
            get {
                return this._RadLabel19;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel19 = value;
            }
        }

        /// <summary>
        /// Top of the right column, beside RadCheckBox135 at (153,18).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel24 {
            get {
                return this._RadLabel24;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel24 = value;
            }
        }

        /// <summary>
        /// Lowest degree row of the left column, beside RadCheckBox120 at (5,142).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel23 {
            get {
                return this._RadLabel23;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel23 = value;
            }
        }

        /// <summary>
        /// Beside RadCheckBox90 at (5,117).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel22 {
            get {
                return this._RadLabel22;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel22 = value;
            }
        }

        /// <summary>
        /// Beside RadCheckBox60 at (5,92).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel21 {
            get {
                return this._RadLabel21;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel21 = value;
            }
        }

        /// <summary>
        /// Beside RadCheckBox45 at (5,67).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel20 {
            get {
                return this._RadLabel20;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel20 = value;
            }
        }

        /// <summary>
        /// Beside RadCheckBox30 at (5,42).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel18 {
            get {
                return this._RadLabel18;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel18 = value;
            }
        }

        /// <summary>
        /// Top of the left column, beside RadCheckBox0 at (5,19).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel17 {
            get {
                return this._RadLabel17;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel17 = value;
            }
        }

        /// <summary>
        /// The one aspect box drawn in Segoe UI 9 pt instead of PelveVio 11 pt, so its caption
        /// appears as the plain letter D. TabIndex 11.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox36 {
            get {
                return this._RadCheckBox36;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox36 = value;
            }
        }

        /// <summary>
        /// TabIndex 13, the last stop in the aspects group.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox144 {
            get {
                return this._RadCheckBox144;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox144 = value;
            }
        }

        /// <summary>
        /// Shares TabIndex 6 with RadCheckBox1.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox135 {
            get {
                return this._RadCheckBox135;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox135 = value;
            }
        }

        /// <summary>
        /// TabIndex 1, the second stop of the left column.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox30 {
            get {
                return this._RadCheckBox30;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox30 = value;
            }
        }

        /// <summary>
        /// TabIndex 0, the first stop in the aspects group.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox0 {
            get {
                return this._RadCheckBox0;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox0 = value;
            }
        }

        /// <summary>
        /// TabIndex 2, at (5,67).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox45 {
            get {
                return this._RadCheckBox45;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox45 = value;
            }
        }

        /// <summary>
        /// TabIndex 3, at (5,92).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox60 {
            get {
                return this._RadCheckBox60;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox60 = value;
            }
        }

        /// <summary>
        /// The left column's tab indices run 0 to 5 from RadCheckBox0 down to RadCheckBox120. The
        /// right column goes 6, 7, 8 for 135, 150 and 180, then 11, 12, 13 for 36, 72 and 144, so 9
        /// and 10 are unused.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox90 {
            get {
                return this._RadCheckBox90;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox90 = value;
            }
        }

        /// <summary>
        /// TabIndex 8, at (153,66).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox180 {
            get {
                return this._RadCheckBox180;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox180 = value;
            }
        }

        /// <summary>
        /// TabIndex 7, at (153,42).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox150 {
            get {
                return this._RadCheckBox150;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox150 = value;
            }
        }

        /// <summary>
        /// TabIndex 12, at (153,117).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox72 {
            get {
                return this._RadCheckBox72;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox72 = value;
            }
        }

        /// <summary>
        /// TabIndex 5, at (5,142).
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox120 {
            get {
                return this._RadCheckBox120;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox120 = value;
            }
        }

        /// <summary>
        /// The Vtx key at (231,232), on the same row as the Asc line at x 7.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel31 {
            get {
                return this._RadLabel31;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel31 = value;
            }
        }

        /// <summary>
        /// The MC key, the second text line, at (7,256) and 220 wide.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel30 {
            get {
                return this._RadLabel30;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel30 = value;
            }
        }

        /// <summary>
        /// The Asc key at (7,232), 210 wide. With RadLabel31 it forms the row 24 px above
        /// RadLabel30.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel29 {
            get {
                return this._RadLabel29;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel29 = value;
            }
        }

        /// <summary>
        /// One of five legend panels, each 63x25 at y 313 and spaced 77 px apart (63 wide plus a 14
        /// px gap): Standard at 164, Solar at 241, Lunar at 318, Ingress at 395, Synodic at 472.
        /// All start hidden with TabStop off, and Load paints this one LightGreen.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadPanel RadPanelSynodicBGColour {
            get {
                return this._RadPanelSynodicBGColour;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadPanelSynodicBGColour = value;
            }
        }

        /// <summary>
        /// Ingress panel at x 395; Load paints it Plum.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadPanel RadPanelIngressBGColour {
            get {
                return this._RadPanelIngressBGColour;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadPanelIngressBGColour = value;
            }
        }

        /// <summary>
        /// Solar eclipse panel at x 241, aligned with the points group's left edge; Load paints it
        /// LemonChiffon.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadPanel RadPanelSolarEclipseBGColour {
            get {
                return this._RadPanelSolarEclipseBGColour;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadPanelSolarEclipseBGColour = value;
            }
        }

        /// <summary>
        /// Lunar eclipse panel at x 318; Load paints it LightBlue.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadPanel RadPanelLunarEclipseBGColour {
            get {
                return this._RadPanelLunarEclipseBGColour;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadPanelLunarEclipseBGColour = value;
            }
        }

        /// <summary>
        /// Standard panel at x 164, the first in the row; Load paints it Orange.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadPanel RadPanelStandardAspectsBGColour {
            get {
                return this._RadPanelStandardAspectsBGColour;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadPanelStandardAspectsBGColour = value;
            }
        }

        /// <summary>
        /// Hidden two-line caption at (44,307), 99 wide, so it ends at 143, to the left of the
        /// first legend panel at 164.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel32 {
            get {
                return this._RadLabel32;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel32 = value;
            }
        }

        /// <summary>
        /// Key rows start at y 244 and go down to 267, 290 and 312, and each bold key label is
        /// followed by its plain description. This one, at (546,244), pairs with RadLabel34.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel33 {
            get {
                return this._RadLabel33;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel33 = value;
            }
        }

        /// <summary>
        /// Description for RadLabel33, at x 595, just after the 43 px key that ends at 589.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel34 {
            get {
                return this._RadLabel34;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel34 = value;
            }
        }

        /// <summary>
        /// A child of RadLabel36, so (30,0) is measured from RadLabel36's top-left corner, not the
        /// form's.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel35 {
            get {
                return this._RadLabel35;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel35 = value;
            }
        }

        /// <summary>
        /// Key at (743,244), with its description in RadLabel37 at x 773. It also hosts RadLabel35,
        /// which is why InitializeComponent suspends and resumes its layout.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel36 {
            get {
                return this._RadLabel36;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel36 = value;
            }
        }

        /// <summary>
        /// Description for RadLabel36, 82 wide, ending at x 855.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel37 {
            get {
                return this._RadLabel37;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel37 = value;
            }
        }

        /// <summary>
        /// The CIT key, first in the second key row at (546,267), with RadLabel39 at x 574.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel38 {
            get {
                return this._RadLabel38;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel38 = value;
            }
        }

        /// <summary>
        /// Description for RadLabel38, 86 wide, ending at 660, before RadLabel51 at 683.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel39 {
            get {
                return this._RadLabel39;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel39 = value;
            }
        }

        /// <summary>
        /// The SA key at (546,290), in the third key row.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel40 {
            get {
                return this._RadLabel40;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel40 = value;
            }
        }

        /// <summary>
        /// Description for RadLabel40, at x 574.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel41 {
            get {
                return this._RadLabel41;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel41 = value;
            }
        }

        /// <summary>
        /// The Sec key at (546,312), in the last key row, 22 px below the SA row.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel42 {
            get {
                return this._RadLabel42;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel42 = value;
            }
        }

        /// <summary>
        /// The widest description at 197 px, reaching x 771.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel43 {
            get {
                return this._RadLabel43;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel43 = value;
            }
        }

        /// <summary>
        /// Description for RadLabel45, at (892,244) in the first key row.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel44 {
            get {
                return this._RadLabel44;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel44 = value;
            }
        }

        /// <summary>
        /// Key at (870,244), 19 wide. It hosts RadLabel46, so its layout is suspended and resumed
        /// during construction.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel45 {
            get {
                return this._RadLabel45;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel45 = value;
            }
        }

        /// <summary>
        /// A child of RadLabel45, so (44,0) is relative to that label.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel46 {
            get {
                return this._RadLabel46;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel46 = value;
            }
        }

        /// <summary>
        /// Antiscia box at (870,12), 149x214, holding only RadLabel48. The aspects group ends at
        /// 551+313 = 864, so the gap is 6 px, and the right edge at 1019 leaves 8 px to the 1027
        /// client width.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox3 {
            get {
                return this._RadGroupBox3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadGroupBox3 = value;
            }
        }

        /// <summary>
        /// The Antiscia check box at (5,167) in the aspects group, captioned by RadLabel47 at
        /// (49,168), in PelveVio 11 pt like its neighbours.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox1 {
            get {
                return this._RadCheckBox1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadCheckBox1 = value;
            }
        }

        /// <summary>
        /// Caption for RadCheckBox1, the only aspect row without a degree.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel47 {
            get {
                return this._RadLabel47;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel47 = value;
            }
        }

        /// <summary>
        /// Six sign pairs separated by empty &lt;p&gt; paragraphs. The string is split with + only
        /// to keep lines short and is joined at compile time.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel48 {
            get {
                return this._RadLabel48;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel48 = value;
            }
        }

        /// <summary>
        /// The N or r key at (652,244), with RadLabel50 at x 697.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel49 {
            get {
                return this._RadLabel49;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel49 = value;
            }
        }

        /// <summary>
        /// Description for RadLabel49, 29 wide, ending at 726, before the T2N key at 743.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel50 {
            get {
                return this._RadLabel50;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel50 = value;
            }
        }

        /// <summary>
        /// The H key at (683,267), with RadLabel52 at x 704.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel51 {
            get {
                return this._RadLabel51;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel51 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel52 {
            get {
                return this._RadLabel52;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel52 = value;
            }
        }

        /// <summary>
        /// The G key at (743,267), directly under the T2N key's x, with RadLabel54 at 764.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel53 {
            get {
                return this._RadLabel53;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel53 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel54 {
            get {
                return this._RadLabel54;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel54 = value;
            }
        }

        /// <summary>
        /// The Ig key at (892,267), under RadLabel44's x, with RadLabel56 at 913.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel55 {
            get {
                return this._RadLabel55;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel55 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel56 {
            get {
                return this._RadLabel56;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel56 = value;
            }
        }

        /// <summary>
        /// The Ec key at (807,267), with RadLabel58 at 828, between the Geo and Ig pairs.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel57 {
            get {
                return this._RadLabel57;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel57 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel58 {
            get {
                return this._RadLabel58;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel58 = value;
            }
        }

        /// <summary>
        /// The word beside RadLabel60 at (47,191). Unlike the rows above it, this row has no check
        /// box.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel59 {
            get {
                return this._RadLabel59;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel59 = value;
            }
        }

        /// <summary>
        /// Shows one PelveVio 11 pt character at (23,191), 17x19, to the left of RadLabel59.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel60 {
            get {
                return this._RadLabel60;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadLabel60 = value;
            }
        }
    }
}
