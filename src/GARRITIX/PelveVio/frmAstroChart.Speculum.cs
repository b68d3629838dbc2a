using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GARRITIX.PelveVio.CalcSelectedAspects;
namespace GARRITIX.PelveVio
{
	internal partial class frmAstroChart : Telerik.WinControls.UI.RadForm
	{
		/// <summary>
		/// Rebuilds the planet and house-cusp lists for the chart type in _trSecSa. A type other
		/// than Natal, Transit, Solar Return, Secondary or Solar Arc leaves both lists empty.
		/// </summary>
		void GetSpeculum()
		{
			// Both lists are cleared first, so calling this again replaces the rows instead of
			// appending duplicates.
			astroFinance.InstanceOfSpeculumOnce.Clear();
			astroFinance.InstanceOfHouseCuspsOnce.Clear();

			// A time must be selected. An empty time picker throws here, because it reads the
			// nullable's Value.
			DateTime gDate = RadTimePickerChartTime.Value.Value;

			DateTime myDate = RadDateTimePickerChartDate.Value;
			// Converting through the short date string drops the date picker's time part. The time
			// picker then supplies the time, e.g. 5 Mar plus 14:30 gives 5 Mar 14:30.
			DateTime sDte = Conversions.ToDate(myDate.ToShortDateString());
			sDte = sDte.Add(gDate.TimeOfDay);

			astroGlobals.SpeculumDetails = _trSecSa + " " + sDte.ToLongDateString() + " " + sDte.ToShortTimeString();
			long i = 0L;
			double _RA, _Planetlat, _PlanetSpeedLong, _PlanetRA, _PlanetDeclination, _PlanetRASpeed;
			string pText, sngln;
			// A null chart type is treated as empty, so no case matches.
			switch (_trSecSa ?? "")
			{
				case "Natal":
					{
						if (astroGlobals.BoolHelioFlagOnce)
						{
							i = 0L;
							// A Sun longitude of exactly 0.0 is taken as "nothing calculated". All
							// planet rows are skipped, but the house cusps below are still added.
							if (!(astroChartCalcs.PlanetsPositions[i, 0, 0, 0] == 0.0))
							{
								astroChartCalcs.planets _p11;
								_p11 = astroChartCalcs.planets.Sun;
								do
								{
									// i is the array row and advances with the enum even for
									// skipped bodies, so row i always belongs to enum value _p11.
									if (_p11 != astroChartCalcs.planets.SE_EARTH)
									{
										//Planet Long
										_RA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositions[i, 0, 0, 0], 4.0);
										_Planetlat = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositions[i, 1, 0, 0], 4.0);
										_PlanetSpeedLong = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositions[i, 0, 1, 0], 4.0);
										_PlanetRA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsRect[i, 0, 0], 4.0);
										_PlanetDeclination = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsRect[i, 1, 0], 4.0);
										_PlanetRASpeed = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsRect[i, 0, 1], 4.0);
										pText = calcSelectedAspects.get_planet_font2((int)_p11);
										// Bodies with no glyph from get_planet_font2 get no row,
										// but their array row is still consumed.
										if (!string.IsNullOrEmpty(pText))
										{
											// Degree within the sign: Fix truncates, then mod 30.
											// For example, 45.75 gives 15, so "15;", and 7.2 gives
											// 7, padded to "07;".
											sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
											if (Conversions.ToDouble(sngln) < 10.0)
											{
												sngln = sngln.PadLeft(2, '0');
											}
											sngln += ";";
											astroFinance.InstanceOfSpeculumOnce.Add(new TransitsToNatal.speculum
											{
												Planet = (int)_p11,
												PlanetLongText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA),
												PlanetName = calcSelectedAspects.get_planet_font2((int)_p11),
												PlanetLong = _RA,
												Planetlat = _Planetlat,
												PlanetSpeedLong = _PlanetSpeedLong,
												PlanetRA = _PlanetRA,
												PlanetDeclination = _PlanetDeclination,
												PlanetRASpeed = _PlanetRASpeed
											});
										}
									}

									i++;
									_p11++;
								}
								while ((int)_p11 <= 17);
							}
						}
						else
						{
							// Row 2 is paired with SE_MERCURY, so earlier rows are never read and
							// there is no Earth check in this loop.
							i = 2L;
							astroChartCalcs.planets _p12;
							_p12 = astroChartCalcs.planets.SE_MERCURY;
							do
							{
								//Planet Long
								_RA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsHelio[i, 0, 0, 0], 4.0);
								_Planetlat = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsHelio[i, 1, 0, 0], 4.0);
								_PlanetSpeedLong = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsHelio[i, 0, 1, 0], 4.0);
								// Only ecliptic values are read here, so the equatorial fields are
								// stored as zero.
								_PlanetRA = 0.0;
								_PlanetDeclination = 0.0;
								_PlanetRASpeed = 0.0;
								pText = calcSelectedAspects.get_planet_font2((int)_p12);
								if (!string.IsNullOrEmpty(pText))
								{
									sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
									if (Conversions.ToDouble(sngln) < 10.0)
									{
										sngln = sngln.PadLeft(2, '0');
									}
									sngln += ";";
									astroFinance.InstanceOfSpeculumOnce.Add(new TransitsToNatal.speculum
									{
										Planet = (int)_p12,
										PlanetLongText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA),
										PlanetName = calcSelectedAspects.get_planet_font2((int)_p12),
										PlanetLong = _RA,
										Planetlat = _Planetlat,
										PlanetSpeedLong = _PlanetSpeedLong,
										PlanetRA = _PlanetRA,
										PlanetDeclination = _PlanetDeclination,
										PlanetRASpeed = _PlanetRASpeed
									});
								}

								i++;
								_p12++;
							}
							while ((int)_p12 <= 17);
						}

						// Cusps are read from index 1, so element 0 of Hcusps is never used. Cusp
						// 13 is only reached if the array runs that far.
						int _loopTo = (int)Information.UBound(astroChartCalcs.Hcusps, 1);
						for (i = 1L; i <= _loopTo; i++)
						{
							// Reset for each cusp, so cusps other than 1, 10 and 13 carry zero in
							// these fields.
							_PlanetRA = 0.0;
							_PlanetRASpeed = 0.0;
							_RA = astroChartCalcs.RoundIt(astroChartCalcs.Hcusps[i], 4.0);
							string pCusp = Conversions.ToString(i);
							switch (i)
							{
								case 1:
									{
										// AscmcDec holds Asc, MC and Vertex at [0..2] and a second
										// value for each at [3..5].
										_PlanetRA = astroChartCalcs.AscmcDec[0];
										_PlanetRASpeed = astroChartCalcs.AscmcDec[3];
										pCusp = "1 (Asc)";
										break;
									}
								case 10:
									{
										pCusp = "10 (MC)";
										_PlanetRA = astroChartCalcs.AscmcDec[1];
										_PlanetRASpeed = astroChartCalcs.AscmcDec[4];
										break;
									}
								case 13:
									{
										_PlanetRA = astroChartCalcs.AscmcDec[2];
										_PlanetRASpeed = astroChartCalcs.AscmcDec[5];
										// The Vertex row replaces the cusp value with AscMc[3].
										_RA = astroChartCalcs.RoundIt(astroChartCalcs.AscMc[3], 4.0);
										pCusp = "Vtx";
										break;
									}
							}

							_PlanetRA = astroChartCalcs.RoundIt(_PlanetRA, 4.0);
							sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
							if (Conversions.ToDouble(sngln) < 10.0)
							{
								sngln = sngln.PadLeft(2, '0');
							}
							sngln += ";";
							// Without BoolHelioFlagOnce, HouseCuspsDec is always stored as zero.
							if (!astroGlobals.BoolHelioFlagOnce)
							{
								_PlanetRA = 0.0;
							}
							astroFinance.InstanceOfHouseCuspsOnce.Add(new TransitsToNatal.houseCusps
							{
								HouseCuspNumber = pCusp,
								HouseCuspsRA = Math.Round(_PlanetRASpeed, 4),
								HouseCuspsDec = _PlanetRA,
								HouseCusps = Conversions.ToString(_RA),
								HouseCuspText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA)
							});
						}

						break;
					}

				// Transit and Solar Return share the same "Once" arrays and produce identical
				// output.
				case "Transit":
				case "Solar Return":
					{
						if (astroGlobals.BoolHelioFlagOnce)
						{
							i = 0L;
							if (!(astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0] == 0.0))
							{
								astroChartCalcs.planets _p21;
								_p21 = astroChartCalcs.planets.Sun;
								do
								{
									if (_p21 != astroChartCalcs.planets.SE_EARTH)
									{
										//Planet Long
										_RA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0], 4.0);
										_Planetlat = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnce[i, 1, 0, 0], 4.0);
										_PlanetSpeedLong = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnce[i, 0, 1, 0], 4.0);
										_PlanetRA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnceRect[i, 0, 0], 4.0);
										_PlanetDeclination = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnceRect[i, 1, 0], 4.0);
										_PlanetRASpeed = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnceRect[i, 0, 1], 4.0);
										pText = calcSelectedAspects.get_planet_font2((int)_p21);
										if (!string.IsNullOrEmpty(pText))
										{
											sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
											if (Conversions.ToDouble(sngln) < 10.0)
											{
												sngln = sngln.PadLeft(2, '0');
											}
											sngln += ";";
											astroFinance.InstanceOfSpeculumOnce.Add(new TransitsToNatal.speculum
											{
												Planet = (int)_p21,
												PlanetLongText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA),
												PlanetName = calcSelectedAspects.get_planet_font2((int)_p21),
												PlanetLong = _RA,
												Planetlat = _Planetlat,
												PlanetSpeedLong = _PlanetSpeedLong,
												PlanetRA = _PlanetRA,
												PlanetDeclination = _PlanetDeclination,
												PlanetRASpeed = _PlanetRASpeed
											});
										}
									}

									i++;
									_p21++;
								}
								while ((int)_p21 <= 17);
							}
						}
						else
						{
							// Unlike the Natal case, this branch reads PlanetsPositionsOnce,
							// starting at row 2 with SE_MERCURY.
							i = 2L;
							astroChartCalcs.planets _p22;
							_p22 = astroChartCalcs.planets.SE_MERCURY;
							do
							{
								//Planet Long
								_RA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnce[i, 0, 0, 0], 4.0);
								_Planetlat = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnce[i, 1, 0, 0], 4.0);
								_PlanetSpeedLong = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsOnce[i, 0, 1, 0], 4.0);
								_PlanetRA = 0.0;
								_PlanetDeclination = 0.0;
								_PlanetRASpeed = 0.0;
								pText = calcSelectedAspects.get_planet_font2((int)_p22);
								if (!string.IsNullOrEmpty(pText))
								{
									sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
									if (Conversions.ToDouble(sngln) < 10.0)
									{
										sngln = sngln.PadLeft(2, '0');
									}
									sngln += ";";
									astroFinance.InstanceOfSpeculumOnce.Add(new TransitsToNatal.speculum
									{
										Planet = (int)_p22,
										PlanetLongText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA),
										PlanetName = calcSelectedAspects.get_planet_font2((int)_p22),
										PlanetLong = _RA,
										Planetlat = _Planetlat,
										PlanetSpeedLong = _PlanetSpeedLong,
										PlanetRA = _PlanetRA,
										PlanetDeclination = _PlanetDeclination,
										PlanetRASpeed = _PlanetRASpeed
									});
								}

								i++;
								_p22++;
							}
							while ((int)_p22 <= 17);
						}

						int _loopTo1 = (int)Information.UBound(astroChartCalcs.HcuspsOnce, 1);
						for (i = 1L; i <= _loopTo1; i++)
						{
							// HouseCuspsRA receives AscmcDecOnce[3..5] and HouseCuspsDec receives
							// [0..2], the same index split as in the Natal case.
							_PlanetDeclination = 0.0;
							_PlanetRA = 0.0;
							_RA = astroChartCalcs.RoundIt(astroChartCalcs.HcuspsOnce[i], 4.0);
							string pCusp = Conversions.ToString(i);
							switch (i)
							{
								case 1:
									{
										_PlanetRA = astroChartCalcs.AscmcDecOnce[0];
										_PlanetDeclination = astroChartCalcs.AscmcDecOnce[3];
										pCusp = "1 (Asc)";
										break;
									}
								case 10:
									{
										pCusp = "10 (MC)";
										_PlanetRA = astroChartCalcs.AscmcDecOnce[1];
										_PlanetDeclination = astroChartCalcs.AscmcDecOnce[4];
										break;
									}
								case 13:
									{
										_PlanetRA = astroChartCalcs.AscmcDecOnce[2];
										_PlanetDeclination = astroChartCalcs.AscmcDecOnce[5];
										_RA = astroChartCalcs.RoundIt(astroChartCalcs.AscmcOnce[3], 4.0);
										pCusp = "Vtx";
										break;
									}
							}

							_PlanetRA = astroChartCalcs.RoundIt(_PlanetRA, 4.0);
							sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
							if (Conversions.ToDouble(sngln) < 10.0)
							{
								sngln = sngln.PadLeft(2, '0');
							}
							sngln += ";";
							if (!astroGlobals.BoolHelioFlagOnce)
							{
								_PlanetRA = 0.0;
							}
							astroFinance.InstanceOfHouseCuspsOnce.Add(new TransitsToNatal.houseCusps
							{
								HouseCuspNumber = pCusp,
								HouseCuspsRA = Math.Round(_PlanetDeclination, 4),
								HouseCuspsDec = _PlanetRA,
								HouseCusps = Conversions.ToString(_RA),
								HouseCuspText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA)
							});
						}

						break;
					}

				case "Secondary":
					{
						// i is still 0 from its declaration, so this check reads the Sun's row.
						// Here both planets and cusps depend on it, so a 0.0 Sun longitude leaves
						// both lists empty.
						if (!(astroChartCalcs.PlanetsPositionsProgressed[i, 0, 0, 0] == 0.0))
						{
							astroChartCalcs.planets _p32;
							_p32 = astroChartCalcs.planets.Sun;
							do
							{
								if (_p32 != astroChartCalcs.planets.SE_EARTH)
								{
									//Planet Long
									_RA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsProgressed[i, 0, 0, 0], 4.0);
									_Planetlat = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsProgressed[i, 1, 0, 0], 4.0);
									_PlanetSpeedLong = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsProgressed[i, 0, 1, 0], 4.0);
									_PlanetRA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsProgressedRect[i, 0, 0], 4.0);
									_PlanetDeclination = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsProgressedRect[i, 1, 0], 4.0);
									_PlanetRASpeed = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsProgressedRect[i, 0, 1], 4.0);
									pText = calcSelectedAspects.get_planet_font2((int)_p32);
									if (!string.IsNullOrEmpty(pText))
									{
										sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
										if (Conversions.ToDouble(sngln) < 10.0)
										{
											sngln = sngln.PadLeft(2, '0');
										}
										sngln += ";";
										astroFinance.InstanceOfSpeculumOnce.Add(new TransitsToNatal.speculum
										{
											Planet = (int)_p32,
											PlanetLongText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA),
											PlanetName = calcSelectedAspects.get_planet_font2((int)_p32),
											PlanetLong = _RA,
											Planetlat = _Planetlat,
											PlanetSpeedLong = _PlanetSpeedLong,
											PlanetRA = _PlanetRA,
											PlanetDeclination = _PlanetDeclination,
											PlanetRASpeed = _PlanetRASpeed
										});
									}
								}

								i++;
								_p32++;
							}
							while ((int)_p32 <= 17);

							int _loopTo2 = (int)Information.UBound(astroChartCalcs.HcuspsOnceProgressed, 1);
							for (i = 1L; i <= _loopTo2; i++)
							{
								_PlanetDeclination = 0.0;
								_PlanetRA = 0.0;
								_RA = astroChartCalcs.RoundIt(astroChartCalcs.HcuspsOnceProgressed[i], 4.0);
								string pCusp = Conversions.ToString(i);
								switch (i)
								{
									case 1:
										{
											_PlanetRA = astroChartCalcs.AscmcDecOnceProgressed[0];
											_PlanetDeclination = astroChartCalcs.AscmcDecOnceProgressed[3];
											pCusp = "1 (Asc)";
											break;
										}
									case 10:
										{
											pCusp = "10 (MC)";
											_PlanetRA = astroChartCalcs.AscmcDecOnceProgressed[1];
											_PlanetDeclination = astroChartCalcs.AscmcDecOnceProgressed[4];
											break;
										}
									case 13:
										{
											_PlanetRA = astroChartCalcs.AscmcDecOnceProgressed[2];
											_PlanetDeclination = astroChartCalcs.AscmcDecOnceProgressed[5];
											_RA = astroChartCalcs.RoundIt(astroChartCalcs.AscmcOnceProgressed[3], 4.0);
											pCusp = "Vtx";
											break;
										}
								}

								_PlanetRA = astroChartCalcs.RoundIt(_PlanetRA, 4.0);
								sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
								if (Conversions.ToDouble(sngln) < 10.0)
								{
									sngln = sngln.PadLeft(2, '0');
								}
								sngln += ";";
								if (!astroGlobals.BoolHelioFlagOnce)
								{
									_PlanetRA = 0.0;
								}
								astroFinance.InstanceOfHouseCuspsOnce.Add(new TransitsToNatal.houseCusps
								{
									HouseCuspNumber = pCusp,
									HouseCuspsRA = Math.Round(_PlanetDeclination, 4),
									HouseCuspsDec = _PlanetRA,
									HouseCusps = Conversions.ToString(_RA),
									HouseCuspText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA)
								});
							}
						}

						break;
					}

				case "Solar Arc":
					{
						// Solar Arc only produces rows when BoolHelioFlagOnce is set. Otherwise
						// both lists stay empty.
						if (astroGlobals.BoolHelioFlagOnce)
						{
							i = 0L;
							if (!(astroChartCalcs.PlanetsPositions[i, 0, 0, 0] == 0.0))
							{
								//Planet Long
								astroChartCalcs.planets _p33;
								_p33 = astroChartCalcs.planets.Sun;
								do
								{
									// Cleared on every pass so the Sun's values never carry over
									// to the other bodies, which keep zero latitude, speed and
									// equatorial values.
									_PlanetSpeedLong = 0.0;
									_Planetlat = 0.0;
									_Planetlat = 0.0;
									_PlanetRA = 0.0;
									_PlanetDeclination = 0.0;
									_PlanetRASpeed = 0.0;
									if (_p33 != astroChartCalcs.planets.SE_EARTH)
									{
										if (_p33 == astroChartCalcs.planets.Sun)
										{
											_Planetlat = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositions[i, 1, 0, 0], 4.0);
											_PlanetSpeedLong = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositions[i, 0, 1, 0], 4.0);
											_PlanetRA = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsRect[i, 0, 0], 4.0);
											_PlanetDeclination = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsRect[i, 1, 0], 4.0);
											_PlanetRASpeed = astroChartCalcs.RoundIt(astroChartCalcs.PlanetsPositionsRect[i, 0, 1], 4.0);
										}
										pText = calcSelectedAspects.get_planet_font2((int)_p33);
										// Longitudes up to 180 are lifted by 360 before the arc is
										// added. For example, 100 plus 360 plus an arc of 30 gives
										// 490, which wraps to 130. The single wrap below only
										// brings the result under 360 while the sum stays below
										// 720.
										if (astroChartCalcs.PlanetsPositions[i, 0, 0, 0] <= 180.0)
										{
											_RA = astroChartCalcs.PlanetsPositions[i, 0, 0, 0] + 360.0;
										}
										else
										{
											_RA = astroChartCalcs.PlanetsPositions[i, 0, 0, 0];
										}

										_RA += _SAValue;
										if (_RA < 0.0)
										{
											_RA = 360.0 + _RA;
										}
										// The test is strictly greater than, so a result of
										// exactly 360 is kept as 360.
										if (_RA > 360.0)
										{
											_RA -= 360.0;
										}
										if (!string.IsNullOrEmpty(pText))
										{
											sngln = Conversions.ToString(Conversion.Fix(_RA) % 30.0);
											if (Conversions.ToDouble(sngln) < 10.0)
											{
												sngln = sngln.PadLeft(2, '0');
											}
											sngln += ";";
											astroFinance.InstanceOfSpeculumOnce.Add(new TransitsToNatal.speculum
											{
												Planet = (int)_p33,
												PlanetLongText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA),
												PlanetName = calcSelectedAspects.get_planet_font2((int)_p33),
												PlanetLong = _RA,
												Planetlat = _Planetlat,
												PlanetSpeedLong = _PlanetSpeedLong,
												PlanetRA = _PlanetRA,
												PlanetDeclination = _PlanetDeclination,
												PlanetRASpeed = _PlanetRASpeed
											});
										}
									}

									i++;
									_p33++;
								}
								while ((int)_p33 <= 17);
							}

							int _loopTo3 = (int)Information.UBound(astroChartCalcs.Hcusps, 1);
							for (i = 1L; i <= _loopTo3; i++)
							{
								_PlanetRA = 0d;
								// Every cusp is shifted by the same _SAValue as the planets.
								_RA = astroChartCalcs.RoundIt(astroChartCalcs.Hcusps[i], 4d) + _SAValue;

								string pCusp = Conversions.ToString(i);
								switch (i)
								{
									case 1:
										{
											pCusp = "1 (Asc)";
											break;
										}
									case 10:
										{
											pCusp = "10 (MC)";
											break;
										}
									case 13:
										{
											// The Vertex is taken from AscMc[3] without the arc
											// added.
											_RA = astroChartCalcs.RoundIt(astroChartCalcs.AscMc[3], 4d);
											pCusp = "Vtx";
											break;
										}
								}

								// Wraps only once in each direction, so the arc must keep the sum
								// within -360 to 720.
								if (_RA < 0d)
								{
									_RA = 360d + _RA;
								}
								if (Conversions.ToDouble(_RA) > 360d)
								{
									_RA = Conversions.ToDouble(_RA) - 360d;
								}
								sngln = Conversions.ToString(Conversion.Fix(_RA) % 30d);
								if (Conversions.ToDouble(sngln) < 10d)
								{
									sngln = sngln.PadLeft(2, '0');
								}
								sngln += ";";
								if (!astroGlobals.BoolHelioFlagOnce)
								{
									_PlanetRA = 0.0;
								}
								astroFinance.InstanceOfHouseCuspsOnce.Add(new TransitsToNatal.houseCusps
								{
									HouseCuspNumber = pCusp,
									HouseCuspsDec = _PlanetRA,
									HouseCusps = Conversions.ToString(_RA),
									HouseCuspText = sngln + calcSelectedAspects.GetSignOfPlanet(_RA) + GetMinutes(_RA)
								});
							}
						}

						break;
					}
			}
		}

		/// <summary>
		/// Turns a planet number into its enum name with any "SE_" prefix removed, e.g. SE_MERCURY
		/// becomes "MERCURY". Values Sun through 20 are walked in order.
		/// </summary>
		string GetPlanetName(int planetNum)
		{
			string pn = "";
			string pname = "";

			astroChartCalcs.planets _p = astroChartCalcs.planets.Sun;
			do
			{
				if (planetNum == (int)_p)
				{
					// A number in range with no named enum member comes back as its digits, since
					// Enum.ToString falls back to the numeric value.
					pn = _p.ToString();
					return pn.StartsWith("SE_") ? pn.Remove(0, 3) : pn;
				}
				_p++;
			}
			while ((int)_p <= 20);

			if (pn == "")
			{
				return Conversions.ToString(pname == "-");
			}
			return pname;
		}
	}
}
