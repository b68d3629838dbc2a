/*
 * Finds the UTC offset a named zone had at a given moment and publishes it through shared
 * astroGlobals fields. GetZoneHrsMins turns the moment into Unix seconds and reads the last
 * timezone row for that zone starting before it. It then sets ZonePlus, ZoneHour, ZoneMinute, the
 * zone name and abbreviation, and, when a country code came back, the country name from a second
 * query. A query error shows two message boxes and yields false or an empty string.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using System.Data.SQLite;
using System.Windows.Forms;
namespace GARRITIX.PelveVio.TimeZone
{
internal class timeZone
{
public bool GetZoneHrsMins(string zoneName, DateTime astroDate)
{
string abbr = default;
double gmtOffset = default, dst = default;
bool success = default;
double timeStampUTC = default;
timeStampUTC = GetUnixTimeStamp(astroDate);
var error = false;
var connHome = new SQLiteConnection(astroGlobals.AcPersonalConnString);
string countryCode = "";
// Rows are offset periods keyed by start time, so sorting descending with LIMIT 1 keeps the newest
// period that began before the instant. The invariant culture keeps the decimal separator a dot in
// the SQL.
string mySql = "SELECT z.country_code, z.zone_name, tz.abbreviation, tz.gmt_offset, tz.dst as dst " + " FROM timezone tz JOIN zone z " + " ON tz.zone_id=z.zone_id WHERE tz.time_start < " + timeStampUTC.ToString(System.Globalization.CultureInfo.InvariantCulture) + " And z.zone_name = @zoneName  ORDER BY tz.time_start DESC LIMIT 1; ";
var foundZone = false;
var selectTz = new SQLiteCommand(mySql, connHome);
selectTz.Parameters.AddWithValue("@zoneName", zoneName);
connHome.Open();
try
{
var dr = selectTz.ExecuteReader();
while (dr.Read() == true)
{
foundZone = true;
if (dr["Abbreviation"] != DBNull.Value)
abbr = Conversions.ToString(dr["Abbreviation"]);
if (dr["gmt_offset"] != DBNull.Value)
gmtOffset = Conversions.ToDouble(dr["gmt_offset"]);
if (dr["dst"] != DBNull.Value)
dst = Conversions.ToDouble(dr["dst"]);
if (dr["Country_Code"] != DBNull.Value)
countryCode = Conversions.ToString(dr["Country_Code"]);
}

dr.Close();
}
catch (Exception ex)
{
RadMessageBox.Show("There's an error: no zone results", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
RadMessageBox.Show(ex.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
error = true;
}
finally
{
connHome.Close();
}

if (error == true)
{
return success;
}
else
{

// gmt_offset is in seconds: 19800 gives 5 h 30 min with ZonePlus true, while -16200 gives Hours -4
// and Minutes -30, so both parts carry the sign. An offset of 0 counts as not plus.
var ts = TimeSpan.FromSeconds(gmtOffset);
astroGlobals.ZonePlus = false;
if (gmtOffset> 0)
{
astroGlobals.ZonePlus = true;
}
else
{
astroGlobals.ZonePlus = false;
}

astroGlobals.ZoneHour = ts.Hours;
dst = Math.Abs(dst);
astroGlobals.ZoneMinute = ts.Minutes;
astroGlobals.TimeZoneName = zoneName;
astroGlobals.TimeZoneAbbreviation = abbr;
if (!string.IsNullOrEmpty(countryCode))
{
astroGlobals.CountryFromCountryCode = GetCountryFromCountryCode(countryCode);
}

       // If no row matched, the globals above were still set from the defaults, a zero offset and
       // a null abbreviation, before false is returned.
       if (foundZone)
{
return true;
}
else
{
return false;
}
}
}
/// <summary>
/// ToUniversalTime treats an Unspecified DateTime as local. For example, 01:00 UTC on 1 Jan 1970
/// yields 3600, with fractions of a second kept.
/// </summary>
private double GetUnixTimeStamp(DateTime dateTimeConvert)
{
var timeStart = new DateTime(1970, 1, 1);
var unixTime = dateTimeConvert.ToUniversalTime() - timeStart;
return unixTime.TotalSeconds;
}

/// <summary>
/// Returns the last country_name read, or an empty string when the code has no row or the query
/// fails.
/// </summary>
private string GetCountryFromCountryCode(string countryCode)
{
var error = false;
var connHome = new SQLiteConnection(astroGlobals.AcPersonalConnString);
string mySql = "SELECT country_name FROM country " + " where country_code = @countryCode";
string retCountry = "";

SQLiteCommand selectTz = new SQLiteCommand(mySql, connHome);
selectTz.Parameters.AddWithValue("@countryCode", countryCode);
connHome.Open();
try
{
var dr = selectTz.ExecuteReader();
while (dr.Read() == true)
{
if (dr["country_name"] != DBNull.Value)
    retCountry = Conversions.ToString(dr["country_name"]);
}

dr.Close();
}
catch (Exception ex)
{
RadMessageBox.Show("There's an error: no zone results", "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
RadMessageBox.Show(ex.Message, "PelveVio", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
error = true;
}
finally
{
connHome.Close();
}

if (error == true)
    {
        return string.Empty;
    }
    else
    {
        return retCountry;
        }
}
}
}
