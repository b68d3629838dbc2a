/*
 * Runs the solar return location dialog. The user fills in place, country, time zone and
 * latitude/longitude by hand, through the lat/long lookup dialog, or by ticking the checkbox,
 * which loads the chart's saved row from the SRRelocation table. OK validates the fields and
 * copies them into the SR values on astroGlobals. Save does the same, then replaces the chart's
 * SRRelocation row and closes. Validation also needs astroGlobals.TimeZoneName, which this file
 * assigns only when it loads a saved row.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using GARRITIX.PelveVio.CalcSelectedAspects;
using GARRITIX.PelveVio.TimeZone;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using RadListDataItem = Telerik.WinControls.UI.RadListDataItem;

namespace GARRITIX.PelveVio
{
	 public partial class frmSrLocation
	{
		private void frmNewSolarReturnLocation_Load(object sender, EventArgs e)
		{
			astroGlobals.SRTimeZoneAbbreviation = string.Empty;
			HelpProvider.HelpNamespace = Application.StartupPath + @"\Help\PelveVio Help.chm";
			// Unchecking never loads data, because the toggle handler reads the table only when
			// the box becomes checked.
			RadCheckBoxPreviousSRLocationDataLoaded.IsChecked = false;
		}

		/// <summary>
		/// Fills the controls from every SRRelocation row whose FKAstroList matches the loaded
		/// chart. Null columns leave the current control value as it is, and with several rows the
		/// last one read wins. The time zone name and abbreviation go into globals rather than
		/// controls, so CheckFields can pass afterwards.
		/// </summary>
		private void GetSrRelocationData()
		{
			var con = new SQLiteConnection(astroGlobals.AcPersonalConnString);
			const string sqL = "select * from SRRelocation where [FKAstroList] = @FKAstroList";
			var myCommand = new SQLiteCommand(sqL, con);
			myCommand.Parameters.AddWithValue("@FKAstroList", astroGlobals.RecordIdOfLoadedAstroChart);
			con.Open();
			try{ 
			SQLiteDataReader myReader = myCommand.ExecuteReader();
			if (myReader.HasRows)
			{
				while (myReader.Read())
				{
					if ((myReader["Place"] != DBNull.Value))
						TextBoxPlace.Text = Conversions.ToString(myReader["Place"]);
					if ((myReader["Location"] != DBNull.Value))
						TextBoxCountry.Text = Conversions.ToString(myReader["Location"]);
					if ((myReader["ZoneHours"] != DBNull.Value))
						RadSpinEditorTimeZoneHours.Value = new decimal(Conversions.ToInteger(myReader["ZoneHours"]));
					if ((myReader["ZoneMinutes"] != DBNull.Value))
						RadSpinEditorTimeZoneMinutes.Value = new decimal(Conversions.ToInteger(myReader["ZoneMinutes"]));
					if ((myReader["LongWestEast"] != DBNull.Value))
						ComboBoxLongWE.Text = Conversions.ToString(myReader["LongWestEast"]);
					if ((myReader["LongDegrees"] != DBNull.Value))
						NumericUpDownLongitudeDegrees.Value = new decimal(Conversions.ToInteger(myReader["LongDegrees"]));
					if ((myReader["LongMinutes"] != DBNull.Value))
						NumericUpDownLongitudeMinutes.Value = new decimal(Conversions.ToInteger(myReader["LongMinutes"]));
					if ((myReader["LatNorthSouth"] != DBNull.Value))
						ComboBoxLatNorthSouth.Text = Conversions.ToString(myReader["LatNorthSouth"]);
					if ((myReader["LatDegrees"] != DBNull.Value))
						NumericUpDownLatitudeDegrees.Value = new decimal(Conversions.ToInteger(myReader["LatDegrees"]));
					if ((myReader["LatMinutes"] != DBNull.Value))
						NumericUpDownLatitudeMinutes.Value = new decimal(Conversions.ToInteger(myReader["LatMinutes"]));
					// The column holds the 1/0 that InsertSrData writes, so 1 selects the plus
					// radio button.
					if ((myReader["TimeZonePlusMinus"] != DBNull.Value))
						RadRadioButtonTimeZonePlus.IsChecked = Conversions.ToBoolean(myReader["TimeZonePlusMinus"]);
					if ((myReader["TimeZoneName"] != DBNull.Value))
						astroGlobals.TimeZoneName = Conversions.ToString(myReader["TimeZoneName"]);
					if ((myReader["TimeZoneAbbreviation"] != DBNull.Value))
						astroGlobals.TimeZoneAbbreviation = Conversions.ToString(myReader["TimeZoneAbbreviation"]);
					// Runs for each row. The box is normally already checked because this method
					// runs from its toggle handler.
					RadCheckBoxPreviousSRLocationDataLoaded.IsChecked = true;
				}
			}
			else
			{
				// With no saved row the box is cleared, so the toggle handler fires again but
				// loads nothing.
				RadMessageBox.Show("No Saved SR Relocation data!", astroGlobals.AcPersonal, MessageBoxButtons.OK,
					RadMessageIcon.Exclamation);
				RadCheckBoxPreviousSRLocationDataLoaded.IsChecked = false;
			}
			myReader.Close();
			}
			finally
			{

			    con.Close();
			}
		}

		/// <summary>
		/// Opens the lat/long dialog modally, or closes it and reopens it if it is already open.
		/// Afterwards the dialog's results are read back from astroGlobals.
		/// </summary>
		private void RadButtonLookupLatLong_Click(object sender, EventArgs e)
		{
			if (astroFinance.IsFormOpenG("frmLatLong"))
			{
				My.MyProject.Forms.frmLatLong.Close();
				My.MyProject.Forms.frmLatLong.ShowDialog();
				My.MyProject.Forms.frmLatLong.Dispose();
			}
			else
			{
				My.MyProject.Forms.frmLatLong.ShowDialog();
				My.MyProject.Forms.frmLatLong.Dispose();
			}

			// A latitude of exactly 0 skips the whole transfer, including longitude, time zone and
			// place.
			if (astroGlobals.LatDegreeDBl != 0)
			{
				if (astroGlobals.LatDegreeDBl< 0)
					ComboBoxLatNorthSouth.SelectedValue = "South";
				else
					ComboBoxLatNorthSouth.SelectedValue = "North";
				// The sign has already picked North/South, so the stored value is made positive
				// and rounded to 4 places. For example, -33.8688 becomes 33.8688, Fix gives 33
				// degrees, and GetMinutes supplies the minutes from the same value.
				astroGlobals.LatDegreeDBl = Math.Round(Math.Abs(astroGlobals.LatDegreeDBl), 4);
				NumericUpDownLatitudeDegrees.Value = Convert.ToDecimal(Conversion.Fix(astroGlobals.LatDegreeDBl));
				NumericUpDownLatitudeMinutes.Value = Conversions.ToDecimal(calcSelectedAspects
					.GetMinutes(astroGlobals.LatDegreeDBl));
				// A negative longitude means West and zero or positive means East. The value is
				// then split into degrees and minutes as the latitude was.
				if (astroGlobals.LongDegreeDBl < 0)
					ComboBoxLongWE.SelectedValue = "West";
				else
					ComboBoxLongWE.SelectedValue = "East";
				astroGlobals.LongDegreeDBl = Math.Round(Math.Abs(astroGlobals.LongDegreeDBl), 4);
				NumericUpDownLongitudeDegrees.Value = Convert.ToDecimal(Conversion.Fix(astroGlobals.LongDegreeDBl));
				NumericUpDownLongitudeMinutes.Value = Conversions.ToDecimal(calcSelectedAspects
					.GetMinutes(astroGlobals.LongDegreeDBl));


				var tz = new timeZone();

				// The zone offset is looked up for the chart date shown on the main chart form. On
				// success only the magnitudes fill the hour and minute spinners, and the
				// plus/minus radio buttons stay as they were.
				if (tz.GetZoneHrsMins(astroGlobals.TimeZoneName, My.MyProject.Forms.frmAstroChart.RadDateTimePickerChartDate.Value))
				{
					RadSpinEditorTimeZoneHours.Value = new decimal(Math.Abs(astroGlobals.ZoneHour));
					RadSpinEditorTimeZoneMinutes.Value = new decimal(Math.Abs(astroGlobals.ZoneMinute));
				}
				
				TextBoxPlace.Text = astroGlobals.StrNameLonglat;
				// CompareString treats null as empty. An empty or missing county/state therefore
				// falls back to the country name found from the country code.
				if (Operators.CompareString(astroGlobals.CountyState, "", false) == 0)
					TextBoxCountry.Text = astroGlobals.CountryFromCountryCode;
				else
					TextBoxCountry.Text = astroGlobals.CountyState;
			}
		}

		/// <summary>
		/// Save validates, copies the fields into the SR globals, replaces the stored row, then
		/// closes. The form closes even when the database step reports an error, because
		/// InsertSrData returns nothing.
		/// </summary>
		private void RadButtonSave_Click(object sender, EventArgs e)
		{
			if (CheckFields())
			{
				GetFieldsIntoGlobalSrData();
				InsertSrData(TextBoxPlace.Text, TextBoxCountry.Text);
				Close();
			}
		}

		/// <summary>
		/// Returns false after showing one message for the first failing rule. The rules are a time
		/// zone name, then North/South, then East/West. The direction checks compare the displayed
		/// text, so the placeholder text "North/South" or "West/East" fails.
		/// </summary>
		private bool CheckFields()
		{
			if (Operators.CompareString(astroGlobals.TimeZoneName, string.Empty, false) == 0)
			{
				RadMessageBox.Show("Must have a time Zone!", astroGlobals.AcPersonal, MessageBoxButtons.OK,
					RadMessageIcon.Exclamation);
				return false;
			}

			if (astroGlobals.TimeZoneName == null)
			{
				RadMessageBox.Show("Must have a time Zone!", astroGlobals.AcPersonal, MessageBoxButtons.OK,
					RadMessageIcon.Exclamation);
				return false;
			}
			string strLatNorthSouth = ComboBoxLatNorthSouth.Text;
			if (!(Operators.CompareString(strLatNorthSouth, "North", false) == 0
				| Operators.CompareString(strLatNorthSouth, "South", false) == 0))
			{
				RadMessageBox.Show("Please select North or South for Latitude. " +
				                   "The chart canot be saved without one selected.", astroGlobals.AcPersonal,
					MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return false;
			}
			string strLongWestEast = ComboBoxLongWE.Text;
			if (!(Operators.CompareString(strLongWestEast, "East", false) == 0
				| Operators.CompareString(strLongWestEast, "West", false) == 0))
			{
				RadMessageBox.Show("Please select East or West for longitude. " +
				                   "The chart canot be saved without one selected.",
					astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the main chart form's menu item for the new SR location, then copies every control
		/// value into the SR globals.
		/// </summary>
		private void GetFieldsIntoGlobalSrData()
		{
			My.MyProject.Forms.frmAstroChart.RadMenuItemUseNewSRLocation.IsChecked = true;
			if (RadRadioButtonTimeZonePlus.IsChecked)
				astroGlobals.SRZonePlusMinus = "+";
			else
				astroGlobals.SRZonePlusMinus = "-";
			// Place and country are joined with a comma, for example "Paris" and "France" give
			// "Paris, France".
			astroGlobals.SRTextPlace = TextBoxPlace.Text + ", " + TextBoxCountry.Text;
			astroGlobals.SRZoneHours = Convert.ToInt32(RadSpinEditorTimeZoneHours.Value);
			astroGlobals.SRZoneMins = Convert.ToInt32(RadSpinEditorTimeZoneMinutes.Value);
			astroGlobals.SRLongWestEast = ComboBoxLongWE.Text;
			astroGlobals.SRLatNorthSouth = ComboBoxLatNorthSouth.Text;
			astroGlobals.SRLongDeg = Convert.ToInt32(NumericUpDownLongitudeDegrees.Value);
			astroGlobals.SRLongMins = Convert.ToInt32(NumericUpDownLongitudeMinutes.Value);
			astroGlobals.SRLatDegs = Convert.ToInt32(NumericUpDownLatitudeDegrees.Value);
			astroGlobals.SRLatMins = Convert.ToInt32(NumericUpDownLatitudeMinutes.Value);
			// The SR time zone fields are copied from the general time zone globals, not from any
			// control on this form.
			astroGlobals.SRTimeZoneAbbreviation = astroGlobals.TimeZoneAbbreviation;
			astroGlobals.SRTimeZoneName = astroGlobals.TimeZoneName;
		}

		 

		/// <summary>
		/// Replaces the loaded chart's SRRelocation row in two steps, each on its own open and
		/// close of the same connection. First it deletes the chart's rows, then it inserts one new
		/// row.
		/// </summary>
		private void InsertSrData(string place, string country)
		{
			bool blnErrorsNow = false;

			var cConn1 = new SQLiteConnection(astroGlobals.AcPersonalConnString);

			SQLiteCommand cmd = cConn1.CreateCommand();
			cConn1.Open();
			try
			{
				cmd = cConn1.CreateCommand();
				cmd.CommandText = "DELETE FROM SRRelocation where FkAstroList = @FkAstroList";
				cmd.Parameters.AddWithValue("@FkAstroList", astroGlobals.RecordIdOfLoadedAstroChart);
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				blnErrorsNow = true;
				RadMessageBox.Show("There's an error - Delete from SRRelocations Table prior to insert failed",
					astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				ProjectData.ClearProjectError();
			}
			finally
			{
				cConn1.Close();
			}

			// If the delete failed, no insert is attempted, so no second row is added beside one
			// that could not be removed.
			if (blnErrorsNow)
				return;
			var cmd1 = new SQLiteCommand();
			cConn1.Open();

			try
			{
				cmd1 = cConn1.CreateCommand();

				var pAstroChartid = new SQLiteParameter();
				var pPlace = new SQLiteParameter();
				var pCountry = new SQLiteParameter();

				var pRTZoneHours = new SQLiteParameter();
				var pRtZoneMinutes = new SQLiteParameter();
				var pRtZoneSeconds = new SQLiteParameter();
				var pRtLongDegrees = new SQLiteParameter();
				var pRtLongMinutes = new SQLiteParameter();
				var pRtWestEast = new SQLiteParameter();
				var pRtLatDegrees = new SQLiteParameter();
				var pRtLatMinutes = new SQLiteParameter();
				var pRtNorthSouth = new SQLiteParameter();
				var pRtHouseSystem = new SQLiteParameter();
				var pRtCoordSystem = new SQLiteParameter();
				var pRtZonePlusMinus = new SQLiteParameter();
				var pTimeZoneName = new SQLiteParameter();
				var pRtComments = new SQLiteParameter();
				var pRtTimeZoneAbbreviation = new SQLiteParameter();

				// The placeholders are positional. The 18 columns match the 18 parameters by the
				// order of the Parameters.Add calls below, not by name, so a new column needs both
				// lists changed in step.
				cmd1.CommandText =
					"INSERT INTO SRRelocation ( [FKAstroList] , Place , Location,  ZoneHours,  ZoneMinutes,ZoneSeconds, LongDegrees, LongMinutes,   LongWestEast, LatDegrees, LatMinutes , LatNorthSouth, HouseSystem,  CoordSystem,    TimeZonePlusMinus, [TimeZoneName] ,[Comments], TimeZoneAbbreviation   ) VALUES (?,?,?, ?, ?,?, ?, ?, ?, ?, ?, ?, ? ,? ,? ,? ,? , ? )";


				cmd1.Parameters.Add(pAstroChartid);
				cmd1.Parameters.Add(pPlace);
				cmd1.Parameters.Add(pCountry);

				cmd1.Parameters.Add(pRTZoneHours);
				cmd1.Parameters.Add(pRtZoneMinutes);
				cmd1.Parameters.Add(pRtZoneSeconds);
				cmd1.Parameters.Add(pRtLongDegrees);
				cmd1.Parameters.Add(pRtLongMinutes);
				cmd1.Parameters.Add(pRtWestEast);
				cmd1.Parameters.Add(pRtLatDegrees);
				cmd1.Parameters.Add(pRtLatMinutes);
				cmd1.Parameters.Add(pRtNorthSouth);
				cmd1.Parameters.Add(pRtHouseSystem);
				cmd1.Parameters.Add(pRtCoordSystem);
				cmd1.Parameters.Add(pRtZonePlusMinus);
				cmd1.Parameters.Add(pTimeZoneName);
				cmd1.Parameters.Add(pRtComments);
				cmd1.Parameters.Add(pRtTimeZoneAbbreviation);


				pAstroChartid.Value = astroGlobals.RecordIdOfLoadedAstroChart;
				pPlace.Value = place;
				pCountry.Value = country;

				pRTZoneHours.Value = astroGlobals.SRZoneHours;
				pRtZoneMinutes.Value = astroGlobals.SRZoneMins;
				// The seconds spinner is not saved. ZoneSeconds is always 0, and the house system,
				// coordinate system and comments are stored empty.
				pRtZoneSeconds.Value = 0;
				pRtLongDegrees.Value = astroGlobals.SRLongDeg;
				pRtLongMinutes.Value = astroGlobals.SRLongMins;
				pRtWestEast.Value = astroGlobals.SRLongWestEast;
				pRtLatDegrees.Value = astroGlobals.SRLatDegs;
				pRtLatMinutes.Value = astroGlobals.SRLatMins;
				pRtNorthSouth.Value = astroGlobals.SRLatNorthSouth;
				pRtHouseSystem.Value = "";
				pRtCoordSystem.Value = "";
				// Stored as 1/0, which GetSrRelocationData reads back with ToBoolean into the plus
				// radio button.
				pRtZonePlusMinus.Value = RadRadioButtonTimeZonePlus.IsChecked ? 1 : 0;
				// The name and abbreviation come from the general time zone globals, the same
				// values GetFieldsIntoGlobalSrData has just copied into the SR globals.
				pTimeZoneName.Value = astroGlobals.TimeZoneName;
				pRtComments.Value = "";
				pRtTimeZoneAbbreviation.Value = astroGlobals.TimeZoneAbbreviation;


				cmd1.ExecuteNonQuery();
			}

			catch (SQLiteException ep)
			{
				ProjectData.SetProjectError(ep);
				SQLiteException ex = ep;
				RadMessageBox.Show("There's an error: \r\n" + ex.ToString(), astroGlobals.AcPersonal, MessageBoxButtons.OK,
					RadMessageIcon.Exclamation);
				blnErrorsNow = true;
				ProjectData.ClearProjectError();
			}

			finally
			{
				if ((cmd1 != null))
					cmd1.Dispose();

				// Closing is wrapped in its own handler so a failure is reported. The connection
				// is then disposed in every case.
				if ((cConn1 != null))
				{
					try
					{
						cConn1.Close();
					}
					catch (SQLiteException e)
					{
						ProjectData.SetProjectError(e);
						SQLiteException ex = e;
						RadMessageBox.Show("Failed closing connection", astroGlobals.AcPersonal,
							MessageBoxButtons.OK, RadMessageIcon.Exclamation);
						RadMessageBox.Show("Error: " + ex.ToString(), astroGlobals.AcPersonal,
							MessageBoxButtons.OK, RadMessageIcon.Exclamation);
						blnErrorsNow = true;
						ProjectData.ClearProjectError();
					}
					finally
					{
						cConn1.Close();
						cConn1.Dispose();
					}
				}
			}
		}

		private void RadButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// OK applies the validated fields to the SR globals for the session without touching the
		/// database.
		/// </summary>
		private void RadButtonOK_Click(object sender, EventArgs e)
		{
			if (CheckFields())
			{
				GetFieldsIntoGlobalSrData();
				Close();
			}
		}

		private void RadMenuItemSRReLocation_Click(object sender, EventArgs e)
		{
			_hForm.CreateControl();
			Help.ShowHelp(_hForm, HelpProvider.HelpNamespace, @"topics\SR Relocation.htm");
		}

		private void RadCheckBoxPreviousSRLocationDataLoaded_ToggleStateChanged(object sender,
			Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			// Loading happens only on the change to checked. Unchecking leaves the loaded values
			// in the controls.
			if (RadCheckBoxPreviousSRLocationDataLoaded.IsChecked)
				GetSrRelocationData();
		}
	}
}
