using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{
	internal partial class frmAstroChart : RadForm
	{
		/// <summary>
		/// Draws the planets inside the natal wheel.
		/// </summary>
		/// <param name="graphic">The drawing wheel</param>
		/// <param name="dblInsideradius">The natal/wheel2 first inside border show the positions of the planets on that wheel</param>
		/// <param name="cx">width/2</param>
		/// <param name="cy">height/2</param>
		/// <param name="colourGlyphs">should all be colorus black on white</param>
		private void DrawBiWheelPlanetsInsideNatal(Graphics graphic, double dblInsideradius, Font minuteFont, Font degreeFont, double cx, double cy, bool colourGlyphs, Font astroFontPlanet, Font astroFontInside, double insidedoubleAspectWh)
		{
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			// This list is also cleared and refilled by DrawBiWheelPlanetsOutsideTransiting, so it
			// holds the points of whichever method ran last.
			astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
			astroFinance.InstanceOfListOfPlanets.Clear();
			int num;
			astroChartCalcs.planets planet;
			// With BoolGeoHelioFlag set, PlanetsPositions is read from row 0 with Sun. Otherwise
			// PlanetsPositionsHelio is read from row 2 with SE_MERCURY. In both loops the row and
			// the enum key advance together until the key passes 17.
			if (astroGlobals.BoolGeoHelioFlag)
			{
				num = 0;
				// A longitude of exactly 0.0 in the first row is taken as no data. The list then
				// stays empty and nothing is drawn.
				if (astroChartCalcs.PlanetsPositions[num, 0, 0, 0] != 0.0)
				{
					planet = astroChartCalcs.planets.Sun;
					do
					{
						double planetValue;
						// Values up to 180° are lifted by 360, and the % 360 in the projection
						// below takes the lift off again. For example, 10° becomes 370° and then
						// 10°.
						if (astroChartCalcs.PlanetsPositions[num, 0, 0, 0] <= 180.0)
						{
							planetValue = astroChartCalcs.PlanetsPositions[num, 0, 0, 0] + 360.0;
						}
						else
						{
							planetValue = astroChartCalcs.PlanetsPositions[num, 0, 0, 0];
						}
						astroFinance.InstanceOfListOfPlanets.Add(new TransitsToNatal.listOfPlanets
						{
							PlanetValue = planetValue,
							KeyCount = (int)planet,
							PlanetSpeed = astroChartCalcs.PlanetsPositions[num, 0, 1, 0],
							PlanetHousePosition = astroChartCalcs.PlanetsPositions[num, 0, 0, 1]
						});
						num++;
						planet++;
					}
					while ((int)planet <= 17);
				}
			}
			astroChartCalcs.planets helioPlanet;
			if (!astroGlobals.BoolGeoHelioFlag)
			{
				num = 2;
				if (astroChartCalcs.PlanetsPositionsHelio[num, 0, 0, 0] != 0.0)
				{
					helioPlanet = astroChartCalcs.planets.SE_MERCURY;
					do
					{
						double planetValue;
						if (astroChartCalcs.PlanetsPositionsHelio[num, 0, 0, 0] <= 180.0)
						{
							planetValue = astroChartCalcs.PlanetsPositionsHelio[num, 0, 0, 0] + 360.0;
						}
						else
						{
							planetValue = astroChartCalcs.PlanetsPositionsHelio[num, 0, 0, 0];
						}
						astroFinance.InstanceOfListOfPlanets.Add(new TransitsToNatal.listOfPlanets
						{
							PlanetValue = planetValue,
							KeyCount = (int)helioPlanet,
							PlanetSpeed = astroChartCalcs.PlanetsPositionsHelio[num, 0, 1, 0],
							PlanetHousePosition = astroChartCalcs.PlanetsPositionsHelio[num, 0, 0, 1]
						});
						num++;
						helioPlanet++;
					}
					while ((int)helioPlanet <= 17);
				}
			}
			// This sort runs on the reduced value, so points are walked by true longitude from 0°.
			// The outside ring sorts the lifted values instead.
			var planetList = (from x in astroFinance.InstanceOfListOfPlanets
			select new TransitsToNatal.listOfPlanets
			{
				PlanetValue = x.PlanetValue % 360.0,
				KeyCount = x.KeyCount,
				PlanetSpeed = x.PlanetSpeed,
				PlanetHousePosition = x.PlanetHousePosition,
				NatalPointNameorGyph = x.NatalPointNameorGyph,
				TransitingPointNameorGraph = x.TransitingPointNameorGraph
			}).ToList();
			var planetsInOrder = from item in planetList
			orderby item.PlanetValue
			select item;
			// This query is deferred, so it is evaluated afresh for every point in the loop below.
			var planetsToCount = from item in planetList
			orderby item.PlanetValue
			select item;
			// These set the label rings from outside in, as multiples of the inside radius: glyph,
			// degree, sign, minutes, then the retrograde mark.
			double glyphRadius = dblInsideradius * 1.53;
			double degreeRadius = dblInsideradius * 1.36;
			double signRadius = dblInsideradius * 1.2;
			double minuteRadius = dblInsideradius * 1.03;
			double retrogradeRadius = dblInsideradius * 0.88;
			double[] positions = new double[2];
			// Rows are indexed by whole house number. Column 0 keeps the last house position
			// placed in that house, and column 1 keeps its angle.
			double[,] housePlacements = new double[21, 2];
			foreach (TransitsToNatal.listOfPlanets current in planetsInOrder)
			{
				int keyCount = current.KeyCount;
				// The skipped keys depend on BoolHelioFlagOnce, not on the flag that chose the
				// source rows above. Key 14 is skipped when it is set, and key 11 when it is not.
				if (astroGlobals.BoolHelioFlagOnce)
				{
					if (keyCount == 10 || keyCount == 12 || keyCount == 13 || keyCount == 14 || keyCount == 16)
					{
						continue;
					}
				}
				else if (keyCount == 10 || keyCount == 12 || keyCount == 13 || keyCount == 11 || keyCount == 16)
				{
					continue;
				}
				double planetHousePosition = current.PlanetHousePosition;
				// Each whole house number starts a 30° sector at 240 + 30 × house. For example,
				// house position 3.5 gives 330°, and house 1 starts at 270°, left of centre.
				int houseAngle = checked((int)Math.Round(240.0 + Conversion.Fix(planetHousePosition) * 30.0));
				// This counts every point with the same whole house number, including the current
				// one and points the key filter skips.
				int planetsInHouse = 0;
				foreach (TransitsToNatal.listOfPlanets other in planetsToCount)
				{
					if (Conversion.Fix(planetHousePosition) == Conversion.Fix(other.PlanetHousePosition))
					{
						planetsInHouse++;
					}
				}
				double planetHousePosition2 = current.PlanetHousePosition;
				// The fractional part of the house position is spread over the first 24° of the
				// sector. For example, 3.5 gives 12°.
				double houseOffset = (planetHousePosition2 - Conversion.Fix(planetHousePosition2)) * 24.0;
				double angle;
				// With fewer than 5 points in the house, an offset of 3° or less is raised to 4°,
				// so the glyph keeps off the cusp. With 5 or more, every glyph starts at 2.8° and
				// is spread only by the 6° rule below.
				if (planetsInHouse < 5)
				{
					if (houseOffset > 3.0)
					{
						angle = houseAngle + houseOffset;
					}
					else
					{
						angle = checked(houseAngle + 4);
					}
				}
				else
				{
					angle = houseAngle + 2.8;
				}
				int houseIndex = checked((int)Math.Round(Conversion.Fix(planetHousePosition)));
				int previousIndex = checked((int)Math.Round(Conversion.Fix(planetHousePosition - 1.0)));
				// If this house already holds a glyph, the new one goes at least 6° past it.
				// Otherwise, a glyph less than 6° ahead of the last one in the previous house is
				// moved 5° on.
				if (Conversion.Fix(housePlacements[houseIndex, 0]) == houseIndex)
				{
					if (!(angle > housePlacements[houseIndex, 1] + 6.0))
					{
						angle = housePlacements[houseIndex, 1] + 6.0;
					}
				}
				else if (housePlacements[previousIndex, 1] != 0.0 && angle > housePlacements[previousIndex, 1] && angle - housePlacements[previousIndex, 1] < 6.0)
				{
					angle += 5.0;
				}
				// These are recorded before the sync filter below, so a point it hides still
				// pushes later glyphs along.
				housePlacements[houseIndex, 0] = planetHousePosition;
				housePlacements[houseIndex, 1] = angle;
				// Slot 1 keeps the true longitude for the sign and minute text. angle is only the
				// drawing position.
				positions[1] = current.PlanetValue;
				// x uses sin and y uses cos, so 0° is straight below the centre and 270° is to its
				// left, because screen y grows downward. checked makes an out-of-range coordinate
				// throw rather than wrap.
				int posX = checked((int)Math.Round(Math.Round(glyphRadius * Math.Sin(angle * 0.017453292519943295) + cx, 3)));
				int posY = checked((int)Math.Round(Math.Round(glyphRadius * Math.Cos(angle * 0.017453292519943295) + cy, 3)));
				// With sync on, a null aspect list or a list with no matching entry skips the
				// point. A point is drawn when its glyph matches either the transiting or the
				// natal side of an aspect.
				if (RadCheckBoxSyncWithChart.IsChecked)
				{
					if (astroFinance.NewaddlistOfNatalAspectsResultsOnce == null)
					{
						continue;
					}
					bool isAspected = false;
					if (astroFinance.NewaddlistOfNatalAspectsResultsOnce.Any<TransitsToNatal.listOfNatalAspectsResultsOnce>())
					{
						foreach (TransitsToNatal.listOfNatalAspectsResultsOnce aspect in astroFinance.NewaddlistOfNatalAspectsResultsOnce)
						{
							if (Operators.CompareString(this.GetPlanetFont(new double[]
							{
							(double)keyCount
							}), aspect.TransitingPointNameorGlyph, false) == 0 || Operators.CompareString(this.GetPlanetFont(new double[]
							{
							(double)keyCount
							}), aspect.NatalPointNameorGyph, false) == 0)
							{
								isAspected = true;
								break;
							}
						}
					}
					if (!isAspected)
					{
						continue;
					}
				}
				// Text is drawn at the moved origin. ResetTransform clears the rotation before
				// anything else is drawn, so the labels stay upright.
				graphic.TranslateTransform((float)posX, (float)posY);
				graphic.DrawString(this.GetPlanetFont(new double[]
				{
				(double)keyCount
				}), astroFontPlanet, this.GetPlanetColourFromDict(keyCount, colourGlyphs), 0f, 0f, stringFormat);
				graphic.RotateTransform(36f);
				graphic.ResetTransform();
				// This is the whole degrees within the sign, padded to two digits, so 47.6° gives
				// "17".
				string text = Conversions.ToString(Conversion.Fix(current.PlanetValue % 30.0));
				text = text.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
				posX = checked((int)Math.Round(Math.Round(degreeRadius * Math.Sin(angle * 0.017453292519943295) + cx, 3)));
				posY = checked((int)Math.Round(Math.Round(degreeRadius * Math.Cos(angle * 0.017453292519943295) + cy, 3)));
				graphic.TranslateTransform((float)posX, (float)posY);
				if (this._boolBiWheel)
				{
					graphic.DrawString(text, degreeFont, Brushes.Black, 0f, 0f, stringFormat);
				}
				else
				{
					graphic.DrawString(text, degreeFont, Brushes.Black, 0f, 0f, stringFormat);
				}
				graphic.RotateTransform(36f);
				graphic.ResetTransform();
				posX = checked((int)Math.Round(Math.Round(signRadius * Math.Sin(angle * 0.017453292519943295) + cx, 3)));
				posY = checked((int)Math.Round(Math.Round(signRadius * Math.Cos(angle * 0.017453292519943295) + cy, 3)));
				graphic.TranslateTransform((float)posX, (float)posY);
				string signText = this.GetSignOfCusp(new double[]
				{
				positions[1]
				});
				Font astroFont = astroFontInside;
				Brush colourOfZodSign = this.GetColourOfZodSign(this.GetSignOfCusp(new double[]
				{
				positions[1]
				}), colourGlyphs);
				graphic.DrawString(signText, astroFont, colourOfZodSign, 0f, 0f, stringFormat);
				graphic.RotateTransform(36f);
				graphic.ResetTransform();
				posX = checked((int)Math.Round(Math.Round(minuteRadius * Math.Sin(angle * 0.017453292519943295) + cx, 3)));
				posY = checked((int)Math.Round(Math.Round(minuteRadius * Math.Cos(angle * 0.017453292519943295) + cy, 3)));
				graphic.TranslateTransform((float)posX, (float)posY);
				graphic.DrawString(this.GetMinutes(new double[]
				{
				positions[1]
				}), minuteFont, Brushes.Black, 0f, 0f, stringFormat);
				graphic.RotateTransform(36f);
				graphic.ResetTransform();
				// Aspect lines meet the point on the ring at insidedoubleAspectWh / 2.15. Only
				// drawn points are recorded, and GetAspectedPlanet reads them back.
				double aspectRadius = insidedoubleAspectWh / 2.15;
				int aspectX = checked((int)Math.Round(Math.Round(aspectRadius * Math.Sin(angle * 0.017453292519943295) + cx, 3)));
				int aspectY = checked((int)Math.Round(Math.Round(aspectRadius * Math.Cos(angle * 0.017453292519943295) + cy, 3)));
				astroFinance.InstanceOflistOfNatalPositionResultsOnce.Add(new TransitsToNatal.listOfNatalPositionResultsOnce
				{
					xPos = aspectX,
					yPos = aspectY,
					PlanetNum = current.KeyCount
				});
				// The speed is rounded to 4 places first, so a tiny negative speed draws no
				// retrograde mark.
				if (Math.Round(current.PlanetSpeed, 4) < 0.0)
				{
					posX = checked((int)Math.Round(Math.Round(retrogradeRadius * Math.Sin(angle * 0.017453292519943295) + cx, 3)));
					posY = checked((int)Math.Round(Math.Round(retrogradeRadius * Math.Cos(angle * 0.017453292519943295) + cy, 3)));
					graphic.TranslateTransform((float)posX, (float)posY);
					graphic.DrawString(">", astroFontInside, Brushes.Black, 0f, 0f, stringFormat);
					graphic.RotateTransform(36f);
					graphic.ResetTransform();
				}
			}
		}

		/// <summary>
		/// This draws the glyph of sign number interceptedSign1 at angle intDistance on
		/// dblOutsideradius, using the sin/cos layout of the planet rings. y is moved down by 5% of
		/// the font height.
		/// </summary>
		private void DrawInterceptedSign(int interceptedSign1, double dblOutsideradius, Graphics graphic, Font astroFont, double cx, double cy, int intDistance, StringFormat stringFormat, bool colourGlyphs)
		{
			double num = checked((int)Math.Round(Math.Round(dblOutsideradius * Math.Sin((double)intDistance * 0.017453292519943295) + cx, 3)));
			double extraY = checked((int)Math.Round(Math.Round(dblOutsideradius * Math.Cos((double)intDistance * 0.017453292519943295) + cy, 3)));
			graphic.TranslateTransform((float)num, (float)(extraY + astroFont.Height * 0.05));
			graphic.DrawString(this.GetZodiacSign(interceptedSign1), astroFont, this.GetColourOfZodSign(this.GetZodiacSign(interceptedSign1), colourGlyphs), 0f, 0f, stringFormat);
			graphic.ResetTransform();
		}

		/// <summary>
		/// Sign numbers 1..12 map to the letters a..l, in the same order as the 30° bands of
		/// GetSignOfCusp. Any other number gives an empty string.
		/// </summary>
		private string GetZodiacSign(int intSign)
		{
			if (intSign == 1)
			{
				return "a";
			}
			if (intSign == 2)
			{
				return "b";
			}
			if (intSign == 3)
			{
				return "c";
			}
			if (intSign == 4)
			{
				return "d";
			}
			if (intSign == 5)
			{
				return "e";
			}
			if (intSign == 6)
			{
				return "f";
			}
			if (intSign == 7)
			{
				return "g";
			}
			if (intSign == 8)
			{
				return "h";
			}
			if (intSign == 9)
			{
				return "i";
			}
			if (intSign == 10)
			{
				return "j";
			}
			if (intSign == 11)
			{
				return "k";
			}
			if (intSign != 12)
			{
				return "";
			}
			return "l";
		}

		/// <summary>
		/// Aspect angles are matched exactly into colour classes 0..4. Any other angle, such as
		/// 89.5, gives -1.
		/// </summary>
		private int GetColourofAspectLine(double aspect)
		{
			if (aspect == 0.0 | aspect == 90.0 | aspect == 180.0)
			{
				return 0;
			}
			if (aspect == 45.0 | aspect == 135.0)
			{
				return 1;
			}
			if (aspect == 60.0 | aspect == 120.0)
			{
				return 2;
			}
			if (aspect == 15.0 | aspect == 30.0 | aspect == 150.0 | aspect == 165.0 | aspect == 75.0 | aspect == 105.0)
			{
				return 3;
			}
			if (aspect == 18.0 | aspect == 36.0 | aspect == 72.0 | aspect == 144.0)
			{
				return 4;
			}
			return -1;
		}

		/// <summary>
		/// This maps a longitude to the letter of its 30° band, so 47.6 gives b. 360 is taken off
		/// once, so values from 720 up, and negative values, give an empty string. The subtraction
		/// writes into the array that is passed in.
		/// </summary>
		private string GetSignOfCusp(params double[] cusps)
		{
			if (cusps[0] >= 360.0)
			{
				cusps[0] -= 360.0;
			}
			if (cusps[0] >= 0.0 & cusps[0] < 30.0)
			{
				return "a";
			}
			if (cusps[0] >= 30.0 & cusps[0] < 60.0)
			{
				return "b";
			}
			if (cusps[0] >= 60.0 & cusps[0] < 90.0)
			{
				return "c";
			}
			if (cusps[0] >= 90.0 & cusps[0] < 120.0)
			{
				return "d";
			}
			if (cusps[0] >= 120.0 & cusps[0] < 150.0)
			{
				return "e";
			}
			if (cusps[0] >= 150.0 & cusps[0] < 180.0)
			{
				return "f";
			}
			if (cusps[0] >= 180.0 & cusps[0] < 210.0)
			{
				return "g";
			}
			if (cusps[0] >= 210.0 & cusps[0] < 240.0)
			{
				return "h";
			}
			if (cusps[0] >= 240.0 & cusps[0] < 270.0)
			{
				return "i";
			}
			if (cusps[0] >= 270.0 & cusps[0] < 300.0)
			{
				return "j";
			}
			if (cusps[0] >= 300.0 & cusps[0] < 330.0)
			{
				return "k";
			}
			if (cusps[0] >= 330.0 & cusps[0] < 360.0)
			{
				return "l";
			}
			return "";
		}

		/// <summary>
		/// This reverses GetPlanetFont for keys 0..9, 11, 14, 15 and 17. An unknown string returns
		/// 0, the same as the key 0 glyph, and keys 100..102 are not mapped back.
		/// </summary>
		private int GetPlanetValue(string planet)
		{
			if (Operators.CompareString(planet, "A", false) == 0)
			{
				return 0;
			}
			if (Operators.CompareString(planet, "B", false) == 0)
			{
				return 1;
			}
			if (Operators.CompareString(planet, "C", false) == 0)
			{
				return 2;
			}
			if (Operators.CompareString(planet, "D", false) == 0)
			{
				return 3;
			}
			if (Operators.CompareString(planet, "E", false) == 0)
			{
				return 4;
			}
			if (Operators.CompareString(planet, "F", false) == 0)
			{
				return 5;
			}
			if (Operators.CompareString(planet, "G", false) == 0)
			{
				return 6;
			}
			if (Operators.CompareString(planet, "H", false) == 0)
			{
				return 7;
			}
			if (Operators.CompareString(planet, "I", false) == 0)
			{
				return 8;
			}
			if (Operators.CompareString(planet, "J", false) == 0)
			{
				return 9;
			}
			if (Operators.CompareString(planet, "M", false) == 0)
			{
				return 11;
			}
			if (Operators.CompareString(planet, "K", false) == 0)
			{
				return 15;
			}
			if (Operators.CompareString(planet, "‰", false) == 0)
			{
				return 14;
			}
			if (Operators.CompareString(planet, "~", false) == 0)
			{
				return 17;
			}
			return 0;
		}

		/// <summary>
		/// This maps a point key to its glyph. Keys 100 and 101 are the cusp 1 and cusp 10 points
		/// added by DrawBiWheelPlanetsOutsideTransiting. Unlisted keys, such as 10, 12, 13 and 16,
		/// give an empty string.
		/// </summary>
		private string GetPlanetFont(params double[] planet)
		{
			double num = planet[0];
			if (num == 0.0)
			{
				return "A";
			}
			if (num == 1.0)
			{
				return "B";
			}
			if (num == 2.0)
			{
				return "C";
			}
			if (num == 3.0)
			{
				return "D";
			}
			if (num == 4.0)
			{
				return "E";
			}
			if (num == 5.0)
			{
				return "F";
			}
			if (num == 6.0)
			{
				return "G";
			}
			if (num == 7.0)
			{
				return "H";
			}
			if (num == 8.0)
			{
				return "I";
			}
			if (num == 9.0)
			{
				return "J";
			}
			if (num == 14.0)
			{
				return "‰";
			}
			if (num == 17.0)
			{
				return "~";
			}
			if (num == 15.0)
			{
				return "K";
			}
			if (num == 11.0)
			{
				return "M";
			}
			if (num == 100.0)
			{
				return "ž";
			}
			if (num == 101.0)
			{
				return "X";
			}
			if (num == 102.0)
			{
				return "‘";
			}
			return "";
		}

		/// <summary>
		/// When colourGlyphs is true, every glyph is black. The colour table is used only when it
		/// is false, and keys above 10 get black.
		/// </summary>
		private Brush GetPlanetColourFromDict(int intPlanet, bool colourGlyphs)
		{
			if (colourGlyphs)
			{
				return Brushes.Black;
			}
			switch (intPlanet)
			{
			case 0:
				return Brushes.Gold;
			case 1:
				return this._moonColour;
			case 2:
				return Brushes.Purple;
			case 3:
				return Brushes.Green;
			case 4:
				return this._redColour;
			case 5:
				return this._jupiterColour;
			case 6:
				return this._saturnColour;
			case 7:
				return Brushes.DarkBlue;
			case 8:
				return Brushes.DarkGreen;
			case 9:
				return Brushes.DarkSlateBlue;
			case 10:
				return Brushes.DarkSlateBlue;
			case 11:
				return Brushes.Black;
			default:
				return Brushes.Black;
			}
		}

		private Color GetPlanetColour(int intPlanet, bool colourGlyphs)
		{
			switch (intPlanet)
			{
			case 0:
				return Color.Gold;
			case 1:
				return this._moonColourAspect;
			case 2:
				return Color.Purple;
			case 3:
				return Color.Green;
			case 4:
				return this._redColourAspect;
			case 5:
				return this._jupiterColourAspect;
			case 6:
				return this._saturnColourAspect;
			case 7:
				return Color.DarkBlue;
			case 8:
				return Color.DarkGreen;
			case 9:
				return Color.DarkSlateBlue;
			case 10:
				return Color.DarkSlateBlue;
			case 11:
				return Color.Black;
			default:
				return Color.Black;
			}
		}

		/// <summary>
		/// Minutes are the fractional degree times 60, rounded. For example, 47.6 gives 36'. A
		/// fraction worth 59.5 minutes or more rounds to 60'.
		/// </summary>
		private string GetMinutes(params double[] cusps)
		{
			double d = (cusps[0] - Conversion.Fix(cusps[0])) * 60.0;
			int num = checked((int)Math.Round(d));
			string text = Conversions.ToString(num);
			text = text.Replace(".", "");
			return text.PadLeft(2, '0') + "'";
		}

		/// <summary>
		/// Letters are coloured in groups of every fourth sign: a, e and i are red; d, h and l are
		/// blue; c, g and k are light green; all others are dark khaki. When none is true,
		/// everything is black.
		/// </summary>
		private Brush GetColourOfZodSign(string strZod, bool none)
		{
			if (!none)
			{
				if (Operators.CompareString(strZod, "e", false) == 0 | Operators.CompareString(strZod, "a", false) == 0 | Operators.CompareString(strZod, "i", false) == 0)
				{
					return Brushes.Red;
				}
				if (Operators.CompareString(strZod, "h", false) == 0 | Operators.CompareString(strZod, "l", false) == 0 | Operators.CompareString(strZod, "d", false) == 0)
				{
					return Brushes.Blue;
				}
				if (Operators.CompareString(strZod, "c", false) == 0 | Operators.CompareString(strZod, "g", false) == 0 | Operators.CompareString(strZod, "k", false) == 0)
				{
					return Brushes.LightGreen;
				}
				return Brushes.DarkKhaki;
			}
			return Brushes.Black;
		}

		/// <summary>
		/// The aspect anchor is set to the first recorded position with this key. If nothing
		/// matches, _plAspectx and _pLaspecty keep their previous values.
		/// </summary>
		private void GetAspectedPlanet(int planetNum)
		{
			using (List<TransitsToNatal.listOfNatalPositionResultsOnce>.Enumerator enumerator = astroFinance.InstanceOflistOfNatalPositionResultsOnce.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					TransitsToNatal.listOfNatalPositionResultsOnce current = enumerator.Current;
					if (current.PlanetNum == planetNum)
					{
						this._plAspectx = current.xPos;
						this._pLaspecty = current.yPos;
						break;
					}
				}
			}
		}
	}
}
