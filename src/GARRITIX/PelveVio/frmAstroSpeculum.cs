/*
 * Shows a speculum window with two read-only grids, one bound to planet rows and one to house cusp
 * rows, and lets the user export, print or open help for them. The Load handler binds both grids
 * from lists held by astroFinance and then applies headers, alignment and grid behaviour; the
 * house grid is bound only when its list has items and is disabled otherwise. The Planets/Cusps
 * radio choice decides which grid each export and print action works on, and the check box decides
 * whether visual styling goes into Excel, HTML and PDF output. Each export menu item sets the save
 * dialog filter and passes a format number to Export, which asks for a path, runs the matching
 * exporter and can open the written file. Cell formatting handlers apply the fonts made in the
 * constructor to chosen columns on screen and to every non-header cell when printing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;
using System.Linq;

using GARRITIX.PelveVio.My;

namespace GARRITIX.PelveVio
{
    public partial class frmAstroSpeculum
    {
        /// <summary>
        /// Smaller 7.5 point font applied by both PrintCellFormatting handlers to every printed
        /// data cell; it is disposed in the FormClosing handler.
        /// </summary>
        readonly System.Drawing.Font _astroTextFontPrint;
        /// <summary>
        /// 9 point font used on screen for the PlanetName and PlanetLongText columns of the
        /// speculum grid and the HouseCuspText column of the houses grid; it is disposed in the
        /// FormClosing handler.
        /// </summary>
        readonly System.Drawing.Font _astroTextFont;
        /// <summary>
        /// Hidden helper form passed as the parent control to Help.ShowHelp by the F1 handler and
        /// the help menu item; it is never shown itself.
        /// </summary>
        System.Windows.Forms.Form _hForm;
        readonly System.Drawing.Font _titleFont;
        /// <summary>
        /// Width and height of the primary screen in pixels, read once in the constructor after
        /// InitializeComponent and used only for the title bar scaling test.
        /// </summary>
        int _intX;
        int _intY;

        /// <summary>
        /// Runs while the form is closing, before its controls are disposed by the designer Dispose
        /// override.
        /// </summary>
        void frmAstroSpeculum_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Both grid fonts are created in the constructor, so the null checks only matter if
            // construction did not complete.
            if ((_astroTextFont != null)) _astroTextFont.Dispose();
            if ((_astroTextFontPrint != null)) _astroTextFontPrint.Dispose();
            // Reset the cursor in case it was changed.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs once when the form first loads, after the constructor and InitializeComponent, so
        /// all controls already exist here.
        /// </summary>
        private void frmAstroSpeculum_Load(object sender, EventArgs e)
        {
            // The help file path is built from the application start folder, so both the F1
            // handler and the help menu item expect a Help folder beside the executable.
            HelpProvider.HelpNamespace = Application.StartupPath + @"\Help\PelveVio Help.chm";
            // The same label text is reused later as the HTML caption and PDF page title of
            // exported files.
            RadLabelChartDetails.Text = astroGlobals.SpeculumDetails;
            // Checking Planets by default makes export and print target the speculum grid until
            // the user picks Cusps.
            RadRadioButtonPlanets.IsChecked = true;
            this.exportVisualSettings.IsChecked = true;

            // Bind to the planets.
            RadGridViewSpeculum.DataSource = DBNull.Value;
            // Assigning DBNull first clears any earlier binding, then the planet list is bound and
            // the grid builds its columns from it, which FormatSpeculumGrid then looks up by name.
            RadGridViewSpeculum.DataSource = astroFinance.InstanceOfSpeculumOnce;
            FormatSpeculumGrid();
            // With an empty cusp list the houses grid is left unbound and disabled, and
            // FormatSpeculumHousesGrid is skipped because it looks up columns by name.
            if (astroFinance.InstanceOfHouseCuspsOnce.Any())
            {
                RadGridViewHouses.DataSource = DBNull.Value;
                RadGridViewHouses.DataSource = astroFinance.InstanceOfHouseCuspsOnce;
                FormatSpeculumHousesGrid();
                RadGridViewHouses.Enabled = true;
            }
            else
            {
                RadGridViewHouses.Enabled= false;
            }

        }


        /// <summary>
        /// Sets headers, centred alignment and a fixed read-only, sortable, fill-width layout on
        /// the houses grid; it must run after the grid is bound because every column is found by
        /// its generated name.
        /// </summary>
        private void FormatSpeculumHousesGrid()
        {
            RadGridView grid = RadGridViewHouses;
            // These names must match the columns generated from the bound cusp items;
            // HouseCuspText is also the column that RadGridViewHouses_CellFormatting gives the
            // grid font.
            grid.MasterTemplate.Columns["HouseCuspNumber"].HeaderText = "Cusp No/Point";
            grid.MasterTemplate.Columns["HouseCuspsDec"].HeaderText = "Declination";
            grid.MasterTemplate.Columns["HouseCusps"].HeaderText = "House Cusp";
            grid.MasterTemplate.Columns["HouseCuspText"].HeaderText = "Long Deg Min";
            grid.MasterTemplate.Columns["HouseCuspsRA"].HeaderText = "RA";
            grid.Columns["HouseCuspNumber"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["HouseCuspsDec"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["HouseCusps"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["HouseCuspText"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["HouseCuspsRA"].TextAlignment = ContentAlignment.MiddleCenter;
            // No adding, deleting or editing rows, so the grid only displays the bound data;
            // sorting and multi-row selection stay on.
            grid.AllowAddNewRow = false;
            grid.AllowDeleteRow = false;
            grid.AllowEditRow = false;
            grid.EnableSorting = true;
            grid.EnableAlternatingRowColor = true;
            grid.EnableGrouping = false;
            grid.AllowRowResize = true;
            grid.AutoSizeRows = true;
            grid.EnableFiltering = false;
            grid.ShowRowHeaderColumn = false;
            grid.AllowColumnChooser = false;
            grid.MultiSelect = true;
            // Fill mode stretches the columns to share the grid width instead of sizing them by
            // content.
            grid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            grid = null;
        }

        /// <summary>
        /// Use this for drawing rows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadGridViewSpeculum_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // Draw  some nice colors
            if (e.CellElement.ColumnInfo.Name == "PlanetName" | e.CellElement.ColumnInfo.Name == "PlanetLongText")
            {
                // The telerik grid reuses cell elements while scrolling, so a font set here for
                // one column must be cleared in the else branch or it would appear on other
                // columns' cells.
                e.CellElement.Font = _astroTextFont;
            }
            else
            {
                // Clears the font so a reused cell element goes back to the grid's theme font.
                e.CellElement.ResetValue(VisualElement.FontProperty);
            }

            // Current or selected rows get a light coral solid single border with no fill; all
            // other rows have these four properties reset, again because cell elements are reused
            // between rows.
            if (e.CellElement.RowElement.IsCurrent || e.CellElement.RowElement.IsSelected)
            {
                e.CellElement.BorderColor = Color.LightCoral;
                e.CellElement.BorderBoxStyle = BorderBoxStyle.SingleBorder;
                e.CellElement.BorderGradientStyle = GradientStyles.Solid;
                e.CellElement.DrawFill = false;
            }
            else
            {
                // Reset the element to use the default property values
                e.CellElement.ResetValue(LightVisualElement.BorderColorProperty, ValueResetFlags.Local);
                // Resetting with the Local flag removes only values set in code, so the theme's
                // own border and fill settings apply again.
                e.CellElement.ResetValue(LightVisualElement.BorderBoxStyleProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.BorderGradientStyleProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            }
        }


        /// <summary>
        /// Handles ViewCellFormatting, which also covers group rows; only group content cells are
        /// changed here.
        /// </summary>
        private void RadGridViewSpeculum_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // The as cast yields null for every cell that is not a group content cell, so those
            // pass through untouched.
            GridGroupContentCellElement groupContent = e.CellElement as GridGroupContentCellElement;
            if (groupContent != null)
            {
                // Allows HTML markup in group header text to be drawn as formatted text rather
                // than shown as raw tags.
                groupContent.DisableHTMLRendering = false;
            }
        }


        /// <summary>
        /// Hides the Planet column, sets headers and centred alignment, and applies the same
        /// read-only, sortable, fill-width layout used for the houses grid; it must run after
        /// binding because columns are found by name.
        /// </summary>
        private void FormatSpeculumGrid()
        {
            RadGridView grid = RadGridViewSpeculum;
            // The Planet column stays in the bound data but is hidden from view.
            grid.Columns["Planet"].IsVisible = false;
            grid.MasterTemplate.Columns["PlanetName"].HeaderText = "Planet";
            grid.MasterTemplate.Columns["PlanetLong"].HeaderText = "Long";
            grid.MasterTemplate.Columns["PlanetLongText"].HeaderText = "Long Deg Min";
            // The column key is Planetlat with a lower case l, and it must match the generated
            // column name exactly.
            grid.MasterTemplate.Columns["Planetlat"].HeaderText = "Lat";
            grid.MasterTemplate.Columns["PlanetSpeedLong"].HeaderText = "Speed Long";
            grid.MasterTemplate.Columns["PlanetRA"].HeaderText = "RA";
            grid.MasterTemplate.Columns["PlanetDeclination"].HeaderText = "Dec";
            grid.MasterTemplate.Columns["PlanetRASpeed"].HeaderText = "Speed RA";
            grid.Columns["PlanetName"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["PlanetLong"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["PlanetLongText"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["Planetlat"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["PlanetSpeedLong"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["PlanetRA"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["PlanetDeclination"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.Columns["PlanetRASpeed"].TextAlignment = ContentAlignment.MiddleCenter;
            grid.AllowAddNewRow = false;
            grid.AllowDeleteRow = false;
            grid.AllowEditRow = false;
            grid.EnableSorting = true;
            grid.EnableAlternatingRowColor = true;
            grid.EnableGrouping = false;
            grid.AllowRowResize = true;
            grid.AutoSizeRows = true;
            grid.EnableFiltering = false;
            grid.ShowRowHeaderColumn = false;
            grid.AllowColumnChooser = false;
            grid.MultiSelect = true;
            grid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            grid = null;
            return;
        }

        /// <summary>
        /// Each export menu item sets the dialog filter for its format before Export shows the
        /// dialog, so the dialog offers only that file type.
        /// </summary>
        private void RadMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog.Filter = "Excel (*.xls)|*.xls";
            Export(0);
        }

        private void RadMenuItemExportCSV_Click(object sender, EventArgs e)
        {
            SaveFileDialog.Filter = "CSV File (*.csv)|*.csv";
            Export(1);
        }

        private void RadMenuItemExportHMTL_Click(object sender, EventArgs e)
        {
            SaveFileDialog.Filter = "Html File (*.htm)|*.htm";
            Export(2);
        }

        private void RadMenuItemExportPDF_Click(object sender, EventArgs e)
        {
            SaveFileDialog.Filter = "PDF File (*.pdf)|*.pdf";
            Export(3);
        }

        /// <summary>
        /// whichOne selects the format: 0 Excel, 1 CSV, 2 HTML, 3 PDF; any other value writes
        /// nothing and leaves the open flag false.
        /// </summary>
        private void Export(int whichOne)
        {
			// Use integers because you can use the drop down menu to export.
            if (SaveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // Get output file path
            if (SaveFileDialog.FileName.Equals(string.Empty))
            {
                // The message box takes the theme of whichever grid is currently chosen by the
                // radio buttons.
                if (RadRadioButtonPlanets.IsChecked)
                {
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                }
                else
                {
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                }

                RadMessageBox.Show("Please enter a file name.");
                return;
            }
            // openExportFile starts false and is set only by the chosen RunExport method, after a
            // successful export and a Yes answer from the user.
            string fileName = SaveFileDialog.FileName;
            bool openExportFile = false;
            switch (whichOne)
            {
                case (0):
                    RunExportToExcelMl(fileName, ref openExportFile);
                    break;
                case (1):
                    RunExportToCSV(fileName, ref openExportFile);
                    break;
                case (2):
                    RunExportToHtml(fileName, ref openExportFile);
                    break;
                case (3):
                    RunExportToPdf(fileName, ref openExportFile);
                    break;
            }


            // A cancelled dialog, a failed export or a No answer all leave the flag false, so
            // nothing is opened.
            if (openExportFile)
            {
                try
                {
                    // Starts the file by its path, so the program that opens it is the one the
                    // system associates with its extension.
                    Process.Start(fileName);
                }
                catch (Exception ex)
                {
                    // Any failure to start the file is reported with its error message and the
                    // export itself is kept.
                    string message = string.Format("The file cannot be opened on your system.\nError message: {0}", ex.Message);
                    RadMessageBox.Show(message, "Open File", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the grid chosen by the radio buttons as an Excel ML file; the two branches differ
        /// only in the grid and the success text.
        /// </summary>
        private void RunExportToExcelMl(string fileName, ref bool openExportFile)
        {
            if (RadRadioButtonPlanets.IsChecked)
            {
                ExportToExcelML excelExporter = new ExportToExcelML(RadGridViewSpeculum);
                // When checked, the grid's on-screen styling is included in the Excel file.
                excelExporter.ExportVisualSettings = this.exportVisualSettings.IsChecked;
                try
                {
                    excelExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    var result = RadMessageBox.Show("The data in the speculum grid was exported successfully. Do you want to open the file?", "Export to Excel", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    // Only IOException is caught, for example when the target file is open in
                    // another program; other exceptions from RunExport reach the caller.
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            else
            {
                ExportToExcelML excelExporter = new ExportToExcelML(RadGridViewHouses);
                excelExporter.ExportVisualSettings = this.exportVisualSettings.IsChecked;
                try
                {
                    excelExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    var result = RadMessageBox.Show("The data in the Houses speculum grid was exported successfully. Do you want to open the file?", "Export to Excel", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }

            }
        }

        /// <summary>
        /// Writes the chosen grid as CSV; unlike the other formats no visual settings are passed,
        /// so the check box has no effect here.
        /// </summary>
        private void RunExportToCSV(string fileName, ref bool openExportFile)
        {
            if (RadRadioButtonPlanets.IsChecked)
            {
                ExportToCSV csvExporter = new ExportToCSV(RadGridViewSpeculum);
                try
                {
                    csvExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    var result = RadMessageBox.Show("The data in the speculum grid was exported successfully. Do you want to open the file?", "Export to CSV", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            else
            {
                ExportToCSV csvExporter = new ExportToCSV(RadGridViewHouses);
                try
                {
                    csvExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    var result = RadMessageBox.Show("The data in the Houses speculum grid was exported successfully. Do you want to open the file?", "Export to CSV", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }

            }
        }

        /// <summary>
        /// Writes the chosen grid as an HTML table with a caption and optional visual styling.
        /// </summary>
        private void RunExportToHtml(string fileName, ref bool openExportFile)
        {
            if (RadRadioButtonPlanets.IsChecked)
            {
                ExportToHTML htmlExporter = new ExportToHTML(RadGridViewSpeculum);
                htmlExporter.ExportVisualSettings = this.exportVisualSettings.IsChecked;
                // The planets caption includes the chart details text, while the houses branch
                // uses a fixed caption.
                htmlExporter.TableCaption = "Speculum: " + RadLabelChartDetails.Text;
                try
                {
                    htmlExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    var result = RadMessageBox.Show("The data in the speculum grid was exported successfully. Do you want to open the file?", "Export to HTML", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            else
            {
                ExportToHTML htmlExporter = new ExportToHTML(RadGridViewHouses);
                htmlExporter.ExportVisualSettings = this.exportVisualSettings.IsChecked;
                htmlExporter.TableCaption = "PelveVio Houses Speculum";
                try
                {
                    htmlExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    var result = RadMessageBox.Show("The data in the Houses speculum grid was exported successfully. Do you want to open the file?", "Export to HTML", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }

        }


        /// <summary>
        /// Writes the chosen grid to PDF with a page width of 297 and height of 210, so pages come
        /// out wider than tall, with the table fitted to the page width.
        /// </summary>
        private void RunExportToPdf(string fileName, ref bool openExportFile)
        {
            if (RadRadioButtonPlanets.IsChecked)
            {
                ExportToPDF pdfExporter = new ExportToPDF(RadGridViewSpeculum);
                //Example of setting a Pdf property for exporting 
                pdfExporter.PdfExportSettings.Title = "My PDF Title";
                pdfExporter.PdfExportSettings.PageWidth = 297;
                pdfExporter.PdfExportSettings.PageHeight = 210;
                // The page title combines a fixed prefix with the chart details label, so both
                // grids' PDFs carry the chart details.
                pdfExporter.PageTitle = "Speculum: " + RadLabelChartDetails.Text;
                // FitToPageWidth scales the table so all columns fit across one page width.
                pdfExporter.FitToPageWidth = true;
                pdfExporter.ExportVisualSettings = this.exportVisualSettings.IsChecked;
                try
                {
                    pdfExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    var result = RadMessageBox.Show("The data in the speculum grid was exported successfully. Do you want to open the file?", "Export to PDF", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    RadMessageBox.SetThemeName(RadGridViewSpeculum.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }

            }
            else
            {
                ExportToPDF pdfExporter = new ExportToPDF(RadGridViewHouses);
                //Example of setting a Pdf property for exporting 
                pdfExporter.PdfExportSettings.Title = "My PDF Title";
                pdfExporter.PdfExportSettings.PageWidth = 297;
                pdfExporter.PdfExportSettings.PageHeight = 210;
                pdfExporter.PageTitle = "Houses Speculum: " + RadLabelChartDetails.Text;
                pdfExporter.FitToPageWidth = true;
                pdfExporter.ExportVisualSettings = this.exportVisualSettings.IsChecked;
                try
                {
                    pdfExporter.RunExport(fileName);
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    var result = RadMessageBox.Show("The data in the Houses speculum grid was exported successfully. Do you want to open the file?", "Export to PDF", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        openExportFile = true;
                    }
                }
                catch (IOException ex)
                {
                    RadMessageBox.SetThemeName(RadGridViewHouses.ThemeName);
                    RadMessageBox.Show(this, ex.Message, "I/O Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }

        }

        /// <summary>
        /// Only the HouseCuspText column gets the grid font; every other cell has its font reset
        /// because cell elements are reused while scrolling.
        /// </summary>
        private void RadGridViewHouses_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "HouseCuspText")
            {
                e.CellElement.Font = _astroTextFont;
            }
            else
            {
                e.CellElement.ResetValue(VisualElement.FontProperty);
            }
        }
        private void RadButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a print preview of the grid chosen by the radio buttons; printed cells pass
        /// through the PrintCellFormatting handlers below.
        /// </summary>
        private void RadButtonPrintSpeculum_Click(object sender, EventArgs e)
        {
            if (RadRadioButtonPlanets.IsChecked)
            {
                RadGridViewSpeculum.PrintPreview();
            }
            else
            {
                RadGridViewHouses.PrintPreview();
            }
        }

        private void RadGridViewSpeculum_PrintCellFormatting(object sender, PrintCellFormattingEventArgs e)
        {
            // Header row cells keep the default print font; every other printed cell gets the
            // smaller print font.
            if (e.Row is GridViewTableHeaderRowInfo) return;
            e.PrintCell.Font = _astroTextFontPrint;
        }
        private void RadGridViewHouses_PrintCellFormatting(object sender, PrintCellFormattingEventArgs e)
        {
            // Same rule as the speculum grid: headers keep their font, data cells use the 7.5
            // point print font.
            if (e.Row is GridViewTableHeaderRowInfo) return;
            e.PrintCell.Font = _astroTextFontPrint;
        }

        /// <summary>
        /// KeyPreview is on for this form, so F1 reaches this handler even when a grid or button
        /// has focus.
        /// </summary>
        void frmAstroSpeculum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // CreateControl makes sure the hidden helper form exists before it is passed as
                // the parent of the help window.
                _hForm.CreateControl();
                Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Default.htm");
            }
        }

        /// <summary>
        /// Wires the form events, creates the fonts and helper form, builds the designer controls,
        /// then optionally enlarges the title bar.
        /// </summary>
        public frmAstroSpeculum()
        {
            // The Load, FormClosing and KeyDown handlers are attached here rather than in the
            // designer file.
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmAstroSpeculum_FormClosing);
            Load += new System.EventHandler(frmAstroSpeculum_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmAstroSpeculum_KeyDown);

            // Standard constructor
            _astroTextFontPrint = new System.Drawing.Font("PelveVio", 7.5f, FontStyle.Regular);
            // The screen and print fonts are created before InitializeComponent so they exist
            // before any grid formatting event can run.
            _astroTextFont = new System.Drawing.Font("PelveVio", 9.0f, FontStyle.Regular);
            _hForm = new System.Windows.Forms.Form();
            _titleFont = new System.Drawing.Font("Verdana", 10f, FontStyle.Regular);

            // This call is required by the designer.
            InitializeComponent();
            // Screen size must be read after InitializeComponent, as the title bar scaling below
            // works on FormElement.
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;

            // Scale the title bar larger on high-resolution monitors.
            if ((_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor))
            {
                // Runs only when the primary screen is at least 1920 by 1080 and
                // astroGlobals.boolIncreaseSizeDPIMonitor is true; for example 2560 by 1440 with
                // the flag set scales the title bar, while 1366 by 768 leaves it unchanged.
                FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new System.Drawing.Size(18, 18);
                // The close, minimize and maximize buttons are each drawn 1.6 times their normal
                // size in both directions.
                FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                // The 10 point Verdana title font is applied only in this enlarged mode.
                FormElement.TitleBar.Font = _titleFont;
            }
        }

        /// <summary>
        /// Shows the shared aspects help form from the project's form collection; the form is shown
        /// modeless, so this window stays usable.
        /// </summary>
        private void RadMenuItemAspectsSymbols_Click(object sender, EventArgs e)
        {
            MyProject.Forms.frmAspectsHelp.Show();
        }

        /// <summary>
        /// Opens the help file at a fixed topic page, using the hidden helper form as parent in the
        /// same way as the F1 handler.
        /// </summary>
        private void RadMenuItem1_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Astro Chart Window.htm");
        }
    }
}
