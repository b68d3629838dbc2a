namespace GARRITIX.PelveVio.TransitsToNatal
{
/// <summary>
/// This is one aspect found between a transiting point and a natal point, with the glyphs, texts and degrees shown for each.
/// </summary>
internal class listOfNatalAspectsResults
{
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
}
}
