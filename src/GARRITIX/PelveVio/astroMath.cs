using System;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// Angle conversion for drawing: multiply degrees by Dtor to get radians.
    /// </summary>
    internal static class astroMath
    {
        internal const double Dtor = Math.PI / 180d;
    }
}
