/*
 * Saves single user settings into the SQLite database found at astroGlobals.AcPersonalConnString,
 * one column per call. Each public method takes a numeric code that picks a column in
 * AstroCITPreferences or UserPreferences, builds one UPDATE statement from the value passed, and
 * runs it on a connection it opens for that call alone. The methods share no state and can be
 * called in any order. All six follow one pattern: open, build, execute, show two Telerik message
 * boxes if an exception is caught, close in finally, then return false after a caught exception
 * and true otherwise. Codes are local to each method, so one number can name different columns in
 * different methods.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;

namespace GARRITIX.PelveVio.AstroSave
{
    /// <summary>
    /// The class has no fields. Each method creates, opens and closes its own SQLiteConnection, so
    /// an instance carries nothing from one call to the next and one instance can serve any number
    /// of saves.
    /// </summary>
    internal class savetoPreferences
    {

        // Method: SaveCITToPreferencesInteger ******************************************************************
        // This saves the updated daysApart value to the Preferences

        public savetoPreferences()
        {
        }

        /// <summary>
        /// Writes the integer what into the SyncDaysApart column of AstroCITPreferences when num is
        /// 1. It returns false if the update threw and true otherwise. For example,
        /// SaveCITToPreferencesInteger(1, 14) runs "Update AstroCITPreferences set SyncDaysApart =
        /// 14". Only num 1 assigns a statement.
        /// </summary>
        public bool SaveCITToPreferencesInteger(int num, int what)
        {
            // The connection string is read from astroGlobals on every call, so a change to it
            // takes effect on the next save without a new instance of this class.
            SQLiteConnection DBConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            // Open runs before the try block, so a failure to open is not caught here. No message
            // box is shown, and the exception reaches the caller instead of becoming a false
            // return.
            DBConnection.Open();
            // boolbad becomes true only inside the catch block. The return value is derived from
            // it alone.
            bool boolbad = false;

            try
            {
                {
                    // The command is bound to the connection opened above. It has to be created
                    // after Open and used before the finally block closes the connection.
                    SQLiteCommand SQLiteCmd = DBConnection.CreateCommand();

                    if (num == 1)
                    {
                        // The int is turned into decimal text and appended to the statement, so 14
                        // gives "= 14" and -3 gives "= -3". The UPDATE has no WHERE clause, so it
                        // sets SyncDaysApart on every row of AstroCITPreferences.
                        SQLiteCmd.CommandText = "Update AstroCITPreferences set SyncDaysApart = " + Conversions.ToString(what);
                    }

                    // The row count that ExecuteNonQuery returns is discarded. Success is judged
                    // only by the absence of an exception, so an update that matches no rows still
                    // leads to a true return.
                    SQLiteCmd.ExecuteNonQuery();
                    SQLiteCmd.Dispose();
                }
            }
            catch (Exception exc)
            {
                // SetProjectError records the exception in the Visual Basic Err object.
                // ClearProjectError below resets it, so Err is empty again once the catch block
                // ends.
                ProjectData.SetProjectError(exc);
                Exception err = exc;
                // The exception is swallowed here rather than rethrown. Setting boolbad is the
                // only way the caller learns of the failure, through a false return.
                boolbad = true;
                // Two dialogs are shown one after the other, both titled with
                // astroGlobals.AcPersonal. The first has fixed wording that names the setting; the
                // second shows the exception's own message.
                RadMessageBox.Show("There's an error - Update SyncDaysApart - User Preferences - failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(err.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Close runs on both paths: after a successful update, and after the catch block
                // has shown its dialogs.
                DBConnection.Close();
            }

            // The result starts at true and is flipped to false only when boolbad was set. A
            // completed update therefore gives true, and a caught exception gives false.
            bool SaveCITPreferencesBoolean = true;
            if (boolbad)
            {
                SaveCITPreferencesBoolean = false;
            }
            return SaveCITPreferencesBoolean;
        }

        // Method: SaveCITPreferencesBoolean ******************************************************************

        public bool SaveCITPreferencesBoolean(int Num, bool what)
        {
            // Stores one of three on/off flags in AstroCITPreferences as 1 or 0. Num 1 selects
            // SyncToFinancialChart, 2 selects Opaque and 3 selects ExpandRowHeight. For example,
            // SaveCITPreferencesBoolean(2, false) runs "Update AstroCITPreferences set Opaque = 0"
            // and returns true if that did not throw.
            SQLiteConnection DBConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            // As in the other methods, Open sits outside the try block, so a connection failure
            // propagates to the caller rather than producing a false return.
            DBConnection.Open();
            bool boolbad = false;

            try
            {
                {
                    SQLiteCommand SQLiteCmd = DBConnection.CreateCommand();

                    // The three checks are separate if statements, not an else-if chain. The codes
                    // are distinct, though, so at most one of them assigns CommandText.
                    if (Num == 1)
                    {
                        // The bool is mapped to a number before it goes into the SQL: true becomes
                        // 1 and false becomes 0. Code that reads these columns has to compare
                        // against those integers.
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update AstroCITPreferences set SyncToFinancialChart = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update AstroCITPreferences set SyncToFinancialChart = " + Conversions.ToString(0);
                        }
                    }

                    // Code 2 follows the same 1/0 mapping as code 1, but for the Opaque column.
                    if (Num == 2)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update AstroCITPreferences set Opaque = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update AstroCITPreferences set Opaque = " + Conversions.ToString(0);
                        }
                    }

                    // Code 3 writes ExpandRowHeight with the same 1/0 encoding. All three columns
                    // live in AstroCITPreferences, not UserPreferences.
                    if (Num == 3)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update AstroCITPreferences set ExpandRowHeight = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update AstroCITPreferences set ExpandRowHeight = " + Conversions.ToString(0);
                        }
                    }


                    // One execution serves whichever flag was chosen. Like the other updates, it
                    // has no WHERE clause and so touches every row of the table.
                    SQLiteCmd.ExecuteNonQuery();
                    SQLiteCmd.Dispose();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception err = exc;
                boolbad = true;
                // The first dialog's wording is the same for all three codes. Only the second
                // dialog, which carries the exception text, differs between failures.
                RadMessageBox.Show("There's an error - Updating CIT User Preferences - failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(err.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // The connection is closed whether or not the catch block ran.
                DBConnection.Close();
            }

            // This local shares its name with the method, but it is only the return value: true
            // unless the catch block set boolbad.
            bool SaveCITPreferencesBoolean = true;
            if (boolbad)
            {
                SaveCITPreferencesBoolean = false;
            }
            return SaveCITPreferencesBoolean;
        }

        // Method: UpdatecolourPreferences ******************************************************************
        // This saves the updated colours into Preferences

        public bool UpdatecolourPreferences(Color backgroundColour, int BGColour)
        {
            // Saves one colour setting into UserPreferences, with BGColour choosing the column.
            // Most codes store backgroundColour after ColorTranslator.ToWin32, which packs red
            // into the low byte, green into the next byte and blue into the third, dropping alpha.
            // For example, Color.FromArgb(255, 0, 0) is stored as 255 and Color.FromArgb(0, 0,
            // 255) as 16711680. Codes 3 and 4 ignore the colour and store a 0 or 1 flag instead.
            SQLiteConnection DBConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            DBConnection.Open();
            // boolbad plays the same role here as in the other methods: it is the only route from
            // the catch block to a false return.
            bool boolbad = false;

            try
            {
                {
                    // The command is created on the connection opened above and is executed before
                    // the finally block closes that connection.
                    SQLiteCommand SQLiteCmd = DBConnection.CreateCommand();

                    // The codes in this else-if chain are not contiguous: 1 to 5, then 22 to 32,
                    // then 12 to 14. Because every test is an equality check, the order of the
                    // branches does not change which one runs. Any new colour needs a number that
                    // none of these branches uses yet.
                    if (BGColour == 1)
                    {
                        // Code 1 stores the packed Win32 value as decimal text. Because alpha is
                        // dropped, a translucent colour comes back fully opaque when it is read
                        // from this column.
                        SQLiteCmd.CommandText = "Update UserPreferences set AstroChartBackgroundColour = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 2)
                    {
                        // Code 2 writes FinancialChartBGColour1 using the same ToWin32 packing as
                        // code 1. For example, Color.FromArgb(0, 128, 0) is stored as 32768.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartBGColour1 = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 3)
                    {
                        // Code 3 writes 0 whatever backgroundColour holds. Together with code 4,
                        // which writes 1, it sets the FinancialChartBGColourChoose2 flag.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartBGColourChoose2  = " + Conversions.ToString(0);
                    }
                    else if (BGColour == 4)
                    {
                        // Code 4 writes 1 into the same column as code 3. The colour argument is
                        // passed in but not read on this branch.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartBGColourChoose2  = " + Conversions.ToString(1);
                    }
                    else if (BGColour == 5)
                    {
                        // Code 5 stores a colour in FinancialChartBGColour2, a column separate
                        // from FinancialChartBGColour1, which code 1 fills.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartBGColour2 = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 22)
                    {
                        // Codes 22 to 32 each map to exactly one column and store a packed colour.
                        // The extra spaces around some column names in these statements have no
                        // effect on the SQL.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartMarginBGColour = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 23)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartMarginTextColour = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 24)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartHighColour  = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 25)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartLowColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 26)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartAdjCloseColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 27)
                    {
                        // Code 27 sits inside the 22 to 32 block but writes
                        // AspectGTRMarsFontColour rather than a FinancialChart column.
                        SQLiteCmd.CommandText = "Update UserPreferences set  AspectGTRMarsFontColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 28)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartAspectStandardColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 29)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartAspectSolarEclipseColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 30)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartAspectLunarEclipseColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 31)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartAspectIngressColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 32)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set  FinancialChartAspectSynodicColour   = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 12)
                    {
                        // Codes 12, 13 and 14 come after 32 in the chain. Since each branch is an
                        // equality test, this position makes no difference to the outcome. These
                        // numbers mean different things in the other methods, where for example 14
                        // is RBTextFontName.
                        SQLiteCmd.CommandText = "Update UserPreferences set RBTextFontColour = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 13)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set RBBackgroundColour = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }
                    else if (BGColour == 14)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set RBLineColour = " + Conversions.ToString(ColorTranslator.ToWin32(backgroundColour));
                    }

                    // One execution serves whichever branch assigned CommandText. As elsewhere, a
                    // success means only that no exception was thrown.
                    SQLiteCmd.ExecuteNonQuery();
                    SQLiteCmd.Dispose();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception err = exc;
                boolbad = true;
                // The first dialog names colours in general and not the specific column. The
                // exception message in the second dialog is the only detail the user sees.
                RadMessageBox.Show("There's an error - Updating Colours - User Preferences - failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(err.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // The connection is closed on both the success path and the failure path.
                DBConnection.Close();
            }

            // The result is true unless the catch block set boolbad.
            bool updatecolourPreferences = true;
            if (boolbad)
            {
                updatecolourPreferences = false;
            }
            return updatecolourPreferences;
        }

        // Method: UpdateGeneralPreferences ******************************************************************

        public bool UpdateGeneralPreferences(int Num, string what)
        {
            // Stores a text value in UserPreferences: Num 6 writes Theme and Num 14 writes
            // RBTextFontName. Unlike the other methods, the value is bound as the @what parameter
            // instead of being appended to the SQL. Quotes or other characters in what therefore
            // reach the column exactly as passed. For example, UpdateGeneralPreferences(14, "Segoe
            // UI") sets RBTextFontName to Segoe UI.
            SQLiteConnection DBConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            DBConnection.Open();
            // boolbad starts false and is set only in the catch block below.
            bool boolbad = false;

            try
            {
                {
                    SQLiteCommand SQLiteCmd = DBConnection.CreateCommand();

                    // Only codes 6 and 14 assign a statement. Both branches use the same
                    // placeholder name, so a single AddWithValue per call supplies the value.
                    if (Num == 6)
                    {
                        // The column name is fixed in the text and only the value varies through
                        // @what. That is why one placeholder covers both the theme and the font
                        // name.
                        SQLiteCmd.CommandText = "Update UserPreferences set Theme = @what";
                        // The placeholder is bound after CommandText is set and before
                        // ExecuteNonQuery below runs, which is the order the parameter must follow
                        // to be used.
                        SQLiteCmd.Parameters.AddWithValue("@what", what);
                    }
                    else if (Num == 14)
                    {
                        // Code 14 binds the font name the same way code 6 binds the theme.
                        SQLiteCmd.CommandText = "Update UserPreferences set RBTextFontName = @what";
                        SQLiteCmd.Parameters.AddWithValue("@what", what);
                    }


                    // Execution is shared by both codes. With no WHERE clause, the chosen column
                    // is set on every row of UserPreferences.
                    SQLiteCmd.ExecuteNonQuery();
                    SQLiteCmd.Dispose();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception err = exc;
                boolbad = true;
                // The first dialog's fixed wording covers both the theme and the font name. The
                // second dialog shows the exception text.
                RadMessageBox.Show("There's an error - Updating the Theme/Text Font Name - User Preferences - failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(err.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // The connection is closed whether the update succeeded or the catch block ran.
                DBConnection.Close();
            }

            // The result is true unless boolbad was set.
            bool updateGeneralPreferences = true;
            if (boolbad)
            {
                updateGeneralPreferences = false;
            }
            return updateGeneralPreferences;
        }

        // Method: UpdateGeneralPreferencesInteger ******************************************************************

        public bool UpdateGeneralPreferencesInteger(int Num, double what)
        {
            // Saves one numeric setting into UserPreferences, with Num choosing the column. Codes
            // 15, 16, 17, 20 and 21 round what to a whole number first. Codes 40 to 45 keep
            // fractions and format them with the invariant culture. Codes 46, 50, 60 to 68 and 70
            // to 79 use Conversions.ToString without rounding. For example, (16, 30.4) stores 30,
            // while (40, 1.5) stores 1.5.
            SQLiteConnection DBConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            DBConnection.Open();
            // boolbad is the flag the catch block sets, and the return value is derived from it.
            bool boolbad = false;

            try
            {
                {
                    SQLiteCommand SQLiteCmd = DBConnection.CreateCommand();

                    // The codes are tested by equality in an else-if chain, so only the matching
                    // branch assigns CommandText. The numbers have gaps, for example 18, 19 and 47
                    // to 49 are not handled here.
                    if (Num == 15)
                    {
                        // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5
                        // becomes 4. The checked cast throws OverflowException for NaN or for
                        // values outside the int range, and the catch block turns that into a
                        // false return. The rounded int is stored back into the double what, so
                        // the text that follows holds a whole number.
                        what = checked((int)Math.Round(what));
                        SQLiteCmd.CommandText = "Update UserPreferences set RBTextFontSize = " + Conversions.ToString(what);
                    }
                    else if (Num == 16)
                    {
                        // Same rounding as code 15: a FinancialChartDaysAfter of 7.5 is stored as
                        // 8, and 6.5 as 6.
                        what = checked((int)Math.Round(what));
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartDaysAfter = " + Conversions.ToString(what);
                    }
                    else if (Num == 17)
                    {
                        what = checked((int)Math.Round(what));
                        // The paired day counts, before on code 17 and after on code 16, are
                        // rounded and written separately. Saving both takes two calls.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartDaysBefore = " + Conversions.ToString(what);
                    }
                    else if (Num == 20)
                    {
                        what = checked((int)Math.Round(what));
                        // Code 20 is rounded like the other whole-number settings. It is a
                        // different code from 19, which the Boolean method uses for
                        // FinancialChartSyncWithTopGrid.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartSyncDaysWithTopGrid = " + Conversions.ToString(what);
                    }
                    else if (Num == 21)
                    {
                        what = checked((int)Math.Round(what));
                        // The display type is rounded before storing, so a fractional argument is
                        // reduced to a whole number.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartStockDisplayType = " + Conversions.ToString(what);
                    }
                    else if (Num == 40)
                    {
                        // Fractional orbs are written with the invariant culture, so an orb such
                        // as 1.5 reaches the SQL text as 1.5 whatever the system culture.
                        SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsOrbMajorAspects = " + what.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (Num == 41)
                    {
                        // Codes 41 to 45 use the same invariant formatting as code 40, so an orb
                        // of 0.75 is written as 0.75 and not with a comma.
                        SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsOrbHardMinor = " + what.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (Num == 42)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsOrbMinor1  = " + what.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (Num == 43)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsOrbMinor2 = " + what.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (Num == 44)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsOrbMinor3 = " + what.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (Num == 45)
                    {
                        // Code 45 writes NatalAspectsDeclination with invariant formatting, the
                        // same as the orb codes before it.
                        SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsDeclination = " + what.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (Num == 46)
                    {
                        // From code 46 on, what is not rounded before conversion. A fractional
                        // argument is therefore passed on as a fraction, and formatting is left to
                        // Conversions.ToString.
                        SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsGridFontSize = " + Conversions.ToString(what);
                    }
                    else if (Num == 50)
                    {
                        // Here code 50 is FinancialChartDateFormat. In
                        // UpdateGeneralPreferencesBoolean the same number means StdAspectsGeo, so
                        // a code only has meaning together with the method it is passed to.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartDateFormat    = " + Conversions.ToString(what);
                    }
                    else if (Num == 60)
                    {
                        // Codes 60 to 67 store day orbs in before/after pairs for four kinds of
                        // aspect. Even codes are Before and odd codes are After: 60/61 standard,
                        // 62/63 eclipse, 64/65 ingress and 66/67 synodic.
                        SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsDayOrbBefore    = " + Conversions.ToString(what);
                    }
                    else if (Num == 61)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsDayOrbAfter    = " + Conversions.ToString(what);
                    }
                    else if (Num == 62)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsDayOrbBefore    = " + Conversions.ToString(what);
                    }
                    else if (Num == 63)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsDayOrbAfter  = " + Conversions.ToString(what);
                    }
                    else if (Num == 64)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set IngressAspectsDayOrbBefore  = " + Conversions.ToString(what);
                    }
                    else if (Num == 65)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set IngressAspectsDayOrbAfter  = " + Conversions.ToString(what);
                    }
                    else if (Num == 66)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set SynodicAspectsDayOrbBefore   = " + Conversions.ToString(what);
                    }
                    else if (Num == 67)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set SynodicAspectsDayOrbAfter  = " + Conversions.ToString(what);
                    }
                    else if (Num == 68)
                    {
                        // Code 68 stores the house-system choice as a number. The chain then moves
                        // straight to 70.
                        SQLiteCmd.CommandText = "Update UserPreferences set AstroChartHouseSystem  = " + Conversions.ToString(what);
                    }
                    else if (Num == 70)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set GeneralDateFormat  = " + Conversions.ToString(what);
                    }
                    else if (Num == 71)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartAspectFontSize  = " + Conversions.ToString(what);
                    }
                    else if (Num == 72)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartCITMarkerFontSize  = " + Conversions.ToString(what);
                    }
                    else if (Num == 73)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartTrackLinetype  = " + Conversions.ToString(what);
                    }
                    else if (Num == 74)
                    {
                        // Codes 74 to 76 store line sizes and widths as passed, without rounding.
                        SQLiteCmd.CommandText = "Update UserPreferences set RBLineSize  = " + Conversions.ToString(what);
                    }
                    else if (Num == 75)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialDataTypeLinewidth  = " + Conversions.ToString(what);
                    }
                    else if (Num == 76)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialVerticalLinewidth  = " + Conversions.ToString(what);
                    }
                    else if (Num == 77)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set AspectGTRMarsTextSize  = " + Conversions.ToString(what);
                    }
                    else if (Num == 78)
                    {
                        // Codes 78 and 79 store the anchor size and the secondary size of the
                        // synodic lines as two separate columns.
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartSynodicLineAnchorSize  = " + Conversions.ToString(what);
                    }
                    else if (Num == 79)
                    {
                        SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartSynodicLineSecondarySize  = " + Conversions.ToString(what);
                    }

                    // One execution serves whichever branch matched. A statement that updates no
                    // rows still counts as a success.
                    SQLiteCmd.ExecuteNonQuery();
                    SQLiteCmd.Dispose();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception err = exc;
                boolbad = true;
                // The first dialog has fixed wording for every numeric code. The second dialog
                // shows the exception message, which can include the OverflowException raised by
                // the rounding step.
                RadMessageBox.Show("There's an error - Updating User Integer Preferences - failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(err.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // The connection is closed on both paths, including after a rounding overflow
                // caught above.
                DBConnection.Close();
            }

            // The result is true unless the catch block set boolbad.
            bool updateGeneralPreferencesInteger = true;
            if (boolbad)
            {
                updateGeneralPreferencesInteger = false;
            }
            return updateGeneralPreferencesInteger;
        }

        // Method: UpdateGeneralPreferencesBoolean ******************************************************************

        public bool UpdateGeneralPreferencesBoolean(int Num, bool what)
        {
            // Stores one on/off flag in UserPreferences as 1 or 0, with Num choosing the column
            // among 19, 47 and 50 to 72. For example, UpdateGeneralPreferencesBoolean(61, true)
            // runs "Update UserPreferences set BoolAutoLoadMostRecentFile = 1". Each branch is a
            // separate if rather than an else-if, but every code is distinct, so at most one
            // branch assigns CommandText.
            SQLiteConnection DBConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            DBConnection.Open();
            // boolbad is set only by the catch block and decides the return value.
            bool boolbad = false;

            try
            {
                {
                    SQLiteCommand SQLiteCmd = DBConnection.CreateCommand();

                    // Code 19 controls FinancialChartSyncWithTopGrid. The related whole-number
                    // setting uses code 20 in UpdateGeneralPreferencesInteger.
                    if (Num == 19)
                    {
                        // Every branch in this method maps true to 1 and false to 0, so each
                        // stored flag is an integer column.
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartSyncWithTopGrid = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartSyncWithTopGrid = " + Conversions.ToString(0);
                        }
                    }

                    // Code 47 writes NatalAspectsShowAspectsLines. No flag uses codes 48 or 49.
                    if (Num == 47)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsShowAspectsLines = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set NatalAspectsShowAspectsLines = " + Conversions.ToString(0);
                        }
                    }

                    // From code 50 upward, every number through 72 has a branch. Many of these
                    // numbers also appear in UpdateGeneralPreferencesInteger for different
                    // columns.
                    if (Num == 50)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsGeo = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsGeo = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 51)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsTropical = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsTropical = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 52)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsT2T = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set StdAspectsT2T = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 53)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsTropical = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsTropical = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 54)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsT2T = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsT2T = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 55)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsSolar = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set EclipseAspectsSolar = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 56)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set IngressAspectsTropical  = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set IngressAspectsTropical  = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 57)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set IngressAspectsGeo  = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set IngressAspectsGeo  = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 58)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set SynodicAspectsTropical  = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set SynodicAspectsTropical  = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 59)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set SynodicAspectsGeo  = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set SynodicAspectsGeo  = " + Conversions.ToString(0);
                        }
                    }

                    // Here code 60 is ShowAllAspectsOnFinancialChart, while in
                    // UpdateGeneralPreferencesInteger the same code writes StdAspectsDayOrbBefore.
                    // A caller must pair each code with the method it belongs to.
                    if (Num == 60)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set ShowAllAspectsOnFinancialChart  = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set ShowAllAspectsOnFinancialChart  = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 61)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set BoolAutoLoadMostRecentFile  = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set BoolAutoLoadMostRecentFile  = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 62)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set MonitorIncreaseSizes   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set MonitorIncreaseSizes   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 63)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set AspectsGtrThanMarsShow   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set AspectsGtrThanMarsShow   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 64)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartColourAspectsSameAsSynodicAnchorLine   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartColourAspectsSameAsSynodicAnchorLine   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 65)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartAggredatedAdjCloseDataLast   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set FinancialChartAggredatedAdjCloseDataLast   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 66)
                    {
                        if (what)
                        {
                            // The two branches of code 66 differ only in the spacing before the
                            // equals sign. SQL ignores that spacing, so both update
                            // DIGroupedFirstClearRecords.
                            SQLiteCmd.CommandText = "Update UserPreferences set DIGroupedFirstClearRecords  = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set DIGroupedFirstClearRecords   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 67)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set DITotalsPercentage   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set DITotalsPercentage   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 68)
                    {
                        if (what)
                        {
                            // BooleanPref1 to BooleanPref3, codes 68 to 70, are written exactly
                            // like the named flags around them.
                            SQLiteCmd.CommandText = "Update UserPreferences set BooleanPref1   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set BooleanPref1   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 69)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set BooleanPref2   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set BooleanPref2   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 70)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set BooleanPref3   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set BooleanPref3   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 71)
                    {
                        if (what)
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set OneDegreeOrbSASec   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set OneDegreeOrbSASec   = " + Conversions.ToString(0);
                        }
                    }

                    if (Num == 72)
                    {
                        if (what)
                        {
                            // Code 72 is the highest flag code handled here. Any new flag needs a
                            // number not yet used in this method.
                            SQLiteCmd.CommandText = "Update UserPreferences set TraditionalAspectDisplay   = " + Conversions.ToString(1);
                        }
                        else
                        {
                            SQLiteCmd.CommandText = "Update UserPreferences set TraditionalAspectDisplay   = " + Conversions.ToString(0);
                        }
                    }

                    // One execution serves whichever flag was chosen. Success means only that no
                    // exception was thrown.
                    SQLiteCmd.ExecuteNonQuery();
                    SQLiteCmd.Dispose();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception err = exc;
                boolbad = true;
                // The first dialog's wording is fixed and is the same for every flag code. The
                // second dialog shows the exception text.
                RadMessageBox.Show("There's an error - Updating the RB text Font Size - User Preferences - failed", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                RadMessageBox.Show(err.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ProjectData.ClearProjectError();
            }
            finally
            {
                // The connection is closed whether the update succeeded or failed.
                DBConnection.Close();
            }

            // The result is true unless the catch block set boolbad.
            bool updateGeneralPreferencesBoolean = true;
            if (boolbad)
            {
                updateGeneralPreferencesBoolean = false;
            }
            return updateGeneralPreferencesBoolean;
        }

    }
}
