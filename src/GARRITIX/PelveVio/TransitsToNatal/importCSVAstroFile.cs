namespace GARRITIX.PelveVio.TransitsToNatal
{
/// <summary>
/// This is one chart read from a comma-separated import file: name, date, time, time zone adjustment, place, country and coordinates.
/// </summary>
internal class importCSVAstroFile
{
public string ChartName { get; set; }
public string ChartDate { get; set; }
public string ChartTime { get; set; }
public string TimeAdjust { get; set; }
public string Place { get; set; }
public string Country { get; set; }
public int LongDegrees { get; set; }
public int LongMinutes { get; set; }
public int LongSeconds { get; set; }
public string EastWest { get; set; }
public int LatDegrees { get; set; }
public int LatMinutes { get; set; }
public int LatSeconds { get; set; }
public string NorthSouth { get; set; }
}
}
