namespace GARRITIX.PelveVio.TransitsToNatal
{
/// <summary>
/// This is one transiting point, aspect and natal point chosen for a scan. The identifiers and eclipse flags say which kind of natal point it is.
/// </summary>
internal class combinationTransitsToNatal
{
public int TransitingPointValue { get; set; }
public double AspectNameValue { get; set; }
public string NatalPoint { get; set; }
public double NatalPointValue { get; set; }
public int NatalPointValueIdentifier { get; set; }
public int AspectPointUserValueIdentifier { get; set; }
public string NatalUserName { get; set; }
public bool T2N { get; set; }
public bool SunEclipsePoint { get; set; }
public bool MoonEclipsePoint { get; set; }
}
}
