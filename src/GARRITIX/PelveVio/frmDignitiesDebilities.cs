/*
 * Shows a grid of dignity and debility scores for the bodies from Sun through SE_SATURN, skipping
 * SE_EARTH. On Load, the code reads each body's computed longitude from
 * astroChartCalcs.PlanetsPositions and maps it to a sign index. It stores the planet, sign and
 * glyph in InstanceOfFromSpeculum, then runs one SQLite query per entry against astroDigDebil.
 * Each query appends rows to the shared astroFinance.InstanceOfAstroDignities list, which is then
 * bound to the grid. The CellFormatting handlers apply astro fonts to the glyph columns and colour
 * the Score column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// Basic Dignities and Debilities
    /// </summary>
    public partial class frmDignitiesDebilities : RadForm
    {

        private readonly Font _astroTextFontPrint;
        private readonly Font _astroTextFont;
        private readonly Font _titleFont;
        /// <summary>
        /// Holds the primary screen width, read once in the constructor. Together with _intY it
        /// decides whether the title bar is enlarged.
        /// </summary>
        private int _intX;
        private int _intY;
        /// <summary>
        /// Rebuilt on every Load. It is the source of the per-planet queries, not the grid's data
        /// source.
        /// </summary>
        internal readonly List<fromSpeculum> InstanceOfFromSpeculum = new List<fromSpeculum>();

        public frmDignitiesDebilities()
        {
            FormClosing += frmDignitiesDebilities_FormClosing;
            Load += frmDignitiesDebilities_Load;
            _astroTextFontPrint = new Font("PelveVio", 7.5f, FontStyle.Regular);
            _astroTextFont = new Font("PelveVio", 9.0f, FontStyle.Regular);
            _titleFont = new Font("Verdana", 10.0f, FontStyle.Regular);
            InitializeComponent();
            // Only the primary screen is measured, so the window's actual monitor plays no part.
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;
            // A 1920x1080 or larger screen with the global flag set gives an 18x18 icon and
            // title-bar buttons at 1.6 times their size. A 1600x900 screen keeps the defaults even
            // with the flag on.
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
        /// A bold copy of the dialog font, shared by the header cells and the Score cells.
        /// </summary>
        private readonly Font _myCustomFont = new Font(SystemFonts.DialogFont, FontStyle.Bold);
        private void frmDignitiesDebilities_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_titleFont is object)
            {
                _titleFont.Dispose();
            }

            if (_myCustomFont is object)
            {
                _myCustomFont.Dispose();
            }

            if (_astroTextFontPrint is object)
            {
                _astroTextFontPrint.Dispose();
            }

            // Restores the cursor, since an exception during Load would otherwise leave the wait
            // cursor set by frmDignitiesDebilities_Load.
            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Key for one query: the planet enum value, a sign index of 0 to 11 (or -1 from
        /// GetSignPlanet), and the glyph string shown in the grid.
        /// </summary>
        internal class fromSpeculum
        {

            private int _Planet;
            private int _ZodiacSign;
            private string _PlanetGlyph;

            public int Planet
            {
                get
                {
                    return _Planet;
                }

                set
                {
                    _Planet = value;
                }
            }

            public int ZodiacSign
            {
                get
                {
                    return _ZodiacSign;
                }

                set
                {
                    _ZodiacSign = value;
                }
            }

            public string PlanetGlyph
            {
                get
                {
                    return _PlanetGlyph;
                }

                set
                {
                    _PlanetGlyph = value;
                }
            }
        }


        private void frmDignitiesDebilities_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var sql = "";


            // Fetch Calced positions
            InstanceOfFromSpeculum.Clear();
            // The list belongs to astroFinance rather than this form, so it must be emptied here.
            // Otherwise each reopening of the form would append a second set of rows.
            astroFinance.InstanceOfAstroDignities.Clear();
            var z = 0;
            // A first position of exactly 0.0 is taken to mean no chart has been calculated. Both
            // lists then stay empty and the grid shows no rows.
            if ((double)astroChartCalcs.PlanetsPositions[z, 0, 0, 0] != 0.0)
            {
                var planet = astroChartCalcs.planets.Sun;
                do
                {
                    // Earth is skipped, but z still advances below, so z stays equal to the
                    // planet's offset from Sun.
                    if (planet != astroChartCalcs.planets.SE_EARTH)
                    {
                        // The rounded longitude feeds GetSignPlanet. For example, 145.3 falls in
                        // the 120 to 150 band and gives sign 4.
                        double dblPoint = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositions[z, 0, 0, 0], 4d);
                        var sin = Conversions.ToString(Conversion.Fix(dblPoint) % 30.0d);
                        InstanceOfFromSpeculum.Add(new fromSpeculum {
                            Planet = (int)planet,
                            ZodiacSign = GetSignPlanet(dblPoint),
                            PlanetGlyph = CalcSelectedAspects.calcSelectedAspects.get_planet_font2((int)planet)
                        });
                    }

                    z = checked(z + 1);
                    // Steps through every integer value from Sun up to SE_SATURN, so each enum
                    // value in that range is treated as a body.
                    planet = (astroChartCalcs.planets)checked((int)planet + 1);
                }
                while (planet <= astroChartCalcs.planets.SE_SATURN);
            }

            foreach (var z3 in InstanceOfFromSpeculum)
            {
                // The Score column is computed by the query as Domicile + Exalt + Det + Fall. Both
                // filter values are integers turned into text.
                sql = "select PlanetGlyph, Planet, ZodiacSign, Domicile, Exalt, Det, Fall , domicile + exalt +det+fall Score from astroDigDebil where ZodiacSign = " + Conversions.ToString(z3.ZodiacSign) + " AND Planet = " + Conversions.ToString(z3.Planet);
                GetIntoList(sql, z3.PlanetGlyph);
            }

            // Clearing the binding first makes the grid rebind to the list rather than keep its
            // earlier binding to the same list object.
            RadGridViewDignitiesDebilities.DataSource = DBNull.Value;
            RadGridViewDignitiesDebilities.DataSource = astroFinance.InstanceOfAstroDignities;
            FormatGrid();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens a new connection per call and fills a single astroDignities object from the
        /// query's rows. It adds that object to the shared list with the caller's glyph, because
        /// the table has no glyph column.
        /// </summary>
        private void GetIntoList(string sql, string pLGylph)
        {
            var mcon = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            var cmd = new SQLiteCommand(sql, mcon);
            mcon.Open();
            var xyz = new astroMain.astroDignities();
            IDataRecord record;
            try
            {
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        record = dr;
                        var abc = xyz;
                        // A NULL column leaves the matching property at the value it already
                        // holds, rather than failing the conversion.
                        if (record["Planet"] != DBNull.Value)
                            abc.Planet = Conversions.ToInteger(record["Planet"]);
                        if (record["ZodiacSign"] != DBNull.Value)
                            abc.ZodiacSign = Conversions.ToInteger(record["ZodiacSign"]);
                        if (record["Domicile"] != DBNull.Value)
                            abc.Domicile = Conversions.ToInteger(record["Domicile"]);
                        if (record["Exalt"] != DBNull.Value)
                            abc.Exalt = Conversions.ToInteger(record["Exalt"]);
                        if (record["Det"] != DBNull.Value)
                            abc.Det = Conversions.ToInteger(record["Det"]);
                        if (record["Fall"] != DBNull.Value)
                            abc.Fall = Conversions.ToInteger(record["Fall"]);
                        if (record["Score"] != DBNull.Value)
                            abc.Score = Conversions.ToInteger(record["Score"]);
                        abc.PlanetGlyph = pLGylph;
                        abc = null;
                        astroFinance.InstanceOfAstroDignities.Add(xyz);
                    }
                }
                else
                {
                    // When no row matches, a zero-score entry is still added so the planet keeps a
                    // line in the grid. A sign index of -1 from GetSignPlanet reaches this branch
                    // if astroDigDebil has no row for it.
                    var with_3 = xyz;
                    with_3.Domicile = 0;
                    with_3.Exalt = 0;
                    with_3.Det = 0;
                    with_3.Fall = 0;
                    with_3.Score = 0;
                    with_3.PlanetGlyph = pLGylph;
                    with_3 = null;
                    astroFinance.InstanceOfAstroDignities.Add(xyz);
                }

                dr.Close();
            }
            catch (Exception ex)
            {
                // Resets the cursor before the message boxes so the wait cursor from Load does not
                // stay up while they are shown. The error is reported and not rethrown, so Load
                // goes on to the next planet.
                Cursor = Cursors.Default;
                RadMessageBox.Show("Failed Dignities and Debilities into List", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(ex.ToString(), astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                // Runs on success and on failure alike, so each per-planet call releases its
                // connection.
                mcon.Close();
            }
        }

        /// <summary>
        /// Column names come from the astroDignities properties bound in Load, so FormatGrid must
        /// run after the DataSource is set. Record_ID, Planet and ZodiacSign are hidden, and
        /// PlanetGlyph takes the "Planet" header.
        /// </summary>
        private void FormatGrid()
        {
            var w = RadGridViewDignitiesDebilities;
            w.EnableFiltering = false;
            w.MasterTemplate.ShowHeaderCellButtons = true;
            w.MasterTemplate.ShowFilteringRow = true;
            w.AllowColumnChooser = false;
            w.AllowAddNewRow = false;
            w.AllowDeleteRow = false;
            w.AllowEditRow = false;
            w.Columns["Record_ID"].IsVisible = false;
            w.Columns["PlanetGlyph"].HeaderText = "Planet";
            w.Columns["Planet"].IsVisible = false;
            w.Columns["ZodiacSign"].IsVisible = false;
            w.Columns["PlanetGlyph"].TextAlignment = ContentAlignment.MiddleCenter;
            w.EnableSorting = true;
            w.EnableAlternatingRowColor = true;
            w.EnableGrouping = false;
            w.AllowRowResize = true;
            w.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            w = null;
        }

        /// <summary>
        /// Maps a longitude to one of twelve 30-degree bands, starting at 0. For example, 359.9
        /// gives 11, while 360.0 or any negative value gives -1.
        /// </summary>
        private int GetSignPlanet(double dblPoint)
        {
            if (dblPoint >= 0d & dblPoint < 30d)
            {
                return 0 ; // Aries
            }

            if (dblPoint >= 30d & dblPoint < 60d)
            {
                return 1 ; // Taurus
            }

            if (dblPoint >= 60d & dblPoint < 90d)
            {
                return 2 ; // Gemini
            }

            if (dblPoint >= 90d & dblPoint < 120d)
            {
                return 3 ; // Cancer
            }

            if (dblPoint >= 120d & dblPoint < 150d)
            {
                return 4 ; // Leo
            }

            if (dblPoint >= 150d & dblPoint < 180d)
            {
                return 5 ; // Virgo
            }

            if (dblPoint >= 180d & dblPoint < 210d)
            {
                return 6 ; // Libra
            }

            if (dblPoint >= 210d & dblPoint < 240d)
            {
                return 7 ; // Scorpio
            }

            if (dblPoint >= 240d & dblPoint < 270d)
            {
                return 8 ; // Sagittarius
            }

            if (dblPoint >= 270d & dblPoint < 300d)
            {
                return 9 ; // Capricorn
            }

            if (dblPoint >= 300d & dblPoint < 330d)
            {
                return 10 ; // Aquarius 
            }

            if (dblPoint >= 330d & dblPoint < 360d)
            {
                return 11; // Pisces
            }

            return -1;
        }


        /// <summary>
        /// Telerik reuses cell elements while scrolling, so every branch either sets or resets the
        /// font and colour. Without the resets, a Score font or colour could carry over into other
        /// columns.
        /// </summary>
        private void RadGridViewDignitiesDebilities_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Both names are compared case-sensitively, because the third argument of
            // CompareString is false.
            if (Operators.CompareString(e.CellElement.ColumnInfo.Name, "PlanetGlyph", false) == 0 | Operators.CompareString(e.CellElement.ColumnInfo.Name, "ZodiacSign", false) == 0)
            {
                e.CellElement.Font = _astroTextFont;
            }
            else if (Operators.CompareString(e.CellElement.ColumnInfo.Name, "Score", false) == 0)
            {
                e.CellElement.Font = _myCustomFont;
            }
            else
            {
                e.CellElement.ResetValue(VisualElement.FontProperty);
            }

            if (Operators.CompareString(e.CellElement.ColumnInfo.Name, "Score", false) == 0)
            {
                // A score of -4 or less is shown in red, 4 or more in blue, and all other scores
                // use the default colour.
                if (Conversions.ToInteger(e.CellElement.Value) <= -4)
                {
                    e.CellElement.ForeColor = Color.Red;
                }
                else if (Conversions.ToInteger(e.CellElement.Value) >= 4)
                {
                    e.CellElement.ForeColor = Color.Blue;
                }
                else
                {
                    e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                }
            }
        }

        private void RadGridViewDignitiesDebilities_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Header cells take the same bold font as the Score column.
            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.Font = _myCustomFont;
            }

            // Turns HTML rendering back on for group header content cells.
            if (e.CellElement is GridGroupContentCellElement gcell)
            {
                gcell.DisableHTMLRendering = false;
            }
        }

        private void RadButtonClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which disposes the fonts and resets the cursor.
            Close();
        }
    }
}
