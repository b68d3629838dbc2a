namespace GARRITIX.PelveVio
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmWizardImportAstro : Telerik.WinControls.UI.RadForm
    {
        //Form overrides dispose to clean up the component list.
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizardImportAstro));
            this.RadMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.RadGridViewAstroChartFile = new Telerik.WinControls.UI.MasterGridViewTemplate();
            this.WizardCompletionPage1 = new Telerik.WinControls.UI.WizardCompletionPage();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.object_a5aee115_d584_4b22_8108_649097428678 = new Telerik.WinControls.RootRadElement();
            this.WizardCompletionPage2 = new Telerik.WinControls.UI.WizardCompletionPage();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.RadWizard1 = new Telerik.WinControls.UI.RadWizard();
            this.RadLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.RadButtonViewZones = new Telerik.WinControls.UI.RadButton();
            this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.RadTextBoxZone = new Telerik.WinControls.UI.RadTextBox();
            this.RadLabelCount = new Telerik.WinControls.UI.RadLabel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.RadGroupBoxApp = new Telerik.WinControls.UI.RadGroupBox();
            this.RadDropDownButtonHelp = new Telerik.WinControls.UI.RadDropDownButton();
            this.RadMenuHeaderItem1 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.RadMenuItemImportIntoAC = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemExportFromSolarFire = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemTimeZones = new Telerik.WinControls.UI.RadMenuItem();
            this.RadLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.RadRadioButton1 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButtonSolarFire8 = new Telerik.WinControls.UI.RadRadioButton();
            this.Panel6 = new System.Windows.Forms.Panel();
            this.Panel7 = new System.Windows.Forms.Panel();
            this.RadLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.Panel8 = new System.Windows.Forms.Panel();
            this.RadGridViewImportAstroChart = new Telerik.WinControls.UI.RadGridView();
            this.RadBrowseEditorAstroFiles = new Telerik.WinControls.UI.RadBrowseEditor();
            this.RadGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.WizardWelcomePage1 = new Telerik.WinControls.UI.WizardWelcomePage();
            this.WizardCompletionPage3 = new Telerik.WinControls.UI.WizardCompletionPage();
            this.HelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.RadMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewAstroChartFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadWizard1)).BeginInit();
            this.RadWizard1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonViewZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelCount)).BeginInit();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxApp)).BeginInit();
            this.RadGroupBoxApp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonSolarFire8)).BeginInit();
            this.Panel6.SuspendLayout();
            this.Panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).BeginInit();
            this.Panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewImportAstroChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewImportAstroChart.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadBrowseEditorAstroFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RadMenu1
            // 
            this.RadMenu1.Location = new System.Drawing.Point(0, 0);
            this.RadMenu1.Name = "RadMenu1";
            this.RadMenu1.Size = new System.Drawing.Size(1170, 20);
            this.RadMenu1.TabIndex = 0;
            this.RadMenu1.Text = "RadMenu1";
            // 
            // WizardCompletionPage1
            // 
            this.WizardCompletionPage1.ContentArea = this.Panel3;
            this.WizardCompletionPage1.Header = "Page header";
            this.WizardCompletionPage1.Name = "WizardCompletionPage1";
            this.WizardCompletionPage1.Owner = null;
            this.WizardCompletionPage1.Title = "Page title";
            // 
            // Panel3
            // 
            this.Panel3.BackColor = System.Drawing.Color.White;
            this.Panel3.Location = new System.Drawing.Point(150, 56);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(803, 239);
            this.Panel3.TabIndex = 2;
            // 
            // object_a5aee115_d584_4b22_8108_649097428678
            // 
            this.object_a5aee115_d584_4b22_8108_649097428678.Name = "object_a5aee115_d584_4b22_8108_649097428678";
            this.object_a5aee115_d584_4b22_8108_649097428678.StretchHorizontally = true;
            this.object_a5aee115_d584_4b22_8108_649097428678.StretchVertically = true;
            // 
            // WizardCompletionPage2
            // 
            this.WizardCompletionPage2.ContentArea = this.Panel5;
            this.WizardCompletionPage2.Header = "Page header";
            this.WizardCompletionPage2.Name = "WizardCompletionPage2";
            this.WizardCompletionPage2.Owner = null;
            this.WizardCompletionPage2.Title = "Page title";
            // 
            // Panel5
            // 
            this.Panel5.BackColor = System.Drawing.Color.White;
            this.Panel5.Location = new System.Drawing.Point(150, 56);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(803, 239);
            this.Panel5.TabIndex = 4;
            // 
            // RadWizard1
            // 
            this.RadWizard1.CompletionPage = this.WizardCompletionPage1;
            this.RadWizard1.Controls.Add(this.RadLabel7);
            this.RadWizard1.Controls.Add(this.RadButtonViewZones);
            this.RadWizard1.Controls.Add(this.RadLabel3);
            this.RadWizard1.Controls.Add(this.RadTextBoxZone);
            this.RadWizard1.Controls.Add(this.RadLabelCount);
            this.RadWizard1.Controls.Add(this.Panel1);
            this.RadWizard1.Controls.Add(this.Panel6);
            this.RadWizard1.Controls.Add(this.Panel5);
            this.RadWizard1.Controls.Add(this.Panel3);
            this.RadWizard1.HideCompletionImage = true;
            this.RadWizard1.Location = new System.Drawing.Point(12, 26);
            this.RadWizard1.Name = "RadWizard1";
            this.RadWizard1.PageHeaderIcon = ((System.Drawing.Image)(resources.GetObject("RadWizard1.PageHeaderIcon")));
            this.RadWizard1.Pages.Add(this.WizardWelcomePage1);
            this.RadWizard1.Pages.Add(this.WizardCompletionPage3);
            this.RadWizard1.Size = new System.Drawing.Size(1146, 343);
            this.RadWizard1.TabIndex = 1;
            this.RadWizard1.Text = "RadWizard1";
            this.RadWizard1.WelcomeImage = ((System.Drawing.Image)(resources.GetObject("RadWizard1.WelcomeImage")));
            this.RadWizard1.WelcomePage = this.WizardWelcomePage1;
            // 
            // RadLabel7
            // 
            this.RadLabel7.Location = new System.Drawing.Point(602, 313);
            this.RadLabel7.Name = "RadLabel7";
            this.RadLabel7.Size = new System.Drawing.Size(182, 18);
            this.RadLabel7.TabIndex = 8;
            this.RadLabel7.Text = "Click Cancel after importing to exit ";
            // 
            // RadButtonViewZones
            // 
            this.RadButtonViewZones.Location = new System.Drawing.Point(700, 25);
            this.RadButtonViewZones.Name = "RadButtonViewZones";
            this.RadButtonViewZones.Size = new System.Drawing.Size(110, 24);
            this.RadButtonViewZones.TabIndex = 7;
            this.RadButtonViewZones.TabStop = false;
            this.RadButtonViewZones.Text = "View Zones";
            this.RadButtonViewZones.Visible = false;
            // 
            // RadLabel3
            // 
            this.RadLabel3.Location = new System.Drawing.Point(237, 314);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new System.Drawing.Size(32, 18);
            this.RadLabel3.TabIndex = 4;
            this.RadLabel3.Text = "Zone";
            this.RadLabel3.Visible = false;
            // 
            // RadTextBoxZone
            // 
            this.RadTextBoxZone.Location = new System.Drawing.Point(275, 313);
            this.RadTextBoxZone.Name = "RadTextBoxZone";
            this.RadTextBoxZone.Size = new System.Drawing.Size(146, 20);
            this.RadTextBoxZone.TabIndex = 6;
            this.RadTextBoxZone.Visible = false;
            // 
            // RadLabelCount
            // 
            this.RadLabelCount.Location = new System.Drawing.Point(143, 314);
            this.RadLabelCount.Name = "RadLabelCount";
            this.RadLabelCount.Size = new System.Drawing.Size(58, 18);
            this.RadLabelCount.TabIndex = 3;
            this.RadLabelCount.Text = "RadLabel1";
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.White;
            this.Panel1.Controls.Add(this.RadGroupBoxApp);
            this.Panel1.Location = new System.Drawing.Point(482, 56);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(664, 239);
            this.Panel1.TabIndex = 0;
            // 
            // RadGroupBoxApp
            // 
            this.RadGroupBoxApp.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.RadGroupBoxApp.Controls.Add(this.RadDropDownButtonHelp);
            this.RadGroupBoxApp.Controls.Add(this.RadLabel5);
            this.RadGroupBoxApp.Controls.Add(this.RadLabel4);
            this.RadGroupBoxApp.Controls.Add(this.RadRadioButton1);
            this.RadGroupBoxApp.Controls.Add(this.RadRadioButtonSolarFire8);
            this.RadGroupBoxApp.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.RadGroupBoxApp.HeaderText = "Application";
            this.RadGroupBoxApp.Location = new System.Drawing.Point(0, 0);
            this.RadGroupBoxApp.Name = "RadGroupBoxApp";
            this.RadGroupBoxApp.Size = new System.Drawing.Size(749, 239);
            this.RadGroupBoxApp.TabIndex = 2;
            this.RadGroupBoxApp.Text = "Application";
            // 
            // RadDropDownButtonHelp
            // 
            this.RadDropDownButtonHelp.Image = global::GARRITIX.PelveVio.My.Resources.Resources.question;
            this.RadDropDownButtonHelp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadDropDownButtonHelp.Items.AddRange(new Telerik.WinControls.RadItem[] { this.RadMenuHeaderItem1, this.RadMenuItemImportIntoAC, this.RadMenuItemExportFromSolarFire, this.RadMenuItemTimeZones });
            this.RadDropDownButtonHelp.Location = new System.Drawing.Point(0, 185);
            this.RadDropDownButtonHelp.Name = "RadDropDownButtonHelp";
            this.RadDropDownButtonHelp.Size = new System.Drawing.Size(752, 54);
            this.RadDropDownButtonHelp.TabIndex = 271;
            this.RadDropDownButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // RadMenuHeaderItem1
            // 
            this.RadMenuHeaderItem1.AccessibleDescription = "Import/Export Help";
            this.RadMenuHeaderItem1.AccessibleName = "Import/Export Help";
            this.RadMenuHeaderItem1.Name = "RadMenuHeaderItem1";
            this.RadMenuHeaderItem1.Text = "Import/Export Help";
            // 
            // RadMenuItemImportIntoAC
            // 
            this.RadMenuItemImportIntoAC.AccessibleDescription = "Import into AC";
            this.RadMenuItemImportIntoAC.AccessibleName = "Import into AC";
            this.RadMenuItemImportIntoAC.Name = "RadMenuItemImportIntoAC";
            this.RadMenuItemImportIntoAC.Text = "Import into AC";
            // 
            // RadMenuItemExportFromSolarFire
            // 
            this.RadMenuItemExportFromSolarFire.AccessibleDescription = "Export From Solar Fire";
            this.RadMenuItemExportFromSolarFire.AccessibleName = "Export From Solar Fire";
            this.RadMenuItemExportFromSolarFire.Name = "RadMenuItemExportFromSolarFire";
            this.RadMenuItemExportFromSolarFire.Text = "Export From Solar Fire";
            // 
            // RadMenuItemTimeZones
            // 
            this.RadMenuItemTimeZones.AccessibleDescription = "Time Zones";
            this.RadMenuItemTimeZones.AccessibleName = "Time Zones";
            this.RadMenuItemTimeZones.Name = "RadMenuItemTimeZones";
            this.RadMenuItemTimeZones.Text = "Time Zones";
            // 
            // RadLabel5
            // 
            this.RadLabel5.Location = new System.Drawing.Point(228, 69);
            this.RadLabel5.Name = "RadLabel5";
            this.RadLabel5.Size = new System.Drawing.Size(101, 18);
            this.RadLabel5.TabIndex = 3;
            this.RadLabel5.Text = "Andoid application";
            this.RadLabel5.Visible = false;
            // 
            // RadLabel4
            // 
            this.RadLabel4.Location = new System.Drawing.Point(15, 69);
            this.RadLabel4.Name = "RadLabel4";
            this.RadLabel4.Size = new System.Drawing.Size(108, 18);
            this.RadLabel4.TabIndex = 2;
            this.RadLabel4.Text = "Wndows application";
            // 
            // RadRadioButton1
            // 
            this.RadRadioButton1.Location = new System.Drawing.Point(228, 45);
            this.RadRadioButton1.Name = "RadRadioButton1";
			// 
			// 
			// 
            this.RadRadioButton1.RootElement.StretchHorizontally = true;
            this.RadRadioButton1.RootElement.StretchVertically = true;
            this.RadRadioButton1.Size = new System.Drawing.Size(88, 18);
            this.RadRadioButton1.TabIndex = 1;
            this.RadRadioButton1.Text = "Tropical Skies";
            this.RadRadioButton1.Visible = false;
            // 
            // RadRadioButtonSolarFire8
            // 
            this.RadRadioButtonSolarFire8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButtonSolarFire8.Location = new System.Drawing.Point(15, 45);
            this.RadRadioButtonSolarFire8.Name = "RadRadioButtonSolarFire8";
			// 
			// 
			// 
            this.RadRadioButtonSolarFire8.RootElement.StretchHorizontally = true;
            this.RadRadioButtonSolarFire8.RootElement.StretchVertically = true;
            this.RadRadioButtonSolarFire8.Size = new System.Drawing.Size(157, 18);
            this.RadRadioButtonSolarFire8.TabIndex = 0;
            this.RadRadioButtonSolarFire8.Text = "Solar Fire 8 - csv/txt";
            this.RadRadioButtonSolarFire8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // Panel6
            // 
            this.Panel6.BackColor = System.Drawing.Color.White;
            this.Panel6.Controls.Add(this.Panel7);
            this.Panel6.Controls.Add(this.RadGridView1);
            this.Panel6.Location = new System.Drawing.Point(0, 56);
            this.Panel6.Name = "Panel6";
            this.Panel6.Size = new System.Drawing.Size(1146, 239);
            this.Panel6.TabIndex = 5;
            // 
            // Panel7
            // 
            this.Panel7.BackColor = System.Drawing.Color.White;
            this.Panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Panel7.Controls.Add(this.RadLabel8);
            this.Panel7.Controls.Add(this.RadLabel1);
            this.Panel7.Controls.Add(this.RadLabel2);
            this.Panel7.Controls.Add(this.RadLabel6);
            this.Panel7.Controls.Add(this.Panel8);
            this.Panel7.Controls.Add(this.RadBrowseEditorAstroFiles);
            this.Panel7.Location = new System.Drawing.Point(0, -1);
            this.Panel7.Name = "Panel7";
            this.Panel7.Size = new System.Drawing.Size(1143, 240);
            this.Panel7.TabIndex = 2;
            // 
            // RadLabel8
            // 
            this.RadLabel8.BackColor = System.Drawing.Color.Transparent;
            this.RadLabel8.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.RadLabel8.ForeColor = System.Drawing.Color.Black;
            this.RadLabel8.Location = new System.Drawing.Point(10, 149);
            this.RadLabel8.Name = "RadLabel8";
            this.RadLabel8.Size = new System.Drawing.Size(152, 32);
            this.RadLabel8.TabIndex = 7;
            this.RadLabel8.Text = "<html><p>Click <strong>Finish</strong> to start importing</p><p>once the Grid is populated</p></html>";
            // 
            // RadLabel1
            // 
            this.RadLabel1.BackColor = System.Drawing.Color.Transparent;
            this.RadLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.RadLabel1.ForeColor = System.Drawing.Color.Black;
            this.RadLabel1.Location = new System.Drawing.Point(10, 68);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(191, 76);
            this.RadLabel1.TabIndex = 5;
            this.RadLabel1.Text = resources.GetString("RadLabel1.Text");
            // 
            // RadLabel2
            // 
            this.RadLabel2.BackColor = System.Drawing.Color.Transparent;
            this.RadLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.RadLabel2.ForeColor = System.Drawing.Color.Black;
            this.RadLabel2.Location = new System.Drawing.Point(12, 187);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new System.Drawing.Size(142, 32);
            this.RadLabel2.TabIndex = 6;
            this.RadLabel2.Text = "<html><p>The Import Grid <strong>Name</strong>  field</p><p>is editable</p></html>";
            // 
            // RadLabel6
            // 
            this.RadLabel6.BackColor = System.Drawing.Color.Transparent;
            this.RadLabel6.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.RadLabel6.ForeColor = System.Drawing.Color.Black;
            this.RadLabel6.Location = new System.Drawing.Point(13, 4);
            this.RadLabel6.Name = "RadLabel6";
            this.RadLabel6.Size = new System.Drawing.Size(171, 32);
            this.RadLabel6.TabIndex = 4;
            this.RadLabel6.Text = "<html><p>Click to Locate and Import </p><p>the<strong> Solar Fire</strong> <span style=\"color: #ff0000\">exported</span> chart file</p></html>";
            // 
            // Panel8
            // 
            this.Panel8.BackColor = System.Drawing.Color.White;
            this.Panel8.Controls.Add(this.RadGridViewImportAstroChart);
            this.Panel8.Location = new System.Drawing.Point(227, 0);
            this.Panel8.Name = "Panel8";
            this.Panel8.Size = new System.Drawing.Size(919, 240);
            this.Panel8.TabIndex = 3;
            // 
            // RadGridViewImportAstroChart
            // 
            this.RadGridViewImportAstroChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadGridViewImportAstroChart.Location = new System.Drawing.Point(0, 0);
            this.RadGridViewImportAstroChart.Name = "RadGridViewImportAstroChart";
            this.RadGridViewImportAstroChart.Size = new System.Drawing.Size(919, 240);
            this.RadGridViewImportAstroChart.TabIndex = 0;
            this.RadGridViewImportAstroChart.Text = "RadGridView1";
            // 
            // RadBrowseEditorAstroFiles
            // 
            this.RadBrowseEditorAstroFiles.Location = new System.Drawing.Point(13, 42);
            this.RadBrowseEditorAstroFiles.Name = "RadBrowseEditorAstroFiles";
			// 
			// 
			// 
            this.RadBrowseEditorAstroFiles.RootElement.StretchVertically = true;
            this.RadBrowseEditorAstroFiles.Size = new System.Drawing.Size(179, 20);
            this.RadBrowseEditorAstroFiles.TabIndex = 0;
            this.RadBrowseEditorAstroFiles.Value = " ";
            // 
            // RadGridView1
            // 
            this.RadGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadGridView1.Location = new System.Drawing.Point(0, 0);
            this.RadGridView1.Name = "RadGridView1";
            this.RadGridView1.Size = new System.Drawing.Size(1146, 239);
            this.RadGridView1.TabIndex = 1;
            this.RadGridView1.Text = "RadGridView1";
            // 
            // WizardWelcomePage1
            // 
            this.WizardWelcomePage1.ContentArea = this.Panel1;
            this.WizardWelcomePage1.Header = "Page header";
            this.WizardWelcomePage1.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.WizardWelcomePage1.Name = "WizardWelcomePage1";
            this.WizardWelcomePage1.Title = "Import Astrological Charts";
            // 
            // WizardCompletionPage3
            // 
            this.WizardCompletionPage3.ContentArea = this.Panel6;
            this.WizardCompletionPage3.CustomizePageHeader = false;
            this.WizardCompletionPage3.Header = "Page header";
            this.WizardCompletionPage3.Name = "WizardCompletionPage3";
            this.WizardCompletionPage3.Title = "Locate and Select the Solar Fire file to Import";
            // 
            // frmWizardImportAstro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1170, 381);
            this.Controls.Add(this.RadWizard1);
            this.Controls.Add(this.RadMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmWizardImportAstro";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Import Astrological chart Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.RadMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewAstroChartFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadWizard1)).EndInit();
            this.RadWizard1.ResumeLayout(false);
            this.RadWizard1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButtonViewZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBoxZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabelCount)).EndInit();
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGroupBoxApp)).EndInit();
            this.RadGroupBoxApp.ResumeLayout(false);
            this.RadGroupBoxApp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownButtonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButtonSolarFire8)).EndInit();
            this.Panel6.ResumeLayout(false);
            this.Panel7.ResumeLayout(false);
            this.Panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).EndInit();
            this.Panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewImportAstroChart.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridViewImportAstroChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadBrowseEditorAstroFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual Telerik.WinControls.UI.RadMenu RadMenu1 { get; set; }

        internal virtual Telerik.WinControls.UI.MasterGridViewTemplate RadGridViewAstroChartFile { get; set; }

        internal virtual System.Windows.Forms.Panel Panel1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBoxApp { get; set; }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonSolarFire8 { get; set; }

        internal virtual Telerik.WinControls.UI.WizardWelcomePage WizardWelcomePage1 { get; set; }

        private Telerik.WinControls.UI.RadWizard _RadWizard1;

        internal virtual Telerik.WinControls.UI.RadWizard RadWizard1
        {
            get
            {
                return _RadWizard1;
            }

            set
            {
                Telerik.WinControls.UI.SelectedPageChangedEventHandler SelectedPageChangedEventHandler = RadWizard1_SelectedPageChanged;
                System.EventHandler CancelEventHandler = RadWizard1_Cancel;
                System.EventHandler FinishEventHandler = RadWizard1_Finish;
                if (_RadWizard1 != null)
                {
                    _RadWizard1.SelectedPageChanged -= SelectedPageChangedEventHandler;
                    _RadWizard1.Cancel -= CancelEventHandler;
                    _RadWizard1.Finish -= FinishEventHandler;
                }

                _RadWizard1 = value;
                if (_RadWizard1 != null)
                {
                    _RadWizard1.SelectedPageChanged += SelectedPageChangedEventHandler;
                    _RadWizard1.Cancel += CancelEventHandler;
                    _RadWizard1.Finish += FinishEventHandler;
                }
            }
        }

        internal virtual Telerik.WinControls.RootRadElement object_a5aee115_d584_4b22_8108_649097428678 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabelCount { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel5 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel4 { get; set; }

        private Telerik.WinControls.UI.RadDropDownButton _RadDropDownButtonHelp;

        private Telerik.WinControls.UI.RadDropDownButton RadDropDownButtonHelp
        {
            get
            {
                return _RadDropDownButtonHelp;
            }

            set
            {
                _RadDropDownButtonHelp = value;
            }
        }

        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemTimeZones;

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemTimeZones
        {
            get
            {
                return _RadMenuItemTimeZones;
            }

            set
            {
                System.EventHandler value_Click = RadMenuItemTimeZones_Click;
                if (_RadMenuItemTimeZones != null)
                {
                    _RadMenuItemTimeZones.Click -= value_Click;
                }

                _RadMenuItemTimeZones = value;
                if (_RadMenuItemTimeZones != null)
                {
                    _RadMenuItemTimeZones.Click += value_Click;
                }
            }
        }

        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemImportIntoAC;

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemImportIntoAC
        {
            get
            {
                return _RadMenuItemImportIntoAC;
            }

            set
            {
                System.EventHandler value_Click = RadMenuItemImportIntoAC_Click;
                if (_RadMenuItemImportIntoAC != null)
                {
                    _RadMenuItemImportIntoAC.Click -= value_Click;
                }

                _RadMenuItemImportIntoAC = value;
                if (_RadMenuItemImportIntoAC != null)
                {
                    _RadMenuItemImportIntoAC.Click += value_Click;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.WizardCompletionPage WizardCompletionPage1 { get; set; }

        internal virtual System.Windows.Forms.Panel Panel3 { get; set; }

        internal virtual System.Windows.Forms.Panel Panel5 { get; set; }

        internal virtual System.Windows.Forms.Panel Panel6 { get; set; }

        internal virtual System.Windows.Forms.Panel Panel7 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel6 { get; set; }

        internal virtual System.Windows.Forms.Panel Panel8 { get; set; }

        internal virtual Telerik.WinControls.UI.RadGridView RadGridViewImportAstroChart { get; set; }

        private Telerik.WinControls.UI.RadBrowseEditor _RadBrowseEditorAstroFiles;

        internal virtual Telerik.WinControls.UI.RadBrowseEditor RadBrowseEditorAstroFiles
        {
            get
            {
                return _RadBrowseEditorAstroFiles;
            }

            set
            {
                System.EventHandler value_Click = RadBrowseEditorAstroFiles_Click;
                if (_RadBrowseEditorAstroFiles != null)
                {
                    _RadBrowseEditorAstroFiles.Click -= value_Click;
                }

                _RadBrowseEditorAstroFiles = value;
                if (_RadBrowseEditorAstroFiles != null)
                {
                    _RadBrowseEditorAstroFiles.Click += value_Click;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadGridView RadGridView1 { get; set; }

        internal virtual Telerik.WinControls.UI.WizardCompletionPage WizardCompletionPage3 { get; set; }

        internal virtual Telerik.WinControls.UI.WizardCompletionPage WizardCompletionPage2 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel2 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel3 { get; set; }

        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBoxZone { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton RadButtonViewZones { get; set; }

        internal virtual Telerik.WinControls.UI.RadMenuHeaderItem RadMenuHeaderItem1 { get; set; }

        private Telerik.WinControls.UI.RadMenuItem _RadMenuItemExportFromSolarFire;

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemExportFromSolarFire
        {
            get
            {
                return _RadMenuItemExportFromSolarFire;
            }

            set
            {
                System.EventHandler value_Click = RadMenuItemExportFromSolarFire_Click;
                if (_RadMenuItemExportFromSolarFire != null)
                {
                    _RadMenuItemExportFromSolarFire.Click -= value_Click;
                }

                _RadMenuItemExportFromSolarFire = value;
                if (_RadMenuItemExportFromSolarFire != null)
                {
                    _RadMenuItemExportFromSolarFire.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.HelpProvider HelpProvider { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel7 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel8 { get; set; }
    }
}
