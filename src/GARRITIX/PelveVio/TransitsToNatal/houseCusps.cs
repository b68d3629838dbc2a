namespace GARRITIX.PelveVio.TransitsToNatal
{
/// <summary>
/// This is one house cusp or angle of the speculum: its number or name, longitude, text, right ascension and declination.
/// </summary>
internal class houseCusps
{
public string HouseCuspNumber { get; set; }
public string HouseCusps { get; set; }
public string HouseCuspText { get; set; }
public double HouseCuspsRA { get; set; }
public double HouseCuspsDec { get; set; }
}
}
