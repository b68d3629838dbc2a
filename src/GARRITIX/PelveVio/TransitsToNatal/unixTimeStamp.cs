/*
 * Converts a DateTime to fractional seconds since 1 Jan 1970 UTC, after converting local or
 * unspecified values to UTC.
 */
using System;

namespace GARRITIX.PelveVio.TransitsToNatal
{
internal class unixTimeStamp
{
internal double GetUnixTimeStamp(DateTime dateTimeConvert)
{
var timeStart = new DateTime(1970, 1, 1);
var unixTime = dateTimeConvert.ToUniversalTime() - timeStart;
return unixTime.TotalSeconds;
}
}
}
