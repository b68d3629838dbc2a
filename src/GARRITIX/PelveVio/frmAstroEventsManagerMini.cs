/*
 * Shows, in a small top-most form, the astro events of the currently loaded chart in a Telerik
 * grid, and lets a row click drive the main chart form. On load, GetEventData filters the shared
 * event list into astroFinance.NewAstroEventsInstance, binds that list and sets up the columns. A
 * row click marks one event in that shared list through its Selected flag, then calls the chart
 * form's next-event handler. Formatting handlers apply a bold header font and the aspect font, and
 * all fonts built in the constructor are disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Management;
using GARRITIX.PelveVio.TransitsToNatal;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Logging;
using Microsoft.VisualBasic;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic.Devices;
using System.Deployment.Internal;
using System.Runtime.CompilerServices;
using GARRITIX.PelveVio.My;

namespace GARRITIX.PelveVio
{
    public partial class frmAstroEventsManagerMini : RadForm
    {

        /// <summary>
        /// Set true from construction until GetEventData has finished in the Load handler.
        /// </summary>
        private bool boolLoading;
        /// <summary>
        /// These three fonts belong to this form; they are created once in the constructor and
        /// disposed in the FormClosing handler.
        /// </summary>
        private readonly Font _myCustomFont;
        private readonly Font _titleFont;
        /// <summary>
        /// Width and height of the primary screen, read once after InitializeComponent; they decide
        /// whether the title bar is enlarged.
        /// </summary>
        private readonly int _intX;
        private readonly int _intY;
        private int _recordID;
        /// <summary>
        /// Extra pixels added below the measured text height when element_TextChanged grows an
        /// editor and its cell.
        /// </summary>
        private int _lineHeight;
        private Size _cacheMinSize;
        private string _aspectText;
        private double _eventScore;
        private readonly Font _astroTextFont;


        public frmAstroEventsManagerMini()
        {
            // Both handlers are attached before InitializeComponent runs, so Load is handled even
            // though it fires later.
            FormClosing += frmAstroEventsManagerMini_FormClosing;
            Load += frmAstroEvents_Load;
            boolLoading = true;
            _myCustomFont = new Font(SystemFonts.DialogFont, FontStyle.Bold);
            _titleFont = new Font("Verdana", 10, FontStyle.Regular);
            _lineHeight = 10;
            _aspectText = "";
            // Aspects are drawn with the PelveVio symbol font at the size the user chose
            // for the aspect grid.
            _astroTextFont = new Font("PelveVio", (float)astroGlobals.AspectGridFontSize, FontStyle.Regular);

            InitializeComponent();
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;
            // The non-short-circuit & evaluates all three tests; the title bar is enlarged only
            // when the user option is on and the primary screen is at least 1920 by 1080. A
            // 1920x1080 screen qualifies, while 1680x1050 fails on both tests. When it qualifies,
            // the icon is fitted to 18x18, the buttons are scaled by 1.6 and the title uses
            // Verdana 10.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
            {
                FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
                FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6f, 1.6f);
                FormElement.TitleBar.Font = _titleFont;
            }

        }

        /// <summary>
        /// Releases the three fonts that the constructor created and restores the default cursor.
        /// </summary>
        private void frmAstroEventsManagerMini_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_titleFont is not null)
            {
                _titleFont.Dispose();
            }

            if (_myCustomFont is not null)
            {
                _myCustomFont.Dispose();
            }

            if (_astroTextFont is not null)
            {
                _astroTextFont.Dispose();
            }

            Cursor = Cursors.Default;
        }

        private void frmAstroEvents_Load(object sender, EventArgs e)
        {
            boolLoading = true;
            // BeginUpdate and EndUpdate wrap the rebind and all column changes, so the grid lays
            // out once rather than after each setting.
            RadGridViewAstroEvents.TableElement.BeginUpdate();
            GetEventData();
            RadGridViewAstroEvents.TableElement.EndUpdate();
            boolLoading = false;
        }

        private void GetEventData()
        {
            // Keeps only the events whose RecordFkid equals the id of the loaded chart. The result
            // is stored in the shared astroFinance field, which CellClick later walks. If nothing
            // matches, the grid is bound to an empty list.
            astroFinance.NewAstroEventsInstance = astroFinance.InstanceOfListOfAstroEvents.FindAll(delegate (astroEvents p)
                { return p.RecordFkid == astroGlobals.RecordIdOfLoadedAstroChart; });
            // Clearing the data source first drops any earlier binding before the newly filtered
            // list is bound.
            RadGridViewAstroEvents.DataSource = DBNull.Value;
            RadGridViewAstroEvents.DataSource = astroFinance.NewAstroEventsInstance;
            RadGridView withEventsField_RadGridViewAstroEvents = RadGridViewAstroEvents;
            withEventsField_RadGridViewAstroEvents.AutoSizeRows = true;
            withEventsField_RadGridViewAstroEvents.EnableFiltering = false;
            withEventsField_RadGridViewAstroEvents.MasterTemplate.ShowHeaderCellButtons = true;
            withEventsField_RadGridViewAstroEvents.MasterTemplate.ShowFilteringRow = false;
            withEventsField_RadGridViewAstroEvents.AllowSearchRow = false;
            withEventsField_RadGridViewAstroEvents.MultiSelect = false;
            withEventsField_RadGridViewAstroEvents.AllowEditRow = false;
            withEventsField_RadGridViewAstroEvents.CurrentRow = null;
            withEventsField_RadGridViewAstroEvents.AutoScroll = true;
            withEventsField_RadGridViewAstroEvents.AllowAddNewRow = false;
            withEventsField_RadGridViewAstroEvents.AllowDeleteRow = false;
            withEventsField_RadGridViewAstroEvents.EnableGrouping = false;
            withEventsField_RadGridViewAstroEvents.MasterView.TableHeaderRow.MinHeight = 30;
            withEventsField_RadGridViewAstroEvents.AllowColumnChooser = true;
            withEventsField_RadGridViewAstroEvents.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // These lookups use the columns the grid generates from astroEvents properties, so
            // each name here must match a property of that type.
            withEventsField_RadGridViewAstroEvents.Columns["EventDate"].ReadOnly = true;
            withEventsField_RadGridViewAstroEvents.Columns["EventTime"].ReadOnly = true;
            withEventsField_RadGridViewAstroEvents.Columns["EventText"].ReadOnly = true;
            withEventsField_RadGridViewAstroEvents.Columns["RecordFkid"].IsVisible = false;
            withEventsField_RadGridViewAstroEvents.Columns["Record_id"].IsVisible = false;
            withEventsField_RadGridViewAstroEvents.Columns["Selected"].IsVisible = false;
            withEventsField_RadGridViewAstroEvents.Columns["EventScore"].IsVisible = false;
            withEventsField_RadGridViewAstroEvents.Columns["EventChartType"].IsVisible = false;
            // EventTime starts hidden but gets a short-time format and stays in the column
            // chooser, so it displays correctly if the user turns it on.
            withEventsField_RadGridViewAstroEvents.Columns["EventTime"].IsVisible = false;
            withEventsField_RadGridViewAstroEvents.Columns["EventTime"].FormatString = "{0:t}";
            withEventsField_RadGridViewAstroEvents.Columns["EventDate"].HeaderText = "Event Date";
            withEventsField_RadGridViewAstroEvents.Columns["EventTime"].HeaderText = "Event Time";
            withEventsField_RadGridViewAstroEvents.Columns["EventText"].HeaderText = "Event";
            withEventsField_RadGridViewAstroEvents.Columns["EventAspects"].HeaderText = "Aspects";
            withEventsField_RadGridViewAstroEvents.Columns["EventChartType"].HeaderText = "Chart";
            withEventsField_RadGridViewAstroEvents.Columns["EventScore"].HeaderText = "Score";
            withEventsField_RadGridViewAstroEvents.Columns["EventChartType"].ReadOnly = true;
            withEventsField_RadGridViewAstroEvents.Columns["EventAspects"].ReadOnly = true;
            withEventsField_RadGridViewAstroEvents.Columns["EventChartType"].TextAlignment = ContentAlignment.MiddleCenter;
            withEventsField_RadGridViewAstroEvents.Columns["EventScore"].TextAlignment = ContentAlignment.MiddleCenter;
            withEventsField_RadGridViewAstroEvents.Columns["EventText"].VisibleInColumnChooser = false;
            withEventsField_RadGridViewAstroEvents.Columns["RecordFkid"].VisibleInColumnChooser = false;
            withEventsField_RadGridViewAstroEvents.Columns["Record_id"].VisibleInColumnChooser = false;
            withEventsField_RadGridViewAstroEvents.Columns["EventDate"].VisibleInColumnChooser = false;
            // Setting 1 puts the day first and 2 puts the month first; any other value uses the
            // culture's short date. Day 5 of month 3 shows as 05/03/yyyy under 1 and as 03/05/yyyy
            // under 2.
            if (astroGlobals.DateFormatForGeneralDisplay == 1)
            {
                withEventsField_RadGridViewAstroEvents.MasterTemplate.Columns["EventDate"].FormatString = "{0:dd/MM/yyyy}";
            }
            else if (astroGlobals.DateFormatForGeneralDisplay == 2)
            {
                withEventsField_RadGridViewAstroEvents.MasterTemplate.Columns["EventDate"].FormatString = "{0:MM/dd/yyyy}";
            }
            else
            {
                withEventsField_RadGridViewAstroEvents.MasterTemplate.Columns["EventDate"].FormatString = "{0:d}";
            }
        }

        /// <summary>
        /// Gives header cells the bold dialog font and lets group content cells render HTML markup.
        /// </summary>
        private void DataGridViewListAstrocharts_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.Font = _myCustomFont;
            }

            var groupContentCell = e.CellElement as GridGroupContentCellElement;
            if (groupContentCell is not null)
            {
                groupContentCell.DisableHTMLRendering = false; // Enables HTML content
            }
        }


        /// <summary>
        /// Formats a group's summary as a long date when the first grouping property is ChartDate,
        /// and returns early when that first group name is null.
        /// </summary>
        private void DataGridViewListAstrocharts_GroupSummaryEvaluate(object sender, GroupSummaryEvaluationEventArgs e)
        {
            if (e.Group is not null)
            {
                if (e.Group.GroupDescriptor.GroupNames[0] is null)
                {
                    return;
                }

                if (e.Group.GroupDescriptor.GroupNames[0] is not null && e.Group.GroupDescriptor.GroupNames[0].PropertyName is not null && Operators.CompareString(e.Group.GroupDescriptor.GroupNames[0].PropertyName, "ChartDate", false) == 0)
                {
                    e.FormatString = string.Format(" {0:D} ", RuntimeHelpers.GetObjectValue(e.Value));
                }
            }
        }

        /// <summary>
        /// Grows the editor to fit its text, then copies that minimum size to the current cell so
        /// the row can grow with it. For example, text measuring 26 pixels high with 4 pixels of
        /// vertical padding gives a minimum height of 26 + 4 + 10 = 40.
        /// </summary>
        private void element_TextChanged(object sender, EventArgs e)
        {
            var rowElement = RadGridViewAstroEvents.CurrentCell.RowElement;
            rowElement.InvalidateMeasure();
            rowElement.UpdateInfo();
            var editorElement = (RadTextBoxEditorElement)sender;
            var textSize = System.Windows.Forms.TextRenderer.MeasureText(editorElement.Text, editorElement.Font);
            editorElement.MinSize = new Size(editorElement.Size.Width, textSize.Height + editorElement.Padding.Vertical + _lineHeight);
            RadGridViewAstroEvents.CurrentCell.MinSize = editorElement.MinSize;
        }

        private void RadGridViewAstroEvents_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // Does nothing unless a row is selected; the record id is then read from the current
            // row.
            if (RadGridViewAstroEvents.SelectedRows.Count > 0)
                {
                int rr = RadGridViewAstroEvents.CurrentRow.Index;
                astroGlobals.FromSyncButttonOrAutoSync = true;
                int recordID = Conversions.ToInteger(RadGridViewAstroEvents.Rows[rr].Cells["Record_ID"].Value);
                // The first pass clears every Selected flag and the second sets it on each event
                // whose Record_id matches. This leaves only the clicked record marked, or every
                // event sharing that id.
                foreach (var person in astroFinance.NewAstroEventsInstance)
                {
                    person.Selected = false;
                }

                foreach (var person in astroFinance.NewAstroEventsInstance)
                {
                    if (recordID == person.Record_id)
                    {
                        person.Selected = true;
                    }
                }
                // FromSyncButttonOrAutoSync is set to true just before this call and set back to
                // false right after it returns.
                My.MyProject.Forms.frmAstroChart.RadButtonEventNext_Click(this,null);
                astroGlobals.FromSyncButttonOrAutoSync = false;
            }
        }

        /// <summary>
        /// The aspect font is applied only to EventAspects cells, and every other cell has its font
        /// reset. The reset matters because the grid reuses cell elements while scrolling, so
        /// without it a reused element could keep the aspect font in another column.
        /// </summary>
        private void RadGridViewAstroEvents_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (Operators.CompareString(e.CellElement.ColumnInfo.Name, "EventAspects", false) == 0)
            {
                e.CellElement.Font = _astroTextFont;
            }
            else
            {
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty);
            }
        }
    }
}
#pragma warning restore CS1591
