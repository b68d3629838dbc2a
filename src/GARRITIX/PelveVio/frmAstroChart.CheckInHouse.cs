/*
 * Tests whether a longitude in degrees lies between two house cusps, treating the circle as
 * wrapping so a house that crosses 0 still matches.
 */
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio 
{
	partial class frmAstroChart : RadForm
	{
		#region Declarations
		

        private bool checkInHouse(double planetValue, double houseCusp1, double houseCusp2, int house)
        {
            // Saves the unshifted second cusp for the early false check.
            double num = houseCusp2;
            if (((houseCusp1 > houseCusp2)))
            {
                houseCusp2 = (houseCusp2 + 360);
            }

            if ((((planetValue >= houseCusp1) & (planetValue <= houseCusp2))))
            {
                return (true);
            }

            if ((planetValue > num))
            {
				return (false);
			}

            // For cusps 350 and 20 with planet 10, the second cusp becomes 380 and the planet
            // becomes 370, which lands inside 350..380.
            planetValue = (planetValue + 360);


            if ((((planetValue >= houseCusp1) & (planetValue <= houseCusp2))))
            {
                return (true);
            }

            return (false);
        }

        #endregion
    }
}
