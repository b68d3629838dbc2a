/*
 * Loads charts from a comma-separated text export into the shared list
 * astroFinance.InstanceOfImportCSVAstroFile, shows them in a grid and, on Finish, writes each row
 * that passes its checks to the SQLite table AstroChartsList as a Natal chart. The browse click
 * reads the file, fills and binds the list, then enables the Finish button. Finish walks the same
 * list in order. For each row it converts the time to a 12-hour value with AM/PM, finds a time
 * zone name through database lookups and calls insertImportedDateIntoDatabase. Moving to the file
 * page relabels Finish as Import and disables it until a file has been loaded, so a file must be
 * read before Finish can run. The F1 key and the help menu items open topics from a help file
 * whose path is set on Load.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using System.Windows.Forms;
using GARRITIX.PelveVio.TransitsToNatal;
using Microsoft.VisualBasic;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Control = System.Windows.Forms.Control;

namespace GARRITIX.PelveVio
{
    public partial class frmWizardImportAstro : RadForm
    {
        /// <summary>
        /// Hidden form created in the constructor. Its only use here is as the owner window for
        /// Help.ShowHelp, and CreateControl is called before each use so that it has a handle.
        /// </summary>
        private Form _hForm;
        /// <summary>
        /// Created in the constructor. It is assigned to the title bar only on large screens, and
        /// FormClosing disposes it.
        /// </summary>
        private readonly Font _titleFont;
        /// <summary>
        /// Primary screen width and height, read once in the constructor before the title bar
        /// scaling check.
        /// </summary>
        private int _intX, _intY;

        /// <summary>
        /// Wired in the Designer's RadWizard1 setter. On the file page the Finish button becomes
        /// "Import" and is disabled. RadBrowseEditorAstroFiles_Click enables it again once the list
        /// holds rows.
        /// </summary>
        void RadWizard1_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            // The page is matched by its designer Name string, so renaming WizardCompletionPage3
            // stops this branch from running.
            if (e.SelectedPage.Name == @"WizardCompletionPage3")
            {
                RadWizard1.FinishButton.Text = @"Import";
                RadWizard1.FinishButton.Enabled = false;
            }
        }

        private void frmWizardImportAstro_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_titleFont != null) _titleFont.Dispose();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The count label stays hidden until FormatGrid shows it. The help path points to a .chm
        /// file in a Help folder under the startup directory, and the F1 handler and the menu
        /// handlers read it from HelpProvider.HelpNamespace.
        /// </summary>
        private void frmWizardImportAstro_Load(object sender, EventArgs e)
        {
            RadLabelCount.Visible = false;
            HelpProvider.HelpNamespace = Application.StartupPath + "\\Help\\PelveVio Help.chm";
        }

        private void RadWizard1_Cancel(object sender, EventArgs e)
        {
            // The label text tells the user to press Cancel to leave after importing, and this
            // closes the form.
            this.Close();
        }

        /// <summary>
        /// Imports the loaded rows one at a time, in list order. A row with no zone name or no
        /// place is skipped with a message and the loop moves to the next row. After a successful
        /// insert the user chooses whether to go on, and answering No ends the loop. Once the loop
        /// ends, the button returns to a disabled Import state.
        /// </summary>
        private void RadWizard1_Finish(object sender, EventArgs e)
        {
            // Both lookup branches assign this on every pass, so a zone name is never carried over
            // from the previous row.
            var strZoneName = "";

            // With an empty list nothing is imported and the button state stays as it was.
            if (!astroFinance.InstanceOfImportCSVAstroFile.Any())
            {
                RadMessageBox.Show("No charts to Import into Astroconnections", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            foreach (importCSVAstroFile r in astroFinance.InstanceOfImportCSVAstroFile)
            {
                // Stored in shared globals before any check on the row. The browse handler only
                // admits rows whose date passes Information.IsDate, which is what this conversion
                // relies on.
                astroGlobals.ImportChartDate = Convert.ToDateTime(r.ChartDate);
                astroGlobals.ImportChartName = r.ChartName;
                //when adding new chart check date is valid
                DateTime InDate = Convert.ToDateTime(r.ChartDate);
                if (!Information.IsDate(InDate))
                {
                    RadMessageBox.Show("Cannot proceed with " + r.ChartName + " as no Chart Date found", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Info);

                    continue;
                }
                // Converts a 24-hour "hh:mm[:ss]" string. For example, "14:05:30" gives hours 2,
                // "PM", minutes 5 and seconds 30, while "09:15" gives 9, "AM", 15 and 0. Any hour
                // up to 12 keeps its value and gets "AM".
                string chartTime = r.ChartTime;
                var timeArray = chartTime.Split(':');
                int timeHours = Convert.ToInt32(timeArray[0]);
                string timeAmPm;
                if (timeHours > 12)
                {
                    timeHours = timeHours - 12;
                    timeAmPm = "PM";
                }
                else
                {
                    timeAmPm = "AM";
                }
                int timeMins = Convert.ToInt32(timeArray[1]);
                // The seconds part is optional; a two-part time stores 0 seconds.
                int timeSecs = (timeArray.Count() == 3 ? Convert.ToInt32(timeArray[2]) : 0);

                //Zones
                var timeAdArray = r.TimeAdjust.Split(':');
                // TimeAdjust is split on ':' and its sign is dropped from the numbers. For
                // example, "-05:30" gives zoneHours 5 and zoneMins 30. The sign is taken
                // separately at zonePlusMinus.
                var zoneHours = Math.Abs(Convert.ToInt32(timeAdArray[0]));
                var zoneMins = Math.Abs(Convert.ToInt32(timeAdArray[1]));

                string InPlace = r.Place;
                var InCountry = r.Country;

                // The Country field is first looked up as a county name in CountryAdminCodes. If
                // that yields a code, the zone is found by place name plus that admin code.
                // Otherwise the country name is turned into a country code and the zone is found
                // by the ASCII place name plus that code.
                var zoneNameViaAdmin = this.GetCountryAdminCode(InCountry);

                if (!String.IsNullOrEmpty(zoneNameViaAdmin))
                {
                    // if get zone via AdminCode and Place
                    strZoneName = GetTimeZoneNameViaCountryCode(InPlace, zoneNameViaAdmin);
                }
                else
                {
                    // else find from Country Code and Place
                    var countryCode = this.GetCountryCode(InCountry);
                    strZoneName = GetTimeZoneName(InPlace, countryCode);
                }

                // Called with the resolved zone name and the chart's date before the empty-name
                // check below.
                var timeZone = new TimeZone.timeZone();
                timeZone.GetZoneHrsMins(strZoneName, InDate);

                // When neither lookup finds a zone, the row is skipped and the message suggests a
                // broader country name so that the lookups can match.
                if (String.IsNullOrEmpty(strZoneName))
                {
                    RadMessageBox.Show("Cannot proceed with " + r.ChartName + " as no Zone Name found. Reload the Solar Fire file and change the Country. Try replacing the Country field with a more generic name eg replace England with United Knigdom, California with United States.", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Info);
                    continue;
                }


                timeAdArray = r.TimeAdjust.Split(':');

                // The sign is the first character of the hours part. For "-05:30" this is "-",
                // which insertImportedDateIntoDatabase stores as 0. An unsigned "5:00" yields "5",
                // which is also stored as 0.
                var zonePlusMinus = (timeAdArray[0]).First().ToString();

                // Seconds are rounded into minutes at 30 or more. For example, 51°29'45" is stored
                // as 51°30'. Minutes are not carried into degrees, so 59'40" becomes 60'.
                var latMinutes = (r.LatMinutes);
                if (r.LatSeconds >= 30) latMinutes++;
                var latDegrees = r.LatDegrees;

                var longDegrees = r.LongDegrees;
                var longMinutes = r.LongMinutes;
                if (r.LongSeconds >= 30) longMinutes++;

                string strNorthSouth;
                // A missing designation only triggers a warning. Any value other than "N",
                // including empty, is then stored as "South".
                if (String.IsNullOrEmpty(r.NorthSouth))
                    RadMessageBox.Show("Looks like the Solar Fire export missed Lat North/South designation for: " + r.ChartName + " Please check the Astro chart later - it may have the Lat (North/South) designation incorrectly set", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Info);
                if (r.NorthSouth == @"N")
                { strNorthSouth = @"North"; }
                else
                { strNorthSouth = @"South"; }

                string strEastWest;
                // As with latitude, any value other than "E", including empty, is stored as "West"
                // after the warning.
                if (String.IsNullOrEmpty(r.EastWest))
                    RadMessageBox.Show("Looks like the Solar Fire export missed Longitude West/East designation for: " + r.ChartName + " Please check the Astro chart later - it may have the Long (East/West) designation incorrectly set", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Info);
                if (r.EastWest == @"E")
                { strEastWest = @"East"; }
                else
                { strEastWest = @"West"; }

                // This check runs after the zone lookups, which were called with this same empty
                // place name.
                if (InPlace == "")
                {
                    RadMessageBox.Show("Problem: no place name: " + r.ChartName + " into AC database", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Info);
                    continue;
                }
                // A result of "OK" asks whether to continue, and Yes goes on to the next row.
                // "Dup" and "Failed" both fall through to the failure message. A duplicate
                // therefore shows two messages, the duplicate notice from the insert method and
                // this one.
                if (insertImportedDateIntoDatabase(r.ChartName, InDate, timeHours, timeMins, timeSecs, timeAmPm, InPlace, InCountry, zoneHours, zoneMins, strZoneName, zonePlusMinus, strNorthSouth, latDegrees, latMinutes, strEastWest, longDegrees, longMinutes) == "OK")
                {
                    if (RadMessageBox.Show("Success - inserted " + r.ChartName + " into AC database. Continue importing...?", "PelveVio", MessageBoxButtons.YesNo, RadMessageIcon.Info) != DialogResult.No)
                        continue;
                    break;
                }
                RadMessageBox.Show("Failed - did not insert " + r.ChartName + " into AC database", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            RadWizard1.FinishButton.Text = @"Import";
            RadWizard1.FinishButton.Enabled = false;
        }

        /// <summary>
        /// Maps a country name to its code from the country table using a new connection. All
        /// matching rows are read and the last non-null value wins, so with no match the result is
        /// "". A query error shows two messages and also returns "". The other three lookups below
        /// follow the same pattern.
        /// </summary>
        private string GetCountryCode(string countryName)
        {
            var countryCode = "";
            var errResult = false;
            // Every lookup and insert opens its own connection from
            // astroGlobals.AcPersonalConnString and closes it in finally.
            var thisConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            var strSQL = @"SELECT country_code FROM country  where country_name = @countryName";
            var ThisSQLSelectCommand = new SQLiteCommand(strSQL, thisConnection);
            ThisSQLSelectCommand.Parameters.AddWithValue("@countryName", countryName);
            thisConnection.Open();
            try
            {
                var thisRecord = ThisSQLSelectCommand.ExecuteReader();

                while (thisRecord.Read())
                {

                    if (thisRecord["country_code"] != DBNull.Value)
                    {
                        countryCode = Convert.ToString(thisRecord["country_code"]);
                    }
                }
                thisRecord.Close();
            }

            catch (Exception except)
            {
                RadMessageBox.Show("There's an error: no zone results", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(except.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                errResult = true;
            }
            finally
            {
                thisConnection.Close();
            }
            // The cursor is reset to Default on every return path after the query.
            this.Cursor = Cursors.Default;
            if (errResult) return "";
            return countryCode;
        }

        /// <summary>
        /// The caller passes the chart's Country field here. It is compared with the CountyAscii
        /// column, and the matching CountryAndAdmin value is returned, or "" when there is no match
        /// or an error.
        /// </summary>
        private string GetCountryAdminCode(string placeName)
        {
            var countryAdmin = "";
            var errResult = false;
            var thisConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            var strSQL = @"SELECT CountryAndAdmin FROM CountryAdminCodes  where CountyAscii = @placeName";
            var ThisSQLSelectCommand = new SQLiteCommand(strSQL, thisConnection);
            ThisSQLSelectCommand.Parameters.AddWithValue("@placeName", placeName);
            thisConnection.Open();
            try
            {
                var thisRecord = ThisSQLSelectCommand.ExecuteReader();

                while (thisRecord.Read())
                {

                    if (thisRecord["CountryAndAdmin"] != DBNull.Value)
                    {
                        countryAdmin = Convert.ToString(thisRecord["CountryAndAdmin"]);
                    }
                }
                thisRecord.Close();
            }

            catch (Exception except)
            {
                RadMessageBox.Show("There's an error: no zone results", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(except.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                errResult = true;
            }
            finally
            {
                thisConnection.Close();
            }
            this.Cursor = Cursors.Default;
            if (errResult) return "";
            return countryAdmin;
        }

        /// <summary>
        /// Used when an admin code was found. It matches the place against the Name column and the
        /// code against CountryAndAdmin across the LatandLong and country join. When several places
        /// match, the last row read wins.
        /// </summary>
        private string GetTimeZoneNameViaCountryCode(string placeName, string countryCode)
        {
            var zoneName = "";
            var errResult = false;
            var thisConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            var strSQL = @"SELECT TimeZone FROM LatandLong  JOIN country ON CountryCode=country_code  where Name= @placeName and CountryAndAdmin = @countryCode";
            var ThisSQLSelectCommand = new SQLiteCommand(strSQL, thisConnection);
            ThisSQLSelectCommand.Parameters.AddWithValue("@placeName", placeName);
            ThisSQLSelectCommand.Parameters.AddWithValue("@countryCode", countryCode);
            thisConnection.Open();
            try
            {
                var thisRecord = ThisSQLSelectCommand.ExecuteReader();
                while (thisRecord.Read())
                {
                    if (thisRecord["TimeZone"] != DBNull.Value)
                    {
                        zoneName = Convert.ToString(thisRecord["TimeZone"]);
                    }
                }
                thisRecord.Close();
            }

            catch (Exception except)
            {
                RadMessageBox.Show("There's an error: no zone results", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(except.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                errResult = true;
            }
            finally
            {
                thisConnection.Close();
            }
            this.Cursor = Cursors.Default;
            if (errResult) return "";
            return zoneName;
        }

        /// <summary>
        /// The fallback lookup. It matches the place against NameAscii and the two-letter-style
        /// CountryCode column. Only TimeZone is read from the result even though countrycode is
        /// also selected.
        /// </summary>
        private string GetTimeZoneName(string placeName, string countryCode)
        {
            var zoneName = "";
            var errResult = false;
            var thisConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            var strSQL = @"SELECT countrycode, TimeZone FROM LatandLong  JOIN country ON CountryCode=country_code  where NameAscii= @placeName and CountryCode = @countryCode";
            var ThisSQLSelectCommand = new SQLiteCommand(strSQL, thisConnection);
            ThisSQLSelectCommand.Parameters.AddWithValue("@placeName", placeName);
            ThisSQLSelectCommand.Parameters.AddWithValue("@countryCode", countryCode);
            thisConnection.Open();
            try
            {
                var thisRecord = ThisSQLSelectCommand.ExecuteReader();
                while (thisRecord.Read())
                {
                    if (thisRecord["TimeZone"] != DBNull.Value)
                    {
                        zoneName = Convert.ToString(thisRecord["TimeZone"]);
                    }
                }
                thisRecord.Close();
            }

            catch (Exception except)
            {
                RadMessageBox.Show("There's an error: no zone results", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                RadMessageBox.Show(except.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                errResult = true;
            }
            finally
            {
                thisConnection.Close();
            }
            this.Cursor = Cursors.Default;
            if (errResult) return "";
            return zoneName;
        }

        /// <summary>
        /// Returns "Dup" when a chart with the same name already exists. Otherwise it inserts one
        /// Natal chart and returns "OK". "Failed" is returned when the insert or closing the
        /// connection throws. An insert error is shown in a message and returns "Failed".
        /// </summary>
        private string insertImportedDateIntoDatabase(string chartName, DateTime chartdate, int timeHours, int timeMins, int timeSecs, string timeAmpm, string place, string country, int zoneHours, int zoneMins, string zoneName, string zonePlusMinus, string NS, int latDegrees, int latMinutes, string EW, int longdegrees, int longMinutes)
        {
            var rFound = false;
            var anErr = false;

            var thisConnection = new SQLiteConnection(astroGlobals.AcPersonalConnString);
            // The duplicate test is an exact match on ChartName. Because the Name column is
            // editable in the grid, a clash can be resolved by renaming the row before importing.
            var strSQL = @"select * from AstroChartsList where ChartName = @chartName";

            var ThisSQLSelectCommand = new SQLiteCommand(strSQL, thisConnection);
            ThisSQLSelectCommand.Parameters.AddWithValue("@chartName", chartName);
            thisConnection.Open();

            var thisRecord = ThisSQLSelectCommand.ExecuteReader();
            try
            {
                while (thisRecord.Read())
                {
                    rFound = true;
                }
                ThisSQLSelectCommand.Dispose();

            }
            catch (SQLiteException ex)
            {
                RadMessageBox.Show("There's an error: " + Environment.NewLine + ex, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

            }
            finally
            {
                thisConnection.Close();
            }
            // A duplicate returns before any insert is attempted, so the existing chart is left
            // unchanged.
            if (rFound)
            {
                RadMessageBox.Show("Chart Name: '" + chartName + "' already exists. Please use another name", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                return "Dup";

            }
            var thisCommand = new SQLiteCommand(strSQL, thisConnection);
            thisConnection.Open();
            try
            {
                // This command, created on the reopened connection, is the one that gets executed.
                thisCommand = thisConnection.CreateCommand();

                var chartNameParam = new SQLiteParameter();
                var typeOfChartParam = new SQLiteParameter();
                var chartDateParam = new SQLiteParameter();
                var timeHoursParam = new SQLiteParameter();
                var timeMinsParam = new SQLiteParameter();
                SQLiteParameter timeSecsParam = new SQLiteParameter();
                var timeAMPMParam = new SQLiteParameter();
                var placeParam = new SQLiteParameter();
                var locationParam = new SQLiteParameter();
                var zoneHoursParam = new SQLiteParameter();
                var zoneMinsParam = new SQLiteParameter();
                var zoneSecsParam = new SQLiteParameter();
                var longDegreesParam = new SQLiteParameter();
                var longMinutesParam = new SQLiteParameter();
                var longWesEastMParam = new SQLiteParameter();
                var latdDegreesParam = new SQLiteParameter();
                var latMinutesParam = new SQLiteParameter();
                var latNorthSoutheParam = new SQLiteParameter();
                var houseSystemParam = new SQLiteParameter();
                var coordSystemParam = new SQLiteParameter();
                var zodiacParam = new SQLiteParameter();
                var SourceRatingParam = new SQLiteParameter();
                var SourceDescParam = new SQLiteParameter();
                var CommentsParam = new SQLiteParameter();
                var AssociatedStockParam = new SQLiteParameter();
                var associatedCycleParam = new SQLiteParameter();
                var AssociatedPlanetParam = new SQLiteParameter();
                var ZonePlusMinusParam = new SQLiteParameter();
                var retainParam = new SQLiteParameter();
                var autoloadParam = new SQLiteParameter();
                var LMTParam = new SQLiteParameter();
                var ZoneNameParam = new SQLiteParameter();
                var ZoneAbbreviationParam = new SQLiteParameter();


                // The parameters are positional. The statement names 33 columns and has 33
                // placeholders, and they bind in the order of the Parameters.Add calls below.
                // Adding, removing or reordering a column means changing the Add list in exactly
                // the same position, for example LMT before retain.
                thisCommand.CommandText = @"INSERT INTO AstroChartsList " + "( ChartName , ChartType , Date, TimeHours,  TimeMinutes ,TimeSeconds, TimeAMPM ,Place , Location,  ZoneHours,  ZoneMinutes,ZoneSeconds, LongDegrees, LongMinutes,   LongWestEast, LatDegrees, LatMinutes , LatNorthSouth, HouseSystem,  CoordSystem ,Zodiac,   SourceRating , SourceDesc ,  Comments, AssociatedStock , AssociatedCycle,  AssociatedPlanet, TimeZonePlusMinus, LMT, retain, autoload,TimeZoneName , TimeZoneAbbreviation ) VALUES (?,?,?,?,?, ?, ?,?, ?, ?, ?, ?, ?, ?, ? ,? ,? ,? ,? , ? , ? ,? ,? ,? ,? ,? ,? ,? ,?,? ,? ,?,?)";

                thisCommand.Parameters.Add(chartNameParam);
                thisCommand.Parameters.Add(typeOfChartParam);
                thisCommand.Parameters.Add(chartDateParam);
                thisCommand.Parameters.Add(timeHoursParam);
                thisCommand.Parameters.Add(timeMinsParam);
                thisCommand.Parameters.Add(timeSecsParam);
                thisCommand.Parameters.Add(timeAMPMParam);
                thisCommand.Parameters.Add(placeParam);
                thisCommand.Parameters.Add(locationParam);
                thisCommand.Parameters.Add(zoneHoursParam);
                thisCommand.Parameters.Add(zoneMinsParam);
                thisCommand.Parameters.Add(zoneSecsParam);
                thisCommand.Parameters.Add(longDegreesParam);
                thisCommand.Parameters.Add(longMinutesParam);
                thisCommand.Parameters.Add(longWesEastMParam);
                thisCommand.Parameters.Add(latdDegreesParam);
                thisCommand.Parameters.Add(latMinutesParam);
                thisCommand.Parameters.Add(latNorthSoutheParam);
                thisCommand.Parameters.Add(houseSystemParam);
                thisCommand.Parameters.Add(coordSystemParam);
                thisCommand.Parameters.Add(zodiacParam);
                thisCommand.Parameters.Add(SourceRatingParam);
                thisCommand.Parameters.Add(SourceDescParam);
                thisCommand.Parameters.Add(CommentsParam);
                thisCommand.Parameters.Add(AssociatedStockParam);
                thisCommand.Parameters.Add(associatedCycleParam);
                thisCommand.Parameters.Add(AssociatedPlanetParam);
                thisCommand.Parameters.Add(ZonePlusMinusParam);
                thisCommand.Parameters.Add(LMTParam);
                thisCommand.Parameters.Add(retainParam);
                thisCommand.Parameters.Add(autoloadParam);
                thisCommand.Parameters.Add(ZoneNameParam);
                thisCommand.Parameters.Add(ZoneAbbreviationParam);

                chartNameParam.Value = chartName;
                // Every imported chart is stored as a Natal chart with fixed Placidus, Geocentric
                // and Tropical settings and empty descriptive fields.
                typeOfChartParam.Value = "Natal";
                chartDateParam.Value = chartdate;
                timeHoursParam.Value = timeHours;
                timeMinsParam.Value = timeMins;
                timeSecsParam.Value = timeSecs;
                timeAMPMParam.Value = timeAmpm;
                placeParam.Value = place;
                // The country text is stored in the Location column.
                locationParam.Value = country;
                zoneHoursParam.Value = zoneHours;
                zoneMinsParam.Value = zoneMins;
                zoneSecsParam.Value = 0;
                longDegreesParam.Value = longdegrees;
                longMinutesParam.Value = longMinutes;
                longWesEastMParam.Value = EW;
                latdDegreesParam.Value = latDegrees;
                latMinutesParam.Value = latMinutes;
                latNorthSoutheParam.Value = NS;

                houseSystemParam.Value = "Placidus";
                coordSystemParam.Value = "Geocentric";
                zodiacParam.Value = "Tropical";
                SourceRatingParam.Value = "";
                SourceDescParam.Value = "";
                CommentsParam.Value = "";
                AssociatedStockParam.Value = "";
                associatedCycleParam.Value = "";
                AssociatedPlanetParam.Value = "";
                // Only a literal "+" stores 1. A "-" or any other first character stores 0.
                if (zonePlusMinus == "+")
                {
                    ZonePlusMinusParam.Value = 1;
                }
                else
                {
                    ZonePlusMinusParam.Value = 0;
                }
                LMTParam.Value = 0;
                retainParam.Value = 0;
                autoloadParam.Value = 0;
                ZoneNameParam.Value = zoneName;
                // The abbreviation comes from shared global state rather than from a parameter of
                // this method.
                ZoneAbbreviationParam.Value = astroGlobals.TimeZoneAbbreviation;
                thisCommand.ExecuteNonQuery();
            }
            catch (SQLiteException ex)
            {
                RadMessageBox.Show("There's an error: \r\n" + ex, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                anErr = true;
            }
            finally
            {
                // A failure while closing the connection also marks the result as "Failed", even
                // when the insert itself succeeded.
                if (thisCommand != null) thisCommand.Dispose();
                if (thisConnection != null)
                {
                    try
                    {
                        thisConnection.Close();
                    }
                    catch (SQLiteException ex)
                    {
                        RadMessageBox.Show("Failed closing connection", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                        RadMessageBox.Show("Error: "+ex, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                        anErr = true;
                    }
                    finally
                    {
                        thisConnection.Close();
                        thisConnection.Dispose();
                    }
                }
            }
            if (!anErr)
                return "OK";
            else
                return "Failed";
        }

        /// <summary>
        /// Reads the chosen .txt file into the shared list. Choosing OK clears the list first, so a
        /// new file replaces any earlier rows even if reading it then fails.
        /// </summary>
        private void RadBrowseEditorAstroFiles_Click(object sender, EventArgs e)
        {
            
            if (this.RadBrowseEditorAstroFiles.DialogType == BrowseEditorDialogType.OpenFileDialog)
            {
                var dialog = (OpenFileDialog)this.RadBrowseEditorAstroFiles.Dialog;
                dialog.Filter = "(*.txt)|*.txt";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    astroFinance.InstanceOfImportCSVAstroFile.Clear();
                    var fileName = dialog.FileName;
                    var strBuff = "";
                    if (System.IO.File.Exists(fileName))
                    {

                        try
                        {
                            var fileReader = new System.IO.StreamReader(fileName);

                            // Double quotes are stripped before splitting on commas. A quoted
                            // field that contains a comma therefore produces more than 14 parts.
                            while ((fileReader.Peek() != -1)) 
                            {
                                strBuff = fileReader.ReadLine();
                                strBuff = strBuff.Replace("\"", "");
                                var values = strBuff.Split(',');
                                // Each line must split into exactly 14 fields. The first line that
                                // does not, including a blank line, stops the read with a message.
                                // Rows read before it stay in the list, but the grid is not
                                // rebound and the return skips enabling Finish.
                                if (values.Length == 14)
                                {
                                    // Test chart date 
                                    if (Information.IsDate(values[1]) == false)
                                    {
                                        // A line whose date does not parse is skipped with a
                                        // message, and the remaining lines are still read.
                                        RadMessageBox.Show("Cannot proceed with " + values[0] + " as Chart Date not valid: " + values[1], "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Info);
                                        continue;
                                    }

                                    // Field order is: name, date, time, time adjust, place,
                                    // country, then longitude degrees, minutes and seconds and
                                    // E/W, then latitude degrees, minutes and seconds and N/S. A
                                    // non-numeric coordinate field throws, which ends the read
                                    // through the catch below.
                                    var pditem = new importCSVAstroFile
                                    {
                                        ChartName = values[0],
                                        ChartDate = values[1],
                                        ChartTime = values[2],
                                        TimeAdjust = values[3],
                                        Place = values[4],
                                        Country = values[5],
                                        LongDegrees = Convert.ToInt32(values[6]),
                                        LongMinutes = Convert.ToInt32(values[7]),
                                        LongSeconds = Convert.ToInt32(values[8]),
                                        EastWest = values[9],
                                        LatDegrees = Convert.ToInt32(values[10]),
                                        LatMinutes = Convert.ToInt32(values[11]),
                                        LatSeconds = Convert.ToInt32(values[12]),
                                        NorthSouth = values[13]
                                    };
                                    astroFinance.InstanceOfImportCSVAstroFile.Add(pditem);

                                }
                                else
                                {
                                    RadMessageBox.Show("Incorrect length of text file - please see the Help", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    return;
                                }

                            }


                            RadLabelCount.Text = "No of Imported Astro Charts: " + Convert.ToString(astroFinance.InstanceOfImportCSVAstroFile.Count);

                            // The list is the same object on every load, so the source is reset
                            // first and then set again, forcing a fresh bind of the new contents.
                            RadGridViewImportAstroChart.DataSource = DBNull.Value;
                            RadGridViewImportAstroChart.DataSource = astroFinance.InstanceOfImportCSVAstroFile;


                            // FormatGrid looks up columns by the list item's property names, so it
                            // must run after the grid has been bound.
                            FormatGrid();


                        }

                        catch (Exception except)
                        {
                            RadMessageBox.Show("There's an error: Cannot use this file data!", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                            RadMessageBox.Show(except.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                        }
                    }
                    else
                    {
                        RadMessageBox.Show("No File choosen", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    }
                }
            }
            // This runs even when the dialog is cancelled. Rows from an earlier load therefore
            // re-enable Finish.
            if (astroFinance.InstanceOfImportCSVAstroFile.Any())
                RadWizard1.FinishButton.Enabled = true;
        }

        /// <summary>
        /// Columns are found by the importCSVAstroFile property names, and renaming a property
        /// makes its lookup here fail. ChartName, Place and Country are left editable while every
        /// other column is read-only. Finish reads from the same list the grid is bound to.
        /// </summary>
        private void FormatGrid()
        {
            var grid = RadGridViewImportAstroChart;

            grid.AllowColumnChooser = false;
            grid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            grid.AllowAddNewRow = false;
            grid.AllowDeleteRow = false;
            grid.AllowEditRow = true;
            grid.EnableSorting = true;
            grid.EnableAlternatingRowColor = true;
            grid.EnableGrouping = false;
            grid.AllowRowResize = true;
            grid.AutoSizeRows = true;

            grid.EnableFiltering = true;

            //Set Headertext names
            grid.MasterTemplate.Columns["ChartName"].HeaderText = @"Name";
            grid.MasterTemplate.Columns["ChartDate"].HeaderText = @"Date";
            grid.MasterTemplate.Columns["ChartTime"].HeaderText = @"Time";
            grid.MasterTemplate.Columns["TimeAdjust"].HeaderText = @"Time Adjust";
            grid.MasterTemplate.Columns["LongDegrees"].HeaderText = @"Long Dec";
            grid.MasterTemplate.Columns["LongMinutes"].HeaderText = @"Long Min";
            grid.MasterTemplate.Columns["LongSeconds"].HeaderText = @"Long Secs";
            grid.MasterTemplate.Columns["EastWest"].HeaderText = @"East/West";
            grid.MasterTemplate.Columns["LatDegrees"].HeaderText = @"Lat Dec";
            grid.MasterTemplate.Columns["LatMinutes"].HeaderText = @"Lat Min";
            grid.MasterTemplate.Columns["LatSeconds"].HeaderText = @"Lat Secs";
            grid.MasterTemplate.Columns["NorthSouth"].HeaderText = @"North/South";

            //Read only columns
            grid.Columns["ChartDate"].ReadOnly = true;
            grid.Columns["ChartTime"].ReadOnly = true;
            grid.Columns["TimeAdjust"].ReadOnly = true;
            grid.Columns["LongDegrees"].ReadOnly = true;
            grid.Columns["LongMinutes"].ReadOnly = true;
            grid.Columns["LongSeconds"].ReadOnly = true;
            grid.Columns["EastWest"].ReadOnly = true;
            grid.Columns["NorthSouth"].ReadOnly = true;
            grid.Columns["LatDegrees"].ReadOnly = true;
            grid.Columns["LatMinutes"].ReadOnly = true;
            grid.Columns["LatSeconds"].ReadOnly = true;


            // The label text was set by the browse handler just before this call.
            RadLabelCount.Visible = true;
            grid = null;




        }

        /// <summary>
        /// KeyPreview is set in the designer, so F1 reaches the form even while a child control has
        /// focus.
        /// </summary>
        private void frmWizardImportAstro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                _hForm.CreateControl();
                Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Import Solar Fire Charts.htm");
            }
        }

        /// <summary>
        /// Event handlers are attached and the screen size is read before InitializeComponent.
        /// Title bar scaling happens afterwards because it needs FormElement built by the designer
        /// code.
        /// </summary>
        public frmWizardImportAstro()
            : base()
        {
            KeyDown += frmWizardImportAstro_KeyDown;
            FormClosing += frmWizardImportAstro_FormClosing;
            Load += frmWizardImportAstro_Load;
            _hForm = new Form();
            _titleFont = new Font("Verdana", 10F, FontStyle.Regular);
            _intX = Screen.PrimaryScreen.Bounds.Width;
            _intY = Screen.PrimaryScreen.Bounds.Height;

             //This call is required by the designer.
           InitializeComponent();

            // Applies only when the primary screen is at least 1920 by 1080 and the shared DPI
            // flag is set. For example, 2560 by 1440 with the flag on enlarges the title bar
            // buttons 1.6 times, sets the icon to 18 by 18 and uses the Verdana title font.
            if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor) {
                this.FormElement.TitleBar.IconPrimitive.ImageScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
                this.FormElement.TitleBar.IconPrimitive.ScaleSize = new System.Drawing.Size(18, 18);
                this.FormElement.TitleBar.CloseButton.ScaleTransform = new System.Drawing.SizeF(1.6F, 1.6F);
                this.FormElement.TitleBar.MinimizeButton.ScaleTransform = new System.Drawing.SizeF(1.6F, 1.6F);
                this.FormElement.TitleBar.MaximizeButton.ScaleTransform = new System.Drawing.SizeF(1.6F, 1.6F);
                this.FormElement.TitleBar.Font = _titleFont;
            }}


        /// <summary>
        /// Wired in the Designer's property setter. This item and the Solar Fire export item open
        /// the same help topic.
        /// </summary>
        private void RadMenuItemImportIntoAC_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Import Solar Fire Charts.htm");
        }

        private void RadMenuItemExportFromSolarFire_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\Import Solar Fire Charts.htm");
        }

        /// <summary>
        /// Opens the time zone topic, which relates to the zone lookups that Finish depends on.
        /// </summary>
        private void RadMenuItemTimeZones_Click(object sender, EventArgs e)
        {
            _hForm.CreateControl();
            Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\TimeZone.htm");
        }
    }
}
