/*
 * Plain holder for one planet's position set: name and number, longitude as text and number,
 * latitude, longitude speed, right ascension, declination and its speed.
 */
namespace GARRITIX.PelveVio.TransitsToNatal
{
internal class speculum
{
private string _PlanetName;
private int _Planet;
/// <summary>
/// PlanetLongText and PlanetLong are stored independently. Setting one never updates the other, so
/// callers must fill both to keep them matching.
/// </summary>
private string _PlanetLongText;
private double _PlanetLong;
private double _Planetlat;
private double _PlanetSpeedLong;
private double _PlanetRA;
private double _PlanetDeclination;
private double _PlanetRASpeed;
public string PlanetName
{
get
{
return _PlanetName;
}
set
{
_PlanetName = value;
}
}

public int Planet
{
get
{
return _Planet;
}
set
{
_Planet = value;
}
}

public string PlanetLongText
{
get
{
return _PlanetLongText;
}
set
{
_PlanetLongText = value;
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

public double Planetlat
{
get
{
return _Planetlat;
}
set
{
_Planetlat = value;
}
}

public double PlanetSpeedLong
{
get
{
return _PlanetSpeedLong;
}
set
{
_PlanetSpeedLong = value;
}
}

public double PlanetRA
{
get
{
return _PlanetRA;
}
set
{
_PlanetRA = value;
}
}

public double PlanetDeclination
{
get
{
return _PlanetDeclination;
}
set
{
_PlanetDeclination = value;
}
}

public double PlanetRASpeed
{
get
{
return _PlanetRASpeed;
}
set
{
_PlanetRASpeed = value;
}
}
}
}
