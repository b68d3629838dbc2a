/*
 * Plain holder for one event record, where every property reads and writes its own private field
 * with no checks, so null strings and default dates are stored as given.
 */
using System;

namespace GARRITIX.PelveVio.TransitsToNatal
{
internal class astroEvents
{
private bool _Selected;
private int _Record_id;
private int _RecordFkid;
private DateTime _EventDate;
/// <summary>
/// EventDate and EventTime are separate DateTime values, and nothing here keeps the date part of
/// one in step with the other.
/// </summary>
private DateTime _EventTime;
private string _EventText;
private string _EventAspects;
private double _EventScore;
private string _EventChartType;
public bool Selected
{
get
{
return _Selected;
}
set
{
_Selected = value;
}
}

public int Record_id
{
get
{
return _Record_id;
}
set
{
_Record_id = value;
}
}

public int RecordFkid
{
get
{
return _RecordFkid;
}
set
{
_RecordFkid = value;
}
}

public DateTime EventDate
{
get
{
return _EventDate;
}
set
{
_EventDate = value;
}
}

public DateTime EventTime
{
get
{
return _EventTime;
}
set
{
_EventTime = value;
}
}

public string EventText
{
get
{
return _EventText;
}
set
{
_EventText = value;
}
}

public string EventAspects
{
get
{
return _EventAspects;
}
set
{
_EventAspects = value;
}
}

public double EventScore
{
get
{
return _EventScore;
}
set
{
_EventScore = value;
}
}

public string EventChartType
{
get
{
return _EventChartType;
}
set
{
_EventChartType = value;
}
}
}
}
