/*
 * Plain holder pairing a point type and a transiting planet name with an aspect and a longitude.
 * The properties only store values and check nothing.
 */
namespace GARRITIX.PelveVio.TransitsToNatal
{
internal class extraPoints
{
private string _PointType;
private string _TransitingPlanetName;
private string _Aspect;
private double _PlanetLong;
public string PointType
{
get
{
return _PointType;
}
set
{
_PointType = value;
}
}

public string TransitingPlanetName
{
get
{
return _TransitingPlanetName;
}
set
{
_TransitingPlanetName = value;
}
}

public string Aspect
{
get
{
return _Aspect;
}
set
{
_Aspect = value;
}
}

public double PlanetLong
{
get
{
return _PlanetLong;
}
set
{
_PlanetLong = value;
}
}
}
}
