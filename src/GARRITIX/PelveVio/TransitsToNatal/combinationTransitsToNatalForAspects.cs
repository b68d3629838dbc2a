namespace GARRITIX.PelveVio.TransitsToNatal
{
/// <summary>
/// This is one row of the NatalAspects table: the transiting point, aspect and natal point to look for, by name and by value.
/// </summary>
internal class combinationTransitsToNatalForAspects
{
public string TransitingPoint { get; set; }
public string AspectName { get; set; }
public string NatalPoint { get; set; }
public int TransitingPointValue { get; set; }
public double AspectNameValue { get; set; }
public double NatalPointValue { get; set; }
public int NatalPointValueIdentifier { get; set; }
public int Type { get; set; }
public bool Helio { get; set; }
public bool T2N { get; set; }
}
}
