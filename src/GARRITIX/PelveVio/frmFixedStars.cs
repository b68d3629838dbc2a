/*
 * Shows astroFinance.InstanceOfFixedStars in a read-only, sortable grid. It rebinds on Load and on
 * every Activated, so the grid reflects the latest search each time the window comes forward.
 * Planet and aspect cells use the PelveVio font when astroChartDraw reports it present; otherwise
 * they show astroChartDraw.GlyphText of the cell value. The font belongs to the form and is
 * disposed when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// The fixed stars found by the chart window's CalcFixedStarAspect
    /// (astroFinance.InstanceOfFixedStars): star, planet, aspect, orb and date.
    /// </summary>
    public partial class frmFixedStars : RadForm
    {
        /// <summary>
        /// Created once per form instance, shared by every glyph cell, and disposed in FormClosing.
        /// </summary>
        private readonly Font _astroTextFont;

        public frmFixedStars()
        {
            Load += frmFixedStars_Activated;
            Activated += frmFixedStars_Activated;
            FormClosing += frmFixedStars_FormClosing;
            _astroTextFont = new Font("PelveVio", 10.0f, FontStyle.Regular);
            InitializeComponent();
        }

        /// <summary>
        /// The list is filled again each time the chart window looks for fixed stars, so the grid
        /// is bound when the window opens and afresh whenever it comes to the front.
        /// </summary>
        private void frmFixedStars_Activated(object sender, EventArgs e)
        {
            var w = RadGridViewFixedStars;
            // Clearing the DataSource first forces the grid to rebuild its rows, even when the
            // same list object is assigned again.
            w.DataSource = DBNull.Value;
            w.DataSource = astroFinance.InstanceOfFixedStars;
            w.AllowAddNewRow = false;
            w.AllowDeleteRow = false;
            w.AllowEditRow = false;
            w.EnableGrouping = false;
            w.EnableSorting = true;
            w.EnableAlternatingRowColor = true;
            w.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // With no generated columns, the renames below would find no column to change, so
            // setup stops after the grid options.
            if (w.Columns.Count == 0)
                return;
            w.Columns["Record_ID"].IsVisible = false;
            w.Columns["Longitude"].IsVisible = false;
            w.Columns["Selected"].IsVisible = false;
            w.Columns["Comment"].IsVisible = false;
            w.Columns["StarName"].HeaderText = "Star";
            w.Columns["PlanetGlyph"].HeaderText = "Planet";
            w.Columns["AspectGlyph"].HeaderText = "Aspect";
            w.Columns["DateRequested"].HeaderText = "Date";
            w.Columns["DateRequested"].FormatString = "{0:dd MMM yyyy}";
            w.Columns["PlanetGlyph"].TextAlignment = ContentAlignment.MiddleCenter;
            w.Columns["AspectGlyph"].TextAlignment = ContentAlignment.MiddleCenter;
        }

        private void RadGridViewFixedStars_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Grid cell elements are reused as rows scroll, so the non-glyph branch resets the
            // font. Without that reset, a recycled cell could keep the glyph font in an ordinary
            // column.
            if (Operators.CompareString(e.CellElement.ColumnInfo.Name, "PlanetGlyph", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "AspectGlyph", false) == 0)
            {
                if (astroChartDraw.GlyphFontPresent)
                    e.CellElement.Font = _astroTextFont;
                else
                    e.CellElement.Text = astroChartDraw.GlyphText(Conversions.ToString(e.CellElement.Value));
            }
            else
            {
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty);
            }
        }

        private void frmFixedStars_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The font is released here because a closed form does not use it again.
            _astroTextFont.Dispose();
        }

        private void RadButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
