/*
 * Plain holder linking a planet number to an integer x and y position, with no checks.
 */
namespace GARRITIX.PelveVio.TransitsToNatal
{
internal class listOfNatalPositionResults
{
private int _xPos;
private int _yPos;
private int _PlanetNum;
public int xPos
{
get
{
return _xPos;
}
set
{
_xPos = value;
}
}

public int yPos
{
get
{
return _yPos;
}
set
{
_yPos = value;
}
}

public int PlanetNum
{
get
{
return _PlanetNum;
}
set
{
_PlanetNum = value;
}
}
}
}
