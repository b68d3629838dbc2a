namespace GARRITIX.PelveVio.TransitsToNatal
{
/// <summary>
/// This is one aspect of the chart window's aspect grid. Selected marks the rows picked by the user; SeparationString is the separation as shown.
/// </summary>
internal class listOfNatalAspectsResultsOnce
{
public bool Selected { get; set; }
public string TransitingPointNameorGlyph { get; set; }
public string TransitingPointText { get; set; }
public double TransitingPointDegreeDecimal { get; set; }
public string AspectNameorGlyph { get; set; }
public double AspectText { get; set; }
public string NatalPointNameorGyph { get; set; }
public string NatalPointText { get; set; }
public double NatalPointDegreeDecimal { get; set; }
public double Separation { get; set; }
public double SeparationDegMins { get; set; }
public bool Helio { get; set; }
public string SeparationString { get; set; }
}
}
