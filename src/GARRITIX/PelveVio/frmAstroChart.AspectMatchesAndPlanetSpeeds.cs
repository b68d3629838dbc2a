/*
 * Nested filter predicates test one transit-to-natal aspect result against a stored point pair and
 * aspect name, accepting the pair in either natal/transiting order; a private enumeration assigns
 * integer codes to chart points.
 */
namespace GARRITIX.PelveVio
{
	internal partial class frmAstroChart : global::Telerik.WinControls.UI.RadForm
	{

		internal partial class AspectFilterContext
		{
			[System.Runtime.CompilerServices.SpecialName]
			public bool MatchesNatalFirst(global::GARRITIX.PelveVio.TransitsToNatal.listOfNatalAspectsResultsOnce pl)
			{
				// Evaluates as (natal = ExtraNote and transiting = ExtraLabel) or the swapped
				// pair, each also requiring AspectNameorGlyph = AspectName2; & binds tighter than
				// |, and all six case-sensitive comparisons run without short-circuiting.
				return Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.NatalPointNameorGyph, ExtraNote, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.AspectNameorGlyph, AspectName2, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.TransitingPointNameorGlyph, ExtraLabel, false) == 0 | Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.NatalPointNameorGyph, ExtraLabel, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.AspectNameorGlyph, AspectName2, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.TransitingPointNameorGlyph, ExtraNote, false) == 0;
			}
			[System.Runtime.CompilerServices.SpecialName]
			public bool MatchesTransitingFirst(global::GARRITIX.PelveVio.TransitsToNatal.listOfNatalAspectsResultsOnce pl)
			{
				// Accepts transiting = ExtraNote with natal = ExtraLabel, or natal = ExtraNote
				// with transiting = ExtraLabel, each also requiring AspectNameorGlyph =
				// AspectName2.
				return Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.TransitingPointNameorGlyph, ExtraNote, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.AspectNameorGlyph, AspectName2, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.NatalPointNameorGyph, ExtraLabel, false) == 0 | Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.NatalPointNameorGyph, ExtraNote, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.AspectNameorGlyph, AspectName2, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pl.TransitingPointNameorGlyph, ExtraLabel, false) == 0;
			}
		}

		private enum planetAspectsSpeed
		{
			SE_MOON = 0,
			SE_MERCURY = 1,
			SE_VENUS = 2,
			SE_SUN = 3,
			SE_EARTH = 4,
			SE_MARS = 5,
			SE_CERES = 6,
			SE_JUPITER = 7,
			SE_CHIRON = 8,
			SE_SATURN = 9,
			SE_URANUS = 10,
			SE_NEPTUNE = 11,
			SE_PLUTO = 12,
			SE_TRUE_NODE = 13,
			/// <summary>
			/// Numbering jumps here from 13 to 100, so the codes are not one contiguous range.
			/// </summary>
			SE_ASC = 100,
			SE_MC = 101,
			SE_VERTEX = 102

		}
	}
}
