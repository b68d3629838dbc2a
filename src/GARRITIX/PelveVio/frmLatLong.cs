/*
 * Lists every place from the SQLite tables LatAndLong and CountryAdminCodes in a searchable grid
 * and hands the chosen place's coordinates, time zone and county/state to the rest of the program
 * through static fields on astroGlobals. Load clears those fields, reads all rows into a list of
 * listOfLatLong, turns each latitude and longitude into degree-minute-second text with GeoAngle,
 * binds the list to the grid and then formats the grid's columns. A cell click copies the current
 * row into astroGlobals and shows its time zone. OK accepts only after such a click, and Cancel
 * zeroes the coordinates again.
 */
#region

using GARRITIX.PelveVio.My;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

#endregion

namespace GARRITIX.PelveVio
{
	public partial class frmLatLong
	{
		/// <summary>
		/// Row source for the grid, rebuilt on each call to GetLatLongFromTable; its item property
		/// names become the grid's column names.
		/// </summary>
		private readonly List<listOfLatLong> _instanceOflistOfLatLong;
		/// <summary>
		/// Assigned to the title bar only on large screens, and disposed when the form closes.
		/// </summary>
		private readonly Font _titleFont;
		/// <summary>
		/// Primary screen width and height in pixels, read once in the constructor to decide
		/// whether the title bar is enlarged.
		/// </summary>
		private int _intX;
		private int _intY;

		private void frmLatLong_FormClosing(object sender, FormClosingEventArgs e)
		{
			//cleanup the title bar font
			if (_titleFont != null)
				_titleFont.Dispose();

			// Reset cursor
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Order matters: GetLatLongFromTable binds the list, and only after that do the columns
		/// that FormatLatLongGrid looks up by name exist.
		/// </summary>
		private void frmLatLong_Load(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// Both time zone labels stay hidden until a row click fills them.
			RadLabelTimeZone.Visible = false;
			RadLabelTZ.Visible = false;

			// Read again by the F1 handler, which opens this help file.
			HelpProvider.HelpNamespace = Application.StartupPath + "\\Help\\PelveVio Help.chm";

			// Clears the previous selection, so a form closed before any row click leaves zero
			// coordinates and empty text.
			astroGlobals.LongDegreeDBl = 0;
			astroGlobals.LatDegreeDBl = 0;
			astroGlobals.StrLatDegree = "";
			astroGlobals.StrLongDegree = "";

			GetLatLongFromTable();

			FormatLatLongGrid();

			RadGridViewLatLong.AllowSearchRow = true;

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Hides LatitudeDbl, LongitudeDbl and TimeZone from view; their cells still hold values,
		/// which CellClick reads.
		/// </summary>
		private void FormatLatLongGrid()
		{
			RadGridView _LatLongGrid = RadGridViewLatLong;

			_LatLongGrid.EnableFiltering = false;
			_LatLongGrid.MasterTemplate.ShowHeaderCellButtons = true;
			_LatLongGrid.MasterTemplate.ShowFilteringRow = true;
			_LatLongGrid.AllowColumnChooser = false;
			_LatLongGrid.AllowAddNewRow = false;
			_LatLongGrid.AllowDeleteRow = false;
			_LatLongGrid.AllowEditRow = false;
			_LatLongGrid.Columns["LongitudeDbl"].IsVisible = false;
			_LatLongGrid.Columns["LatitudeDbl"].IsVisible = false;
			_LatLongGrid.Columns["TimeZone"].IsVisible = false;
			_LatLongGrid.Columns["CountryCode"].HeaderText = "Country Code";
			_LatLongGrid.Columns["CountyState"].HeaderText = "County/State";

			_LatLongGrid.EnableSorting = true;
			_LatLongGrid.EnableAlternatingRowColor = true;
			// Turn off grouping features
			_LatLongGrid.EnableGrouping = false;
			_LatLongGrid.AllowRowResize = true;

			_LatLongGrid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
			_LatLongGrid = null;
		}

		/// <summary>
		/// Fills a DataSet from the given SQL through an adapter and returns the first table of the
		/// result.
		/// </summary>
		private DataTable GetDataTable(string sqlText)
		{
			DataSet myGridDs = new DataSet();

			SQLiteConnection sqlConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);

			string sqlCmdText = sqlText;
			SQLiteDataAdapter myGridDataAdapter = new SQLiteDataAdapter(sqlCmdText, sqlConn);
			myGridDataAdapter.Fill(myGridDs);
			myGridDs.Dispose();
			sqlConn.Close();

			return myGridDs.Tables[0];
		}

		/// <summary>
		/// The SQL column aliases must match the reader keys below exactly, such as "Ascii Name",
		/// "Country Code" and "Time Zone". A null text column becomes "", a null coordinate becomes
		/// 0, and a null country code or time zone stays null. On any exception two message boxes
		/// appear and the grid is not rebound.
		/// </summary>
		private void GetLatLongFromTable()
		{
			double lLat = default;
			double lLong = default;
			string strLong = default;
			string strLat = default;
			bool boolError = false;

			SQLiteConnection con = new SQLiteConnection(astroGlobals.AcPersonalConnString);
			_instanceOflistOfLatLong.Clear();
			string sqlText = "select Name, NameAscii as [Ascii Name], CountyAscii as [CountyState], Lat, Long, CountryCode as [Country Code],  TimeZone as [Time Zone]  from LatAndLong LL  JOIN  CountryAdminCodes AC ON LL.CountryAndAdmin = AC.CountryAndAdmin order by Name";
			GeoAngle ga = new GeoAngle();
			SQLiteCommand cmd = new SQLiteCommand(sqlText, con);
			con.Open();
			try
			{
				string name;
				string nameAscii;
				string countyState;
				double lat;
				double longitude;
				string country = null;
				string timeZone = null;

				SQLiteDataReader reader = cmd.ExecuteReader();

				while (reader.Read())
				{
					if (reader["Name"] != DBNull.Value)
						name = Conversions.ToString(reader["Name"]);
					else
						name = "";
					if (reader["Ascii Name"] != DBNull.Value)
						nameAscii = Conversions.ToString(reader["Ascii Name"]);
					else
						nameAscii = "";
					if (reader["CountyState"] != DBNull.Value)
						countyState = Conversions.ToString(reader["CountyState"]);
					else
						countyState = "";
					if (reader["Lat"] != DBNull.Value)
					{
						// The text column uses the value rounded to four places, while the Dbl
						// field keeps the full value; for example 40.71278 shows as 40.7128 but
						// stays 40.71278 in LatitudeDbl.
						lat = Math.Round(Conversions.ToDouble(reader["Lat"]), 4);
						lLat = Conversions.ToDouble(reader["Lat"]);
					}
					else
					{
						lat = 0;
						lLat = 0;
					}
					if (reader["Long"] != DBNull.Value)
					{
						longitude = Math.Round(Conversions.ToDouble(reader["Long"]), 4);
						lLong = Conversions.ToDouble(reader["Long"]);
					}
					else
					{
						longitude = 0;
						lLong = 0;
					}
					if (reader["Country Code"] != DBNull.Value)
						country = Conversions.ToString(reader["Country Code"]);
					else
						country = null;
					if (reader["Time Zone"] != DBNull.Value)
						timeZone = Conversions.ToString(reader["Time Zone"]);
					else
						timeZone = null;

					// A coordinate of exactly 0 is formatted as zero degrees, so every row gets
					// its own coordinate text.
					if (longitude != 0)
					{
						// FromDouble returns a new GeoAngle, so ga is replaced on each row. For
						// -73.9857: sign W, 73 degrees, 0.9857 × 3600 = 3548.52, floored to 3548,
						// giving 59 minutes and 8 seconds, so the text is 73° W 59' 08".
						ga = ga.FromDouble(longitude);
						strLong = ga.ToString("WE");
					}
					else
						strLong = ga.FromDouble(0).ToString("WE");
					if (lat != 0)
					{
						ga = ga.FromDouble(lat);
						strLat = ga.ToString("NS");
					}
					else
						strLat = ga.FromDouble(0).ToString("NS");

					_instanceOflistOfLatLong.Add(new listOfLatLong()
					{
						Name = name,
						Latitude = strLat,
						LongitudeDbl = lLong,
						LatitudeDbl = lLat,
						Longitude = strLong,
						CountryCode = country,
						NameAscii = nameAscii,
						CountyState = countyState,
						TimeZone = timeZone
					});
				}

				reader.Close();
			}
			catch (Exception err)
			{
				RadMessageBox.Show("There's an error: no Lat Long results", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

				RadMessageBox.Show(err.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				boolError = true;
			}
			finally
			{
				con.Close();
			}

			// Reset cursor
			if (boolError)
			{
				Cursor = Cursors.Default;
				return;
			}

			// Setting another value first makes the next line a change of data source even when
			// the same list object was bound before.
			RadGridViewLatLong.DataSource = DBNull.Value;
			RadGridViewLatLong.DataSource = _instanceOflistOfLatLong;
		}

		/// <summary>
		/// Reads from CurrentRow; the GridViewDataRowInfo check keeps header, filter and search
		/// rows from being taken as a place. CountyState is cleared first, so a click on any other
		/// row leaves it empty.
		/// </summary>
		private void RadGridViewLatLong_CellClick(object sender, GridViewCellEventArgs e)
		{
			astroGlobals.CountyState = "";
			if (RadGridViewLatLong.RowCount > 0)
			{
				if (e.Row is GridViewDataRowInfo)
				{
					Cursor = Cursors.WaitCursor;
					if (RadGridViewLatLong.CurrentRow.Cells["Latitude"].Value != null)
					{
						astroGlobals.LongDegreeDBl = Conversions.ToDouble(RadGridViewLatLong.CurrentRow.Cells["LongitudeDbl"].Value);
						astroGlobals.LatDegreeDBl = Conversions.ToDouble(RadGridViewLatLong.CurrentRow.Cells["LatitudeDbl"].Value);
						astroGlobals.StrLatDegree = Conversions.ToString(RadGridViewLatLong.CurrentRow.Cells["Latitude"].Value);
						astroGlobals.StrLongDegree = Conversions.ToString(RadGridViewLatLong.CurrentRow.Cells["Longitude"].Value);
						// Replacing the label's initial "-" is what marks a place as chosen for
						// the OK button.
						RadLabelTimeZone.Text = Conversions.ToString(RadGridViewLatLong.CurrentRow.Cells["TimeZone"].Value);
						astroGlobals.TimeZoneName = Conversions.ToString(RadGridViewLatLong.CurrentRow.Cells["TimeZone"].Value);
                        astroGlobals.CountyState = Conversions.ToString(RadGridViewLatLong.CurrentRow.Cells["CountyState"].Value);
                        astroGlobals.StrNameLonglat = Conversions.ToString(RadGridViewLatLong.CurrentRow.Cells["Name"].Value);
                        RadLabelTZ.Visible = true;
						RadLabelTimeZone.Visible = true;
						Cursor = Cursors.Default;
					}
				}
			}
		}

		private void RadButtonOK_Click(object sender, EventArgs e)
		{
			// "-" is the designer's initial label text, changed only by a row click, so it means
			// nothing has been picked; the comparison is case-sensitive.
			if (Operators.CompareString(RadLabelTimeZone.Text, "-", false) == 0)
			{
				RadMessageBox.Show("No Lat/Long selected! Select/Click a Place from the Name column", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}
			// CountyState was stored on click, so it is kept only when the box is checked.
			if (!RadCheckBoxCountryState.IsChecked)
				astroGlobals.CountyState = "";

			Close();
		}

		/// <summary>
		/// Clears the same fields as Load, plus CountyState; TimeZoneName and StrNameLonglat keep
		/// whatever the last click stored.
		/// </summary>
		private void RadButtonCancel_Click(object sender, EventArgs e)
		{
			astroGlobals.LongDegreeDBl = 0;
			astroGlobals.LatDegreeDBl = 0;
			astroGlobals.StrLatDegree = "";
			astroGlobals.StrLongDegree = "";
			astroGlobals.CountyState = "";
			Close();
		}

		/// <summary>
		/// KeyPreview is set on the form, so F1 reaches this handler even when the grid has focus.
		/// </summary>
		private void frmLatLong_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				Help.ShowHelp(this, HelpProvider.HelpNamespace, "topics\\Default.htm");
			}
		}

		/// <summary>
		/// The readonly list and font must be created here; the handlers are attached before
		/// InitializeComponent runs.
		/// </summary>
		public frmLatLong()
		{
			FormClosing += frmLatLong_FormClosing;
            Load += frmLatLong_Load;
			KeyDown += frmLatLong_KeyDown;
            _instanceOflistOfLatLong = new List<listOfLatLong>();
			_titleFont = new Font("Verdana", 10.0F, FontStyle.Regular);

			InitializeComponent();

			_intX = Screen.PrimaryScreen.Bounds.Width;
			_intY = Screen.PrimaryScreen.Bounds.Height;

			// Only on a primary screen of at least 1920 × 1080 with the global flag set are the
			// title bar icon and buttons scaled by 1.6 and given the Verdana font.
			if (_intX >= 1920 & _intY >= 1080 & astroGlobals.boolIncreaseSizeDPIMonitor)
			{
				FormElement.TitleBar.IconPrimitive.ImageScaling = ImageScaling.SizeToFit;
				FormElement.TitleBar.IconPrimitive.ScaleSize = new Size(18, 18);
				FormElement.TitleBar.CloseButton.ScaleTransform = new SizeF(1.6F, 1.6F);
				FormElement.TitleBar.MinimizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
				FormElement.TitleBar.MaximizeButton.ScaleTransform = new SizeF(1.6F, 1.6F);
				FormElement.TitleBar.Font = _titleFont;
			}
		}

		/// <summary>
		/// Attached by the designer property for the grid's CellFormatting event; it changes
		/// nothing, so cells keep their default look.
		/// </summary>
		private void RadGridViewLatLong_CellFormatting(object sender, CellFormattingEventArgs e)
		{
		}

		#region Nested type: listOfLatLong

		/// <summary>
		/// One grid row per place. Each coordinate is held twice, as display text and as a double.
		/// Its property names are looked up as strings in FormatLatLongGrid and CellClick, so
		/// renaming one breaks those lookups.
		/// </summary>
		private class listOfLatLong
		{
			private string _CountryCode;
			private string _CountyState;
			private string _Latitude;
			private double _LatitudeDbl;
			private string _Longitude;
			private double _LongitudeDbl;
			private string _Name;
			private string _NameAscii;
			private string _TimeZone;

			public string Name
			{
				get { return _Name; }
				set { _Name = value; }
			}

			public string NameAscii
			{
				get { return _NameAscii; }
				set { _NameAscii = value; }
			}

			public string CountyState
			{
				get { return _CountyState; }
				set { _CountyState = value; }
			}

			public string Latitude
			{
				get { return _Latitude; }
				set { _Latitude = value; }
			}

			public string Longitude
			{
				get { return _Longitude; }
				set { _Longitude = value; }
			}

			public double LatitudeDbl
			{
				get { return _LatitudeDbl; }
				set { _LatitudeDbl = value; }
			}

			public double LongitudeDbl
			{
				get { return _LongitudeDbl; }
				set { _LongitudeDbl = value; }
			}

			public string CountryCode
			{
				get { return _CountryCode; }
				set { _CountryCode = value; }
			}

			public string TimeZone
			{
				get { return _TimeZone; }
				set { _TimeZone = value; }
			}
		}

		#endregion

		#region Nested type: GeoAngle

		/// <summary>
		/// Holds an angle as a sign plus whole degrees, minutes and seconds, built by FromDouble
		/// and turned into text by ToString.
		/// </summary>
		internal class GeoAngle
		{
			private int m_Degrees;
			private bool m_IsNegative;
			private int m_Milliseconds;
			private int m_Minutes;
			private int m_Seconds;

			private bool IsNegative
			{
				get { return m_IsNegative; }
				set { m_IsNegative = value; }
			}

			private int Degrees
			{
				get { return m_Degrees; }
				set { m_Degrees = value; }
			}

			private int Minutes
			{
				get { return m_Minutes; }
				set { m_Minutes = value; }
			}

			private int Seconds
			{
				get { return m_Seconds; }
				set { m_Seconds = value; }
			}

			private int Milliseconds
			{
				get { return m_Milliseconds; }
				set { m_Milliseconds = value; }
			}

			/// <summary>
			/// Uses only its argument, not the instance's fields. The angle is first wrapped into
			/// -180..180, so 190 becomes -170. Parts are floored, not rounded, so 0.99999 gives 0°
			/// 59' 59".
			/// </summary>
			public GeoAngle FromDouble(double angleInDegrees)
			{
				//Normalize first
				while (angleInDegrees < -180)
				{
					angleInDegrees = angleInDegrees + 360;
				}
				while (angleInDegrees > 180)
				{
					angleInDegrees = angleInDegrees - 360;
				}

				GeoAngle result = new GeoAngle();
				result.IsNegative = angleInDegrees < 0;
				angleInDegrees = Math.Abs(angleInDegrees);
				result.Degrees = (int) Math.Round(Math.Floor(angleInDegrees));
				double leftovers = angleInDegrees - result.Degrees;
				int totalSeconds = (int) Math.Round(Math.Floor(3600 * leftovers));

				result.Seconds = totalSeconds % 60;
				result.Minutes = (int) Math.Round(Math.Floor(totalSeconds / 60.0));
				return result;
			}

			/// <summary>
			/// Degrees are not padded, while minutes and seconds always have two digits; the NS
			/// form puts two spaces before the seconds, and any other format string returns "".
			/// </summary>
			public string ToString(string format)
			{
				switch (format)
				{
					case "NS":
						{
							return string.Format("{0}° {1} {2:00}'  {3:00}\"", Degrees, (IsNegative ? 'S' : 'N'), Minutes, Seconds);
						}

					case "WE":
						{
							return string.Format("{0}° {1} {2:00}' {3:00}\"", Degrees, (IsNegative ? 'W' : 'E'), Minutes, Seconds);
						}

					default:
						{
							return "";
						}
				}
			}
		}

		#endregion
	}
}
