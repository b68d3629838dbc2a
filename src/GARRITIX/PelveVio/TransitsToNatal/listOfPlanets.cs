/*
 * Plain holder for one planet entry: a count key, a value, a speed and a house position, plus two
 * name-or-glyph strings.
 */
namespace GARRITIX.PelveVio.TransitsToNatal
{
internal class listOfPlanets
{
private int _KeyCount;
private double _PlanetValue;
private double _PlanetSpeed;
private double _PlanetHousePosition;
public int KeyCount
{
get
{
return _KeyCount;
}
set
{
_KeyCount = value;
}
}

public double PlanetValue
{
get
{
return _PlanetValue;
}
set
{
_PlanetValue = value;
}
}

public double PlanetSpeed
{
get
{
return _PlanetSpeed;
}
set
{
_PlanetSpeed = value;
}
}

public double PlanetHousePosition
{
get
{
return _PlanetHousePosition;
}
set
{
_PlanetHousePosition = value;
}
}

/// <summary>
/// These two are auto-properties without explicit backing fields and start out null.
/// </summary>
public string NatalPointNameorGyph { get; set; }

public string TransitingPointNameorGraph { get; set; }
}
}
