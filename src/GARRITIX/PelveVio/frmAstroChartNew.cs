/*
 * Enters a new chart or edits a stored one in AstroChartsList and hands the result to the main
 * window. Load sets today at 12 PM and, when the main window is in edit mode with a current row,
 * copies that row's Record_ID into _recordId and fills the controls from the database. The place
 * lookup fills coordinates and time zone from values frmLatLong leaves in astroGlobals. Save reads
 * the controls into an astroChartLoad, inserts or updates it, then puts it in
 * astroFinance.InstanceOfAstroMain and selects it in the main list. _recordId decides between
 * insert and update, and it is also how the saved chart's row is found again.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using GARRITIX.PelveVio.CalcSelectedAspects;
using GARRITIX.PelveVio.TimeZone;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
	/// <summary>
	/// Enters a chart by hand (New → Astro, the chart window's New chart) or edits the chart of
	/// the main list's current row (Edit..., opened while frmAstroMain.BoolEditAstroChart is
	/// set). Save writes the chart to AstroChartsList and shows it in the main list.
	/// </summary>
	public partial class frmAstroChartNew
	{
		public frmAstroChartNew()
		{
			// The Load handler is attached before the designer code runs, and the lists are filled
			// after it, so every dropdown already holds its items and default when Load runs.
			Load += frmAstroChartNew_Load;
			InitializeComponent();
			FillList(ComboBoxChartType, "Natal", "Solar Return", "Event", "Horary");
			FillList(ComboBoxLatNorthSouth, "North", "South");
			FillList(ComboBoxLongWE, "West", "East");
			FillList(ComboBoxHouseSystem, "Placidus", "Koch", "Regiomontanus", "Campanus", "Equal", "Morinus", "Alcabitus", "Porphyry", "Topocentric", "Whole Sign");
			FillList(ComboBoxCoordSystem, "Geocentric", "Heliocentric");
			// Tropical is the only zodiac offered, so a stored zodiac other than Tropical can
			// still be shown as text but not picked from the list.
			FillList(ComboBoxZodiac, "Tropical");
		}

		/// <summary>
		/// The chart being edited; 0 for a new chart.
		/// </summary>
		private int _recordId;
		/// <summary>
		/// The zone name and abbreviation have no editable control of their own. They come from the
		/// database or the lookup, are shown together in RadLabelTimeZoneName and are saved with
		/// the chart.
		/// </summary>
		private string _timeZoneName = string.Empty;
		private string _timeZoneAbbreviation = string.Empty;

		/// <summary>
		/// Adds one item per text and shows the first as the default, so at least one text is
		/// required. With none, texts[0] throws.
		/// </summary>
		private static void FillList(RadDropDownList list, params string[] texts)
		{
			foreach (string text in texts)
			{
				var item = new RadListDataItem();
				item.Text = text;
				list.Items.Add(item);
			}
			list.Text = texts[0];
		}

		private void frmAstroChartNew_Load(object sender, EventArgs e)
		{
			RadDateTimePickerChartDate.Value = DateTime.Today;
			RadSpinEditorHours.Value = 12m;
			RadRadioButtonPM.IsChecked = true;
			RadRadioButtonAM.IsChecked = false;
			var main = My.MyProject.Forms.frmAstroMain;
			// Outside edit mode, or with no current row, _recordId stays 0 and Save inserts a new
			// chart.
			if (main.BoolEditAstroChart && main.RadListViewAstroCharts.CurrentRow != null)
			{
				_recordId = Conversions.ToInteger(main.RadListViewAstroCharts.CurrentRow.Cells["Record_ID"].Value);
				GetChartFromDatabase();
			}
		}

		/// <summary>
		/// Overwrites the defaults set in Load with the stored chart. If no row matches _recordId,
		/// the defaults stay. NULL columns are read through DbText and DbNumber.
		/// </summary>
		private void GetChartFromDatabase()
		{
			var con = new SQLiteConnection(astroGlobals.AcPersonalConnString);
			var myCommand = new SQLiteCommand("select * from AstroChartsList where Record_ID = @recordId", con);
			myCommand.Parameters.AddWithValue("@recordId", _recordId);
			con.Open();
			try
			{
				SQLiteDataReader r = myCommand.ExecuteReader();
				// Record_ID selects at most one row in practice. With more than one row, the last
				// one read wins.
				while (r.Read())
				{
					TextBoxChartName.Text = DbText(r["ChartName"]);
					ComboBoxChartType.Text = DbText(r["ChartType"]);
					RadDateTimePickerChartDate.Value = Conversions.ToDate(r["Date"]);
					// Stored 12 AM is noon and 0 AM midnight (see GetChartFromFields).
					int hours = Convert.ToInt32(DbNumber(r["TimeHours"]));
					// A stored 0 (midnight) is shown as 12 with AM, and a stored 12 (noon, kept as
					// 12 AM) is shown as 12 with PM by the next line. This undoes the conversion
					// in GetChartFromFields, so the chart survives a load and save unchanged.
					RadSpinEditorHours.Value = hours == 0 ? 12 : hours;
					RadSpinEditorMinutes.Value = DbNumber(r["TimeMinutes"]);
					RadRadioButtonPM.IsChecked = DbText(r["TimeAMPM"]) == "PM" || hours == 12;
					RadRadioButtonAM.IsChecked = !RadRadioButtonPM.IsChecked;
					TextBoxPlace.Text = DbText(r["Place"]);
					TextBoxCountry.Text = DbText(r["Location"]);
					NumericUpDownLatitudeDegrees.Value = DbNumber(r["LatDegrees"]);
					NumericUpDownLatitudeMinutes.Value = DbNumber(r["LatMinutes"]);
					ComboBoxLatNorthSouth.Text = DbText(r["LatNorthSouth"]);
					NumericUpDownLongitudeDegrees.Value = DbNumber(r["LongDegrees"]);
					NumericUpDownLongitudeMinutes.Value = DbNumber(r["LongMinutes"]);
					ComboBoxLongWE.Text = DbText(r["LongWestEast"]);
					// A NULL sign counts as false, so the Minus button is checked.
					RadRadioButtonTimeZonePlus.IsChecked = r["TimeZonePlusMinus"] != DBNull.Value && Conversions.ToBoolean(r["TimeZonePlusMinus"]);
					RadRadioButtonTimeZoneMinus.IsChecked = !RadRadioButtonTimeZonePlus.IsChecked;
					RadSpinEditorTimeZoneHours.Value = DbNumber(r["ZoneHours"]);
					RadSpinEditorTimeZoneMinutes.Value = DbNumber(r["ZoneMinutes"]);
					_timeZoneName = DbText(r["TimeZoneName"]);
					_timeZoneAbbreviation = DbText(r["TimeZoneAbbreviation"]);
					RadLabelTimeZoneName.Text = _timeZoneName + " " + _timeZoneAbbreviation;
					// An empty house system, coordinate system or zodiac leaves the first list
					// item chosen in the constructor in place, for example Placidus.
					if (DbText(r["HouseSystem"]) != "")
						ComboBoxHouseSystem.Text = DbText(r["HouseSystem"]);
					if (DbText(r["CoordSystem"]) != "")
						ComboBoxCoordSystem.Text = DbText(r["CoordSystem"]);
					if (DbText(r["Zodiac"]) != "")
						ComboBoxZodiac.Text = DbText(r["Zodiac"]);
					TextBoxComments.Text = DbText(r["Comments"]);
					RadCheckBoxRetain.IsChecked = r["Retain"] != DBNull.Value && Conversions.ToBoolean(r["Retain"]);
					RadCheckBoxAutoLoad.IsChecked = r["AutoLoad"] != DBNull.Value && Conversions.ToBoolean(r["AutoLoad"]);
				}
				r.Close();
			}
			finally
			{
				con.Close();
			}
		}

		/// <summary>
		/// Maps a database NULL to an empty string, so the text boxes and comparisons below never
		/// see DBNull.
		/// </summary>
		private static string DbText(object value)
		{
			return value == DBNull.Value ? "" : Conversions.ToString(value);
		}

		/// <summary>
		/// Maps a database NULL to 0 for the numeric editors.
		/// </summary>
		private static decimal DbNumber(object value)
		{
			return value == DBNull.Value ? 0m : Conversions.ToDecimal(value);
		}

		/// <summary>
		/// The place is looked up in frmLatLong, as for the SR relocation. Its time zone gives the
		/// zone hours and minutes on the chart's date; the sign is "+" for zones behind Greenwich,
		/// whose local time is added to, as the chart calculations read TimeZonePlusMinus.
		/// </summary>
		private void RadButtonLookupLatLong_Click(object sender, EventArgs e)
		{
			// An already open frmLatLong is closed so it can be shown as a modal dialog. Disposing
			// it afterwards makes the next access through My.MyProject.Forms create a fresh
			// instance.
			if (astroFinance.IsFormOpenG("frmLatLong"))
				My.MyProject.Forms.frmLatLong.Close();
			My.MyProject.Forms.frmLatLong.ShowDialog();
			My.MyProject.Forms.frmLatLong.Dispose();

			// A latitude of exactly 0 means the lookup returned nothing.
			if (astroGlobals.LatDegreeDBl == 0)
				return;
			// The sign of the lookup's decimal degrees becomes the hemisphere, and the absolute
			// value is split into degrees and minutes. For example, -33.8688 gives South, and
			// Conversion.Fix truncates 33.8688 to 33 degrees. Rounding to 4 places first keeps the
			// split from acting on floating-point noise.
			ComboBoxLatNorthSouth.Text = astroGlobals.LatDegreeDBl < 0 ? "South" : "North";
			double latitude = Math.Round(Math.Abs(astroGlobals.LatDegreeDBl), 4);
			NumericUpDownLatitudeDegrees.Value = Convert.ToDecimal(Conversion.Fix(latitude));
			NumericUpDownLatitudeMinutes.Value = Conversions.ToDecimal(calcSelectedAspects.GetMinutes(latitude));
			ComboBoxLongWE.Text = astroGlobals.LongDegreeDBl < 0 ? "West" : "East";
			double longitude = Math.Round(Math.Abs(astroGlobals.LongDegreeDBl), 4);
			NumericUpDownLongitudeDegrees.Value = Convert.ToDecimal(Conversion.Fix(longitude));
			NumericUpDownLongitudeMinutes.Value = Conversions.ToDecimal(calcSelectedAspects.GetMinutes(longitude));
			TextBoxPlace.Text = astroGlobals.StrNameLonglat;

			_timeZoneName = astroGlobals.TimeZoneName;
			// The old abbreviation is cleared first, so a failed zone lookup leaves only the zone
			// name on the label and in the saved chart.
			_timeZoneAbbreviation = string.Empty;
			var tz = new timeZone();
			// The offset is taken for the chart's date, so a zone with daylight saving can give
			// different hours for different dates. If the lookup fails, the zone spinners and sign
			// buttons keep their previous values.
			if (tz.GetZoneHrsMins(_timeZoneName, RadDateTimePickerChartDate.Value))
			{
				// The spinners take absolute values because the sign is held by the Plus/Minus
				// buttons. Those buttons are set to the opposite of astroGlobals.ZonePlus.
				RadSpinEditorTimeZoneHours.Value = new decimal(Math.Abs(astroGlobals.ZoneHour));
				RadSpinEditorTimeZoneMinutes.Value = new decimal(Math.Abs(astroGlobals.ZoneMinute));
				RadRadioButtonTimeZonePlus.IsChecked = !astroGlobals.ZonePlus;
				RadRadioButtonTimeZoneMinus.IsChecked = astroGlobals.ZonePlus;
				_timeZoneAbbreviation = astroGlobals.TimeZoneAbbreviation;
			}
			// The country name comes from the zone's country code, read by GetZoneHrsMins.
			if (Operators.CompareString(astroGlobals.CountyState, "", false) == 0)
				TextBoxCountry.Text = astroGlobals.CountryFromCountryCode;
			else
				TextBoxCountry.Text = astroGlobals.CountyState;
			RadLabelTimeZoneName.Text = _timeZoneName + " " + _timeZoneAbbreviation;
		}

		private void RadButtonSave_Click(object sender, EventArgs e)
		{
			// A name of only spaces is rejected. The trimmed name is also what gets stored.
			if (Operators.CompareString(TextBoxChartName.Text.Trim(), "", false) == 0)
			{
				RadMessageBox.Show("Please enter a chart name.", astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}
			var chart = GetChartFromFields();
			// If saving fails, the form stays open with its fields intact, so the user can retry.
			// On success, ShowInMainList relies on _recordId having been set by SaveChart.
			if (SaveChart(chart))
			{
				ShowInMainList(chart);
				Close();
			}
		}

		/// <summary>
		/// The chart as entered. A 12 o'clock time is kept as the imported charts keep it, noon as
		/// 12 AM and midnight as 0 AM, since the calculations add 12 hours to every PM hour.
		/// </summary>
		private astroMain.astroChartLoad GetChartFromFields()
		{
			var chart = new astroMain.astroChartLoad();
			chart.Record_ID = _recordId;
			chart.ChartName = TextBoxChartName.Text.Trim();
			chart.Type = ComboBoxChartType.Text;
			// Only the date part is stored; the time travels in the hour, minute and AM/PM fields.
			chart.ChartDate = RadDateTimePickerChartDate.Value.Date;
			chart.TimeHours = Convert.ToInt32(RadSpinEditorHours.Value);
			chart.Timeminutes = Convert.ToInt32(RadSpinEditorMinutes.Value);
			chart.TimeAMPM = RadRadioButtonPM.IsChecked ? "PM" : "AM";
			// Example: 12 PM (noon) is stored as 12 AM, and 12 AM (midnight) as 0 AM. Other hours
			// keep the AM/PM choice as entered.
			if (chart.TimeHours == 12)
			{
				chart.TimeHours = chart.TimeAMPM == "PM" ? 12 : 0;
				chart.TimeAMPM = "AM";
			}
			chart.Place = TextBoxPlace.Text;
			chart.Location = TextBoxCountry.Text;
			chart.ZonePlusMinus = RadRadioButtonTimeZonePlus.IsChecked;
			chart.ZoneHours = Convert.ToInt32(RadSpinEditorTimeZoneHours.Value);
			chart.ZoneMinutes = Convert.ToInt32(RadSpinEditorTimeZoneMinutes.Value);
			chart.LongDegrees = Convert.ToInt32(NumericUpDownLongitudeDegrees.Value);
			chart.LongMinutes = Convert.ToInt32(NumericUpDownLongitudeMinutes.Value);
			chart.LongWestEast = ComboBoxLongWE.Text;
			chart.LatDegrees = Convert.ToInt32(NumericUpDownLatitudeDegrees.Value);
			chart.LatMinutes = Convert.ToInt32(NumericUpDownLatitudeMinutes.Value);
			chart.LatNorthSouth = ComboBoxLatNorthSouth.Text;
			chart.HouseSystem = ComboBoxHouseSystem.Text;
			chart.CoordSystem = ComboBoxCoordSystem.Text;
			chart.Zodiac = ComboBoxZodiac.Text;
			chart.Comments = TextBoxComments.Text;
			chart.Retained = RadCheckBoxRetain.IsChecked;
			chart.AutoLoad = RadCheckBoxAutoLoad.IsChecked;
			chart.TimeZoneName = _timeZoneName;
			chart.TimeZoneAbbreviation = _timeZoneAbbreviation;
			return chart;
		}

		/// <summary>
		/// INSERTs the new chart, or UPDATEs the one being edited. Ticking Auto Load takes it off
		/// every other chart first, as the main window's Auto Load button does. A new chart gets
		/// its Record_ID from the insert.
		/// </summary>
		private bool SaveChart(astroMain.astroChartLoad chart)
		{
			// Used only by the UPDATE. Its parameter names must match the INSERT's, because one
			// set of parameters below serves both statements.
			const string columns = "ChartName=@ChartName, ChartType=@ChartType, Date=@Date, TimeHours=@TimeHours, TimeMinutes=@TimeMinutes, TimeSeconds=@TimeSeconds, TimeAMPM=@TimeAMPM, Place=@Place, Location=@Location, ZoneHours=@ZoneHours, ZoneMinutes=@ZoneMinutes, ZoneSeconds=@ZoneSeconds, LongDegrees=@LongDegrees, LongMinutes=@LongMinutes, LongWestEast=@LongWestEast, LatDegrees=@LatDegrees, LatMinutes=@LatMinutes, LatNorthSouth=@LatNorthSouth, HouseSystem=@HouseSystem, CoordSystem=@CoordSystem, Zodiac=@Zodiac, Comments=@Comments, TimeZonePlusMinus=@TimeZonePlusMinus, LMT=@LMT, Retain=@Retain, AutoLoad=@AutoLoad, TimeZoneName=@TimeZoneName, TimeZoneAbbreviation=@TimeZoneAbbreviation";
			var con = new SQLiteConnection(astroGlobals.AcPersonalConnString);
			con.Open();
			try
			{
				var cmd = con.CreateCommand();
				// The Auto Load clear runs on the same command before its text is replaced and
				// before any parameters are added. It therefore needs no parameters.
				if (chart.AutoLoad)
				{
					cmd.CommandText = "Update AstroChartsList set AutoLoad = 0";
					cmd.ExecuteNonQuery();
				}
				if (_recordId == 0)
					cmd.CommandText = "INSERT INTO AstroChartsList (ChartName, ChartType, Date, TimeHours, TimeMinutes, TimeSeconds, TimeAMPM, Place, Location, ZoneHours, ZoneMinutes, ZoneSeconds, LongDegrees, LongMinutes, LongWestEast, LatDegrees, LatMinutes, LatNorthSouth, HouseSystem, CoordSystem, Zodiac, Comments, TimeZonePlusMinus, LMT, Retain, AutoLoad, TimeZoneName, TimeZoneAbbreviation) VALUES (@ChartName, @ChartType, @Date, @TimeHours, @TimeMinutes, @TimeSeconds, @TimeAMPM, @Place, @Location, @ZoneHours, @ZoneMinutes, @ZoneSeconds, @LongDegrees, @LongMinutes, @LongWestEast, @LatDegrees, @LatMinutes, @LatNorthSouth, @HouseSystem, @CoordSystem, @Zodiac, @Comments, @TimeZonePlusMinus, @LMT, @Retain, @AutoLoad, @TimeZoneName, @TimeZoneAbbreviation)";
				else
					cmd.CommandText = "UPDATE AstroChartsList set " + columns + " where Record_ID = @recordId";
				cmd.Parameters.AddWithValue("@ChartName", chart.ChartName);
				cmd.Parameters.AddWithValue("@ChartType", chart.Type);
				cmd.Parameters.AddWithValue("@Date", chart.ChartDate);
				cmd.Parameters.AddWithValue("@TimeHours", chart.TimeHours);
				cmd.Parameters.AddWithValue("@TimeMinutes", chart.Timeminutes);
				// Seconds, zone seconds and LMT are always written as 0. An update therefore also
				// resets them on the stored chart.
				cmd.Parameters.AddWithValue("@TimeSeconds", 0);
				cmd.Parameters.AddWithValue("@TimeAMPM", chart.TimeAMPM);
				cmd.Parameters.AddWithValue("@Place", chart.Place);
				cmd.Parameters.AddWithValue("@Location", chart.Location);
				cmd.Parameters.AddWithValue("@ZoneHours", chart.ZoneHours);
				cmd.Parameters.AddWithValue("@ZoneMinutes", chart.ZoneMinutes);
				cmd.Parameters.AddWithValue("@ZoneSeconds", 0);
				cmd.Parameters.AddWithValue("@LongDegrees", chart.LongDegrees);
				cmd.Parameters.AddWithValue("@LongMinutes", chart.LongMinutes);
				cmd.Parameters.AddWithValue("@LongWestEast", chart.LongWestEast);
				cmd.Parameters.AddWithValue("@LatDegrees", chart.LatDegrees);
				cmd.Parameters.AddWithValue("@LatMinutes", chart.LatMinutes);
				cmd.Parameters.AddWithValue("@LatNorthSouth", chart.LatNorthSouth);
				cmd.Parameters.AddWithValue("@HouseSystem", chart.HouseSystem);
				cmd.Parameters.AddWithValue("@CoordSystem", chart.CoordSystem);
				cmd.Parameters.AddWithValue("@Zodiac", chart.Zodiac);
				cmd.Parameters.AddWithValue("@Comments", chart.Comments);
				// The boolean columns are written as 1 or 0, which is how GetChartFromDatabase
				// reads them back through Conversions.ToBoolean.
				cmd.Parameters.AddWithValue("@TimeZonePlusMinus", chart.ZonePlusMinus ? 1 : 0);
				cmd.Parameters.AddWithValue("@LMT", 0);
				cmd.Parameters.AddWithValue("@Retain", chart.Retained ? 1 : 0);
				cmd.Parameters.AddWithValue("@AutoLoad", chart.AutoLoad ? 1 : 0);
				cmd.Parameters.AddWithValue("@TimeZoneName", chart.TimeZoneName);
				cmd.Parameters.AddWithValue("@TimeZoneAbbreviation", chart.TimeZoneAbbreviation);
				// @recordId is always added. The INSERT does not reference it and uses only the
				// other parameters.
				cmd.Parameters.AddWithValue("@recordId", _recordId);
				cmd.ExecuteNonQuery();
				// After an insert, the new row id becomes _recordId, so that ShowInMainList can
				// find the row and any later save from this form updates instead of inserting
				// again.
				if (_recordId == 0)
					_recordId = Convert.ToInt32(con.LastInsertRowId);
				chart.Record_ID = _recordId;
				cmd.Dispose();
				return true;
			}
			catch (SQLiteException ex)
			{
				RadMessageBox.Show("There's an error - saving the chart to AstroChartsList failed" + Environment.NewLine + ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return false;
			}
			finally
			{
				con.Close();
			}
		}

		/// <summary>
		/// Puts the saved chart in the main list, in place of its old entry when edited, makes its
		/// row current and selects it, as frmOpenChart's OK does, so that the main window reads it
		/// back and draws its wheel.
		/// </summary>
		private void ShowInMainList(astroMain.astroChartLoad chart)
		{
			// Entries of type Financial are skipped, so a Financial entry sharing the same
			// Record_ID is never replaced. If no chart entry matches (a new chart), the chart is
			// appended.
			int index = astroFinance.InstanceOfAstroMain.FindIndex(c => c.Record_ID == _recordId && Operators.CompareString(c.Type, "Financial", false) != 0);
			if (index >= 0)
				astroFinance.InstanceOfAstroMain[index] = chart;
			else
				astroFinance.InstanceOfAstroMain.Add(chart);

			var main = My.MyProject.Forms.frmAstroMain;
			// The main window is switched to its All Charts choice before its list is rebound.
			main.RadRadioButtonAllCharts.IsChecked = true;
			// Setting the DataSource to DBNull.Value first breaks the binding, so assigning the
			// same list object again rebuilds the rows from its current contents.
			main.RadListViewAstroCharts.DataSource = DBNull.Value;
			main.RadListViewAstroCharts.DataSource = astroFinance.InstanceOfAstroMain;
			main.FormatListView();
			// Selection and current row are cleared first, so that DoSelectedRow acts only on the
			// row matched below.
			main.RadListViewAstroCharts.ClearSelection();
			main.RadListViewAstroCharts.CurrentRow = null;
			foreach (GridViewRowInfo row in main.RadListViewAstroCharts.Rows)
			{
				// This uses the same test as the FindIndex above: same Record_ID and a Type other
				// than Financial.
				if (Conversions.ToInteger(row.Cells["Record_ID"].Value) == _recordId && Operators.CompareString(Conversions.ToString(row.Cells["Type"].Value), "Financial", false) != 0)
				{
					row.IsCurrent = true;
					row.IsSelected = true;
					main.DoSelectedRow();
					break;
				}
			}
		}

		private void RadButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
