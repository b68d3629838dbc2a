/*
 * Reads single user preference values from the UserPreferences table of the SQLite database named
 * by astroGlobals.AcPersonalConnString, with one method per result type and LoadIntegerPreferences
 * built on LoadDoublePreferences. Each call opens its own connection, selects every row and reads
 * only the column its integer code picks, so with several rows the last row decides. A null column
 * gives a fixed fallback per code, and an unknown code leaves the starting value in place. Codes
 * are numbered per method, so one number names different columns in different methods. Failures
 * after the connection opens show two message boxes instead of throwing.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;

namespace GARRITIX.PelveVio.AstroLoad
{
    /// <summary>
    /// Has no fields, so an instance holds no state and every call reads the database afresh; a new
    /// instance works the same as a reused one.
    /// </summary>
    internal class userPreferencesLoad
    {

        public userPreferencesLoad()
        {
        }

        /// <summary>
        /// Returns the colour stored under code fromWhere (1, 2, 4, 9, 10 and 22 to 33), reading
        /// the stored integer as a Win32 colour value. Any other code, or an empty table, gives
        /// default(Color), and a failed read after opening gives Color.White.
        /// </summary>
        public Color LoadColourFromPreferences(int fromWhere)
        {

            // Stays default(Color) when no row is read or no branch below matches, and that value
            // is then what the method returns.
            Color ToBeReturned = default(Color);
            // Set only in the catch block, and it decides at the end between the read colour and
            // the Color.White fallback.
            bool err = false;

            // A new connection for each call, closed in the finally block, so nothing is shared
            // between calls.
            SQLiteConnection aConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);

            // Fetches all columns of all rows even though only one column is used, so a new
            // preference needs a new column and a new branch but no new query.
            string mySql = "select * from UserPreferences";
            SQLiteCommand cmd = new SQLiteCommand(mySql, aConn);

            // Opened before the try, so a failure to open reaches the caller as an exception
            // without the message boxes, and the finally block is not entered.
            aConn.Open();

            try
            {

                // Executed inside the try, so a missing table or column ends in the catch block
                // rather than in the caller.
                SQLiteDataReader reader = cmd.ExecuteReader();

                // Each row overwrites ToBeReturned, so with two rows the second row's value is
                // returned.
                while (reader.Read())
                {

                    // Only the column picked by fromWhere is read, so nulls or odd values in other
                    // columns do not affect this call.
                    if (fromWhere == 1)
                    {
                        // FromWin32 reads the integer as 0x00BBGGRR with full alpha: a stored 255
                        // gives pure red and 16711680 (0xFF0000) gives pure blue. A null column
                        // falls back to white.
                        if (Convert.IsDBNull(reader["AstroChartBackgroundColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["AstroChartBackgroundColour"]));
                        else
                            ToBeReturned = Color.White;
                    }
                    else if (fromWhere == 2)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartBGColour1"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartBGColour1"]));
                        else
                            ToBeReturned = Color.White;
                    }
                    else if (fromWhere == 4)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartBGColour2"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartBGColour2"]));
                        else
                            ToBeReturned = Color.White;
                    }
                    else if (fromWhere == 9)
                    {
                        // The null fallbacks differ per code; here a null gives Sienna rather than
                        // white, so each default lives in its own branch and must be changed
                        // there.
                        if (Convert.IsDBNull(reader["RBTextFontColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["RBTextFontColour"]));
                        else
                            ToBeReturned = Color.Sienna;
                    }
                    else if (fromWhere == 10)
                    {
                        if (Convert.IsDBNull(reader["RBBackgroundColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["RBBackgroundColour"]));
                        else
                            ToBeReturned = Color.LemonChiffon;
                    }
                    else if (fromWhere == 22)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartMarginBGColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartMarginBGColour"]));
                        else
                            ToBeReturned = Color.AliceBlue;
                    }
                    else if (fromWhere == 23)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartMarginTextColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartMarginTextColour"]));
                        else
                            ToBeReturned = Color.Black;
                    }
                    else if (fromWhere == 24)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartHighColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartHighColour"]));
                        else
                            ToBeReturned = Color.Red;
                    }
                    else if (fromWhere == 25)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartLowColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartLowColour"]));
                        else
                            ToBeReturned = Color.Green;
                    }
                    else if (fromWhere == 26)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAdjCloseColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAdjCloseColour"]));
                        else
                            ToBeReturned = Color.Blue;
                    }
                    else if (fromWhere == 27)
                    {
                        if (Convert.IsDBNull(reader["RBLineColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["RBLineColour"]));
                        else
                            ToBeReturned = Color.Black;
                    }
                    else if (fromWhere == 28)
                    {
                        if (Convert.IsDBNull(reader["AspectGTRMarsFontColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["AspectGTRMarsFontColour"]));
                        else
                            ToBeReturned = Color.Black;
                    }
                    else if (fromWhere == 29)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAspectStandardColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectStandardColour"]));
                        else
                            ToBeReturned = Color.Orange;
                    }
                    else if (fromWhere == 30)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAspectSolarEclipseColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectSolarEclipseColour"]));
                        else
                            ToBeReturned = Color.LemonChiffon;
                    }
                    else if (fromWhere == 31)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAspectLunarEclipseColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectLunarEclipseColour"]));
                        else
                            ToBeReturned = Color.LightBlue;
                    }
                    else if (fromWhere == 32)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAspectIngressColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectIngressColour"]));
                        else
                            ToBeReturned = Color.Plum;
                    }
                    else if (fromWhere == 33)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAspectSynodicColour"]) == false)
                            ToBeReturned = ColorTranslator.FromWin32(Conversions.ToInteger(reader["FinancialChartAspectSynodicColour"]));
                        else
                            ToBeReturned = Color.LightGreen;
                    }

                }

                reader.Close();

            }
            catch (Exception ex)
            {

                // Two dialogs follow each other, a fixed description and then the exception text,
                // both captioned with astroGlobals.AcPersonal; the exception is not rethrown.
                RadMessageBox.Show("Colour - User preferences load failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                // Makes the method return Color.White below instead of a colour half-read from
                // earlier rows.
                err = true;

            }
            finally
            {

                // Runs after both success and failure of the read, so the connection is closed on
                // every path that entered the try.
                aConn.Close();

            }

            // Example: with one row whose AstroChartBackgroundColour is 255 and fromWhere 1, this
            // returns red; with that column null it returns white.
            if (err == false) return ToBeReturned;

            return Color.White;

        }


        /// <summary>
        /// Returns the flag stored under code fromWhere (3, 18, 36 and 40 to 62), converted with
        /// the Visual Basic boolean rules. An unknown code, an empty table or a null column gives
        /// false.
        /// </summary>
        public bool LoadBooleanPreferences(int fromWhere)
        {

            // false is both the starting value and every null fallback here, so a false result
            // cannot tell an unset flag from a cleared one.
            bool ToBeReturned = false;
            bool err = false;

            SQLiteConnection aConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);

            string mySql = "select * from UserPreferences";
            SQLiteCommand cmd = new SQLiteCommand(mySql, aConn);

            aConn.Open();

            try
            {

                SQLiteDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {

                    if (fromWhere == 3)
                    {
                        // Conversions.ToBoolean maps a stored 0 to false and any other number,
                        // such as 1 or -1, to true, and also accepts the strings True and False.
                        // Other text throws and lands in the catch block.
                        if (Convert.IsDBNull(reader["FinancialChartBGColourChoose2"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["FinancialChartBGColourChoose2"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 18)
                    {
                        // Code 18 here reads the FinancialChartSyncWithTopGrid flag, while code 18
                        // in LoadDoublePreferences reads FinancialChartSyncDaysWithTopGrid. The
                        // method the caller picks decides which column is meant.
                        if (Convert.IsDBNull(reader["FinancialChartSyncWithTopGrid"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["FinancialChartSyncWithTopGrid"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 36)
                    {
                        if (Convert.IsDBNull(reader["NatalAspectsShowAspectsLines"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["NatalAspectsShowAspectsLines"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 40)
                    {
                        if (Convert.IsDBNull(reader["StdAspectsGeo"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["StdAspectsGeo"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 41)
                    {
                        if (Convert.IsDBNull(reader["StdAspectsTropical"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["StdAspectsTropical"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 42)
                    {
                        if (Convert.IsDBNull(reader["StdAspectsT2T"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["StdAspectsT2T"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 43)
                    {
                        if (Convert.IsDBNull(reader["EclipseAspectsTropical"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["EclipseAspectsTropical"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 44)
                    {
                        if (Convert.IsDBNull(reader["EclipseAspectsT2T"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["EclipseAspectsT2T"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 45)
                    {
                        if (Convert.IsDBNull(reader["EclipseAspectsSolar"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["EclipseAspectsSolar"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 46)
                    {
                        if (Convert.IsDBNull(reader["IngressAspectsTropical"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["IngressAspectsTropical"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 47)
                    {
                        if (Convert.IsDBNull(reader["IngressAspectsGeo"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["IngressAspectsGeo"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 48)
                    {
                        if (Convert.IsDBNull(reader["SynodicAspectsTropical"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["SynodicAspectsTropical"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 49)
                    {
                        if (Convert.IsDBNull(reader["SynodicAspectsGeo"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["SynodicAspectsGeo"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 50)
                    {
                        // Code 50 likewise means ShowAllAspectsOnFinancialChart here but
                        // FinancialChartDateFormat in LoadDoublePreferences.
                        if (Convert.IsDBNull(reader["ShowAllAspectsOnFinancialChart"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["ShowAllAspectsOnFinancialChart"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 51)
                    {
                        if (Convert.IsDBNull(reader["BoolAutoLoadMostRecentFile"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["BoolAutoLoadMostRecentFile"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 52)
                    {
                        if (Convert.IsDBNull(reader["MonitorIncreaseSizes"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["MonitorIncreaseSizes"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 53)
                    {
                        if (Convert.IsDBNull(reader["AspectsGtrThanMarsShow"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["AspectsGtrThanMarsShow"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 54)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartColourAspectsSameAsSynodicAnchorLine"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["FinancialChartColourAspectsSameAsSynodicAnchorLine"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 55)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAggredatedAdjCloseDataLast"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["FinancialChartAggredatedAdjCloseDataLast"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 56)
                    {
                        if (Convert.IsDBNull(reader["DIGroupedFirstClearRecords"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["DIGroupedFirstClearRecords"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 57)
                    {
                        if (Convert.IsDBNull(reader["DITotalsPercentage"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["DITotalsPercentage"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 58)
                    {
                        if (Convert.IsDBNull(reader["BooleanPref1"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["BooleanPref1"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 59)
                    {
                        if (Convert.IsDBNull(reader["BooleanPref2"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["BooleanPref2"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 60)
                    {
                        // Codes 60, 61 and 62 here are flags, while the same numbers in
                        // LoadDoublePreferences read day-count columns.
                        if (Convert.IsDBNull(reader["BooleanPref3"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["BooleanPref3"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 61)
                    {
                        if (Convert.IsDBNull(reader["OneDegreeOrbSASec"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["OneDegreeOrbSASec"]);
                        else
                            ToBeReturned = false;
                    }
                    else if (fromWhere == 62)
                    {
                        if (Convert.IsDBNull(reader["TraditionalAspectDisplay"]) == false)
                            ToBeReturned = Conversions.ToBoolean(reader["TraditionalAspectDisplay"]);
                        else
                            ToBeReturned = false;
                    }

                }

                reader.Close();

            }
            catch (Exception ex)
            {

                // Shows the same pair of dialogs as the colour method and does not rethrow.
                RadMessageBox.Show("Astro Chart Background Colour - User preferences load failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                err = true;

            }
            finally
            {

                aConn.Close();

            }

            // After a caught exception this is the value assigned before it. A failure on the
            // first row returns false, and a failure on a later row returns the earlier row's
            // flag.
            return ToBeReturned;

        }

        /// <summary>
        /// Returns the text stored under code 6 (Theme) or 7 (RBTextFontName). A null column gives
        /// an empty string or Verdana respectively, while an unknown code or an empty table gives
        /// null.
        /// </summary>
        public string LoadStringPreferences(int fromWhere)
        {

            // Callers get null, not an empty string, when no row is read or the code is unknown,
            // so they must check for null as well as for the empty fallback.
            string ToBeReturned = null;

            SQLiteConnection aConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);

            string mySql = "select * from UserPreferences";
            SQLiteCommand cmd = new SQLiteCommand(mySql, aConn);

            aConn.Open();

            try
            {

                SQLiteDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {

                    if (fromWhere == 6)
                    {
                        // Conversions.ToString turns any stored value into text, so a numeric
                        // value in this column still yields a string.
                        if (Convert.IsDBNull(reader["Theme"]) == false)
                            ToBeReturned = Conversions.ToString(reader["Theme"]);
                        else
                            ToBeReturned = "";
                    }
                    else if (fromWhere == 7)
                    {
                        if (Convert.IsDBNull(reader["RBTextFontName"]) == false)
                            ToBeReturned = Conversions.ToString(reader["RBTextFontName"]);
                        else
                            ToBeReturned = "Verdana";
                    }

                }

                reader.Close();

            }
            catch (Exception ex)
            {

                // No error flag is kept here, so the return below gives whatever was assigned
                // before the failure, or null.
                RadMessageBox.Show("Theme or tetxbox font name - User preferences load failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

            }
            finally
            {

                aConn.Close();

            }

            return ToBeReturned;

        }

        /// <summary>
        /// LoadIntegerPreferences.
        /// </summary>
        /// <param name="Num">pass in the number (the same number as on the dropdown) to load its value from the db</param>
        /// <returns>int</returns>
        public int LoadIntegerPreferences(int Num)
        {
            // Delegates the query to LoadDoublePreferences, so it takes the same codes and
            // fallbacks. Conversions.ToInteger then rounds half to even, so an orb of 7.5 gives 8,
            // 8.5 also gives 8, and an unhandled code gives 0.
            return Conversions.ToInteger(LoadDoublePreferences(Num));
        }

        /// <summary>
        /// LoadDoublePreferences: as LoadIntegerPreferences, but the orbs (31 to 35, 37) keep their fractions.
        /// </summary>
        public double LoadDoublePreferences(int Num)
        {
            //this utility merely queries the database for the preference, it can be used anywhere the value is needed

            double ToBeReturned = 0;

            // A separate connection for each call, as in the other methods, so every
            // LoadIntegerPreferences call also opens one.
            SQLiteConnection aConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            string mySql = "select * from UserPreferences";
            SQLiteCommand cmd = new SQLiteCommand(mySql, aConn);

            // Opened before the try, so an open failure propagates to the callers of both this
            // method and LoadIntegerPreferences.
            aConn.Open();

            try
            {

                SQLiteDataReader reader = cmd.ExecuteReader();

                // With several rows the last row's value wins, as in the other methods.
                while (reader.Read())
                {

                    // This test stands alone rather than heading the else-if chain below. For Num
                    // 8 the chain is still evaluated, but none of its codes equals 8, so the
                    // result is unchanged.
                    if (Num == 8)
                    {
                        // Whole-number columns go through Conversions.ToInteger first, which
                        // rounds half to even before the result widens to double: a stored 9.5
                        // gives 10 and 10.5 also gives 10.
                        if (Convert.IsDBNull(reader["RBTextFontSize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["RBTextFontSize"]);
                        else
                            ToBeReturned = 8;
                    }

                    if (Num == 16)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartDaysAfter"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartDaysAfter"]);
                        else
                            ToBeReturned = 10;
                    }
                    else if (Num == 17)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartDaysBefore"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartDaysBefore"]);
                        else
                            ToBeReturned = 1000;
                    }
                    else if (Num == 18)
                    {
                        // Code 18 reads a day count here, unlike the flag read by code 18 in
                        // LoadBooleanPreferences.
                        if (Convert.IsDBNull(reader["FinancialChartSyncDaysWithTopGrid"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartSyncDaysWithTopGrid"]);
                        else
                            ToBeReturned = 100;
                    }
                    else if (Num == 22)
                    {
                        // Code 22 reads FinancialChartStockDisplayType here, while code 22 in
                        // LoadColourFromPreferences reads a margin colour.
                        if (Convert.IsDBNull(reader["FinancialChartStockDisplayType"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartStockDisplayType"]);
                        else
                            ToBeReturned = 5;
                    }
                    else if (Num == 30)
                    {
                        if (Convert.IsDBNull(reader["NatalAspectsGridFontSize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["NatalAspectsGridFontSize"]);
                        else
                            ToBeReturned = 9;
                    }
                    else if (Num == 31)
                    {
                        if (Convert.IsDBNull(reader["NatalAspectsOrbMajorAspects"]) == false)
                            ToBeReturned = Conversions.ToDouble(reader["NatalAspectsOrbMajorAspects"]);
                        else
                            ToBeReturned = 8;
                    }
                    else if (Num == 32)
                    {
                        if (Convert.IsDBNull(reader["NatalAspectsOrbHardMinor"]) == false)
                            ToBeReturned = Conversions.ToDouble(reader["NatalAspectsOrbHardMinor"]);
                        else
                            ToBeReturned = 4;
                    }
                    else if (Num == 33)
                    {
                        if (Convert.IsDBNull(reader["NatalAspectsOrbMinor1"]) == false)
                            ToBeReturned = Conversions.ToDouble(reader["NatalAspectsOrbMinor1"]);
                        else
                            ToBeReturned = 2;
                    }
                    else if (Num == 34)
                    {
                        // A null falls back to 0 here, which is also what an unhandled code
                        // returns, so the result alone cannot tell the two apart.
                        if (Convert.IsDBNull(reader["NatalAspectsOrbMinor2"]) == false)
                            ToBeReturned = Conversions.ToDouble(reader["NatalAspectsOrbMinor2"]);
                        else
                            ToBeReturned = 0;
                    }
                    else if (Num == 35)
                    {
                        if (Convert.IsDBNull(reader["NatalAspectsOrbMinor3"]) == false)
                            ToBeReturned = Conversions.ToDouble(reader["NatalAspectsOrbMinor3"]);
                        else
                            ToBeReturned = 0;
                    }
                    else if (Num == 37)
                    {
                        if (Convert.IsDBNull(reader["NatalAspectsDeclination"]) == false)
                            ToBeReturned = Conversions.ToDouble(reader["NatalAspectsDeclination"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 50)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartDateFormat"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartDateFormat"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 60)
                    {
                        // Codes 60 to 67 read before and after day counts in pairs, and each falls
                        // back to 1 when its column is null.
                        if (Convert.IsDBNull(reader["StdAspectsDayOrbBefore"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["StdAspectsDayOrbBefore"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 61)
                    {
                        if (Convert.IsDBNull(reader["StdAspectsDayOrbAfter"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["StdAspectsDayOrbAfter"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 62)
                    {
                        if (Convert.IsDBNull(reader["EclipseAspectsDayOrbBefore"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["EclipseAspectsDayOrbBefore"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 63)
                    {
                        if (Convert.IsDBNull(reader["EclipseAspectsDayOrbAfter"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["EclipseAspectsDayOrbAfter"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 64)
                    {
                        if (Convert.IsDBNull(reader["IngressAspectsDayOrbBefore"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["IngressAspectsDayOrbBefore"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 65)
                    {
                        if (Convert.IsDBNull(reader["IngressAspectsDayOrbAfter"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["IngressAspectsDayOrbAfter"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 66)
                    {
                        if (Convert.IsDBNull(reader["SynodicAspectsDayOrbBefore"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["SynodicAspectsDayOrbBefore"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 67)
                    {
                        if (Convert.IsDBNull(reader["SynodicAspectsDayOrbAfter"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["SynodicAspectsDayOrbAfter"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 68)
                    {
                        // Code 68 falls back to 1. Code 69 has no branch, so it returns 0 like any
                        // other unhandled code.
                        if (Convert.IsDBNull(reader["AstroChartHouseSystem"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["AstroChartHouseSystem"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 70)
                    {
                        if (Convert.IsDBNull(reader["GeneralDateFormat"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["GeneralDateFormat"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 71)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartAspectFontSize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartAspectFontSize"]);
                        else
                            ToBeReturned = 10;
                    }
                    else if (Num == 72)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartCITMarkerFontSize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartCITMarkerFontSize"]);
                        else
                            ToBeReturned = 10;
                    }
                    else if (Num == 73)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartTrackLineType"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartTrackLineType"]);
                        else
                            ToBeReturned = 2;
                    }
                    else if (Num == 74)
                    {
                        if (Convert.IsDBNull(reader["RBLineSize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["RBLineSize"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 75)
                    {
                        if (Convert.IsDBNull(reader["FinancialDataTypeLinewidth"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialDataTypeLinewidth"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 76)
                    {
                        if (Convert.IsDBNull(reader["FinancialVerticalLinewidth"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialVerticalLinewidth"]);
                        else
                            ToBeReturned = 1;
                    }
                    else if (Num == 77)
                    {
                        if (Convert.IsDBNull(reader["AspectGTRMarsTextSize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["AspectGTRMarsTextSize"]);
                        else
                            ToBeReturned = 8;
                    }
                    else if (Num == 78)
                    {
                        // The synodic line sizes fall back to 3 for code 78 and 1 for code 79.
                        if (Convert.IsDBNull(reader["FinancialChartSynodicLineAnchorSize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartSynodicLineAnchorSize"]);
                        else
                            ToBeReturned = 3;
                    }
                    else if (Num == 79)
                    {
                        if (Convert.IsDBNull(reader["FinancialChartSynodicLineSecondarySize"]) == false)
                            ToBeReturned = Conversions.ToInteger(reader["FinancialChartSynodicLineSecondarySize"]);
                        else
                            ToBeReturned = 1;
                    }

                }

                reader.Close();

            }
            catch (Exception ex)
            {

                // Shows two dialogs and does not rethrow. The return below then gives the value
                // assigned before the failure, or 0.
                RadMessageBox.Show("User preferences load (Integer) failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

            }
            finally
            {

                aConn.Close();

            }

            // Example: code 17 with a null FinancialChartDaysBefore returns 1000, and with a
            // stored 250 it returns 250.
            return ToBeReturned;

        }

    }
}
