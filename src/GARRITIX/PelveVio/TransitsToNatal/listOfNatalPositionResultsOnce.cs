namespace GARRITIX.PelveVio.TransitsToNatal
{
/// <summary>
/// This gives the drawing coordinates of a natal planet in the chart window's wheel, keyed by planet number.
/// </summary>
internal class listOfNatalPositionResultsOnce
{
public int xPos { get; set; }
public int yPos { get; set; }
public int PlanetNum { get; set; }
}
}
