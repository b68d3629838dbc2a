using GARRITIX.PelveVio;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio
{

	internal partial class frmAstroChart : RadForm
	{
		/// <summary>
		/// Steps the chart forward by the spin-editor amount in the unit chosen in
		/// RadDropDownListDayMonthYears, writes the new moment back into both pickers and
		/// recomputes the chart. The Previous handler is its mirror with the amount negated.
		/// </summary>
		private void RadToggleButtonNext_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			// Setting IsChecked back to false near the end raises this event again. This guard
			// turns that second call into a no-op.
			if (RadToggleButtonNext.IsChecked)
			{
				_boolStop = true;
				_boolFinished = true;
				GetGridColumnsGroupings();
				Cursor = Cursors.WaitCursor;
				// The list is emptied before GetAstroDetails runs, so the new chart does not start
				// with the previous chart's natal results.
				astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
				// BoolHelioFlagOnce is set true when Geo is checked, and _helio always holds its
				// opposite. GetHouseCuspsAndPlanetsOnce picks its calculation flag from
				// BoolHelioFlagOnce.
				if (RadRadioButtonGeo.IsChecked)
				{
					astroGlobals.BoolHelioFlagOnce = true;
					_helio = false;
				}
				else
				{
					astroGlobals.BoolHelioFlagOnce = false;
					_helio = true;
				}

				DateTime dtm_Time, dtm_Date, dtm_SetTo;
				dtm_Time = Conversions.ToDate(RadTimePickerChartTime.Value);
				dtm_Date = RadDateTimePickerChartDate.Value;
				// The round trip through the short date string drops the time part of the date
				// picker. It parses back correctly because both steps use the same current
				// culture.
				dtm_SetTo = Conversions.ToDate(dtm_Date.ToShortDateString());
				dtm_SetTo = dtm_SetTo.Add(dtm_Time.TimeOfDay);
				// Days, hours, minutes and seconds take fractional amounts. Months and years go
				// through Convert.ToInt32, which rounds ties to even, so 2.5 becomes 2 and 3.5
				// becomes 4. AddMonths clamps the day, so 31 January plus one month lands on 28 or
				// 29 February. Any other unit text leaves the moment unchanged.
				if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Days")
					dtm_SetTo = dtm_SetTo.AddDays(Convert.ToDouble(RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Months")
					dtm_SetTo = dtm_SetTo.AddMonths(Convert.ToInt32(RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Years")
					dtm_SetTo = dtm_SetTo.AddYears(Convert.ToInt32(RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Hours")
					dtm_SetTo = dtm_SetTo.AddHours(Convert.ToDouble(RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Minutes")
					dtm_SetTo = dtm_SetTo.AddMinutes(Convert.ToDouble(RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Seconds")
					dtm_SetTo = dtm_SetTo.AddSeconds(Convert.ToDouble(RadSpinEditorDays.Value));

				// The date picker gets only the date part, while the time picker gets the full
				// moment.
				RadDateTimePickerChartDate.Value = dtm_SetTo.Date;
				RadTimePickerChartTime.Value = dtm_SetTo;

				// The fields are read back from the pickers, so GetAstroDetails sees exactly what
				// the controls show. Value.Value throws if the time picker holds null.
				_chartDate = RadDateTimePickerChartDate.Value;
				_chartTime = RadTimePickerChartTime.Value.Value;
				_chartHouseSystem = ComboBoxHouseSystem.SelectedItem.Text;
				if (_boolAlwaysRefreshAspects)
					GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
				else
					GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);

				RadPanelAstro.Refresh();
				Cursor = Cursors.Default;
				RadToggleButtonNext.IsChecked = false;

				ResetGridColumnGroupingAndSortingAndLayout();
				_boolFinished = true;
			}
		}

		/// <summary>
		/// Same steps as the Next handler, with the amount negated before conversion. Ties
		/// therefore still round to even: -2.5 becomes -2.
		/// </summary>
		private void RadToggleButtonPrevious_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (RadToggleButtonPrevious.IsChecked)
			{
				_boolStop = true;
				_boolFinished = true;
				GetGridColumnsGroupings();
				Cursor = Cursors.WaitCursor;
				astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
				if (RadRadioButtonGeo.IsChecked)
				{
					astroGlobals.BoolHelioFlagOnce = true;
					_helio = false;
				}
				else
				{
					astroGlobals.BoolHelioFlagOnce = false;
					_helio = true;
				}


				DateTime dtm_Time, dtm_Date, dtm_SetTo;
				dtm_Time = Conversions.ToDate(RadTimePickerChartTime.Value);
				dtm_Date = RadDateTimePickerChartDate.Value;
				dtm_SetTo = Conversions.ToDate(dtm_Date.ToShortDateString());
				dtm_SetTo = dtm_SetTo.Add(dtm_Time.TimeOfDay);
				if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Days")
					dtm_SetTo = dtm_SetTo.AddDays(Convert.ToDouble(-RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Months")
					dtm_SetTo = dtm_SetTo.AddMonths(Convert.ToInt32(-RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Years")
					dtm_SetTo = dtm_SetTo.AddYears(Convert.ToInt32(-RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Hours")
					dtm_SetTo = dtm_SetTo.AddHours(Convert.ToDouble(-RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Minutes")
					dtm_SetTo = dtm_SetTo.AddMinutes(Convert.ToDouble(-RadSpinEditorDays.Value));
				else if ((string)RadDropDownListDayMonthYears.SelectedItem.Text == "Seconds")
					dtm_SetTo = dtm_SetTo.AddSeconds(Convert.ToDouble(-RadSpinEditorDays.Value));

				RadDateTimePickerChartDate.Value = dtm_SetTo.Date;
				RadTimePickerChartTime.Value = dtm_SetTo;

				_chartDate = RadDateTimePickerChartDate.Value;
				_chartTime = RadTimePickerChartTime.Value.Value;
				_chartHouseSystem = ComboBoxHouseSystem.SelectedItem.Text;
				if (_boolAlwaysRefreshAspects == true)
					GetAstroDetails(_chartDate, true, _chartTime, _chartHouseSystem);
				else
					GetAstroDetails(_chartDate, false, _chartTime, _chartHouseSystem);

				RadPanelAstro.Refresh();
				// Unchecking here re-raises this event. The IsChecked guard above ignores that
				// call.
				RadToggleButtonPrevious.IsChecked = false;
				Cursor = Cursors.Default;

				ResetGridColumnGroupingAndSortingAndLayout();
				_boolFinished = true;
			}
		}

		private void RadMenuItemNewSRLocation_Click(object sender, EventArgs e)
		{
			My.MyProject.Forms.frmSrLocation.Show();
		}

		/// <summary>
		/// The guard keeps My.Forms from creating a new frmAstroMain instance only to close it.
		/// </summary>
		private void RadButtonExitAC_Click(object sender, EventArgs e)
		{
			if (astroFinance.IsFormOpenG("frmAstroMain") == true)
			{
				My.MyProject.Forms.frmAstroMain.Close();
			}
		}

		private void RadMenuItemUseNewSRLocation_Click(object sender, EventArgs e)
		{
			if (RadMenuItemUseNewSRLocation.IsChecked)
				RadMenuItemUseNewSRLocation.IsChecked = false;
			else
				RadMenuItemUseNewSRLocation.IsChecked = true;
		}

		/// <summary>
		/// Maps a traditional-order glyph to its index. For 0 to 13 this is the exact inverse of
		/// getPlanetFontTraditional.
		/// </summary>
		private int GetPlanetValueAspect(string planet)
		{
			// Traditional order
			switch (planet ?? "")
			{
				case "A":
					{
						return 3;
					}
				case "B":
					{
						return 0;
					}
				case "C":
					{
						return 1;
					}
				case "D":
					{
						return 2;
					}
				case "E":
					{
						return 5;
					}
				case "F":
					{
						return 7;
					}
				case "G":
					{
						return 9;
					}
				case "H":
					{
						return 10;
					}
				case "I":
					{
						return 11;
					}
				case "J":
					{
						return 12;
					}
				case "M":
					{
						return 13;
					}
				case "K":
					{
						return 8;
					}
				case "‰":
					{
						return 4;
					}
				case "~":
					{
						return 6;
					}
				// Null, unknown glyphs and "B" all give 0, so an unknown glyph sorts as index 0.
				default:
					{
						return 0;
					}
			}
		}

		/// <summary>
		/// Maps an index to its glyph by exact double equality, so a non-integer input gives "".
		/// Indexes 15 and 17 return null and other unmatched values return "". Callers compare with
		/// Operators.CompareString, which treats null the same as "".
		/// </summary>
		private string getPlanetFontTraditional(double planet)
		{
			double num = planet;
			if (num == 0.0)
			{
				return "B";
			}

			if (num == 1.0)
			{
				return "C";
			}

			if (num == 2.0)
			{
				return "D";
			}

			if (num == 3.0)
			{
				return "A";
			}

			if (num == 4.0)
			{
				return "‰";
			}

			if (num == 5.0)
			{
				return "E";
			}

			if (num == 6.0)
			{
				return "~";
			}

			if (num == 7.0)
			{
				return "F";
			}

			if (num == 8.0)
			{
				return "K";
			}

			if (num == 9.0)
			{
				return "G";
			}

			if (num == 10.0)
			{
				return "H";
			}

			if (num == 11.0)
			{
				return "I";
			}

			if (num == 12.0)
			{
				return "J";
			}

			if (num == 13.0)
			{
				return "M";
			}

			if (num != 17.0 && num != 15.0)
			{
				return num == 100.0 ? "ž" : num == 101.0 ? "X" : num == 102.0 ? "‘" : "";
			}

			return null;
		}

		/// <summary>
		/// Writes non-parallel aspects into RadGridViewAspects for the bi-wheel. Each aspect goes
		/// in the row whose "Aspect" cell equals the transiting glyph and the column named by the
		/// natal glyph.
		/// </summary>
		private void FillTradGridWithAspectsForBiWheel()
		{
			// Only column "A" is blanked here. Other cells keep their previous text until an
			// aspect is written into them.
			foreach (GridViewRowInfo grdRow in RadGridViewAspects.Rows.ToArray<GridViewRowInfo>())
				RadGridViewAspects.Rows[grdRow.Index].Cells["A"].Value = " " + Environment.NewLine + " ";

			_extraNewListAspectsSorted.Clear();
			// AddRange copies references. The entries are reference types, since their fields are
			// assigned inside foreach, so SeparationString set below also changes the entries in
			// astroFinance.ExtraNewList.
			_extraNewListAspectsSorted.AddRange(astroFinance.ExtraNewList);
			foreach (TransitsToNatal.listOfNatalAspectsResultsOnce entry in _extraNewListAspectsSorted)
			{
				string NatalPointNameorGyph = entry.NatalPointNameorGyph;
				string AspectNameorGlyph = entry.AspectNameorGlyph;
				double AspectText = entry.AspectText;
				double TransitingPointDegreeDecimal = entry.TransitingPointDegreeDecimal;
				double NatalPointDegreeDecimal = entry.NatalPointDegreeDecimal;
				string TransitingPointNameorGlyph = entry.TransitingPointNameorGlyph;
				// Aspects with glyph "z" or "{" are left to FillGridWithParallelAspects, which
				// handles only those two.
				if (!(Operators.CompareString(AspectNameorGlyph, "z", false) == 0 | Operators.CompareString(AspectNameorGlyph, "{", false) == 0))
				{
					string Separation = Conversions.ToString(Conversion.Fix(entry.Separation));
					string fixMinutes = GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects.GetMinutes(entry.Separation);
					// These are positions within a 30-degree sign. Example: transit 45.5 gives
					// 15.5 and natal 100 gives 10. With an AspectText of 60, ww becomes (15.5 +
					// 60) % 30 = 15.5, which is not below 10, so the marker is "]".
					double ww = TransitingPointDegreeDecimal % 30.0;
					double qq = NatalPointDegreeDecimal % 30.0;
					ww = (ww + AspectText) % 30.0;
					bool ApplyingAspect = false;
					bool SeparatingAspect = false;
					bool ApplyingAndSeparatingAspect = false;
					if ((RadMenuItemApplyingOnly.IsChecked) & RadMenuItemSeparatingOnly.IsChecked)
						ApplyingAndSeparatingAspect = true;
					else if ((RadMenuItemApplyingOnly.IsChecked) & !RadMenuItemSeparatingOnly.IsChecked)
						ApplyingAspect = true;
					else if ((RadMenuItemSeparatingOnly.IsChecked) & !RadMenuItemApplyingOnly.IsChecked)
						SeparatingAspect = true;
					// The marker sits between whole degrees and minutes, e.g. "3" + ":" + the
					// GetMinutes result. The filters below key on it.
					string signA = ww < qq ? ":" : "]";
					string strAspect = Separation + signA + fixMinutes;
					entry.SeparationString = strAspect;
					// In Applying-only mode any "]" entry is skipped, and in Separating-only mode
					// any ":" entry. With both or neither menu item checked, nothing is filtered.
					if (ApplyingAspect == true)
					{
						if (strAspect.Contains("]"))
							continue;
					}
					else if (SeparatingAspect == true)
					{
						if (strAspect.Contains(":"))
							continue;
					}

					// Every matching row is written, but only the first matching column. A later
					// entry for the same pair overwrites an earlier one.
					foreach (GridViewRowInfo gdRow in RadGridViewAspects.Rows.ToArray<GridViewRowInfo>())
					{
						string AspectInColumn = Conversions.ToString(gdRow.Cells["Aspect"].Value);
						if (Operators.CompareString(AspectInColumn, TransitingPointNameorGlyph, false) == 0)
						{
							foreach (GridViewDataColumn gdCol in RadGridViewAspects.Columns)
							{
								if (Operators.CompareString(gdCol.Name, NatalPointNameorGyph, false) == 0)
								{
									RadGridViewAspects.Rows[gdRow.Index].Cells[gdCol.Name].Value = AspectNameorGlyph + Environment.NewLine + strAspect;
									break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills the traditional aspect grid. First it normalises each pair's direction, then it
		/// writes each aspect into one cell per pair.
		/// </summary>
		private void FillTradGridWithAspects()
		{
			foreach (GridViewRowInfo grdRow in RadGridViewAspects.Rows.ToArray<GridViewRowInfo>())
				RadGridViewAspects.Rows[grdRow.Index].Cells["A"].Value = " " + Environment.NewLine + " ";

			_extraNewListAspectsSorted.Clear();
			_extraNewListAspectsSorted.AddRange(astroFinance.ExtraNewList);
			// Swap pass: when an entry's natal glyph has index i and its transiting glyph has a
			// higher index, names and degrees are exchanged. This makes the lower-index body the
			// transiting one. AspectText and Separation stay as they are. A swapped entry cannot
			// match again at a later i, because its new transiting body then has the lower index.
			for (var enumPlanetAspectsSpeed = planetAspectsSpeed.SE_MOON; (int)enumPlanetAspectsSpeed <= 13; enumPlanetAspectsSpeed++)
			{
				foreach (TransitsToNatal.listOfNatalAspectsResultsOnce entry in _extraNewListAspectsSorted)
				{
					string sEnumPlanetAspectsNameSpeed = getPlanetFontTraditional((double)enumPlanetAspectsSpeed);
					if ((double)enumPlanetAspectsSpeed < (double)GetPlanetValueAspect(entry.TransitingPointNameorGlyph) && Operators.CompareString(sEnumPlanetAspectsNameSpeed, entry.NatalPointNameorGyph, false) == 0 & !(Operators.CompareString(sEnumPlanetAspectsNameSpeed, entry.TransitingPointNameorGlyph, false) == 0 & Operators.CompareString(sEnumPlanetAspectsNameSpeed, entry.NatalPointNameorGyph, false) == 0))
					{
						string TransitingPointNameorGlyph = entry.TransitingPointNameorGlyph;
						string NatalPointNameorGyph = entry.NatalPointNameorGyph;
						double TransitingPointDegreeDecimal = entry.TransitingPointDegreeDecimal;
						double NatalPointDegreeDecimal = entry.NatalPointDegreeDecimal;
						entry.TransitingPointNameorGlyph = NatalPointNameorGyph;
						entry.NatalPointNameorGyph = TransitingPointNameorGlyph;
						entry.TransitingPointDegreeDecimal = NatalPointDegreeDecimal;
						entry.NatalPointDegreeDecimal = TransitingPointDegreeDecimal;
					}
				}
			}

			// These are declared outside the loop. If _trSecSa matches none of the modes, the
			// previous entry's values carry over, starting from 0.
			double added = 0.0;
			double added2 = 0.0;
			for (var enumPlanetAspectsSpeed = planetAspectsSpeed.SE_MOON; (int)enumPlanetAspectsSpeed <= 13; enumPlanetAspectsSpeed++)
			{
				string sEnumPlanetAspectsNameSpeed = getPlanetFontTraditional((double)enumPlanetAspectsSpeed);
				foreach (TransitsToNatal.listOfNatalAspectsResultsOnce entry in _extraNewListAspectsSorted)
				{
					if (Operators.CompareString(sEnumPlanetAspectsNameSpeed, entry.TransitingPointNameorGlyph, false) == 0)
					{
						string NatalPointNameorGyph = entry.NatalPointNameorGyph;
						string AspectNameorGlyph = entry.AspectNameorGlyph;
						double AspectText = entry.AspectText;
						double TransitingPointDegreeDecimal = entry.TransitingPointDegreeDecimal;
						double NatalPointDegreeDecimal = entry.NatalPointDegreeDecimal;
						int TransitingPoint = GetPlanetValue(sEnumPlanetAspectsNameSpeed);
						int NatalPoint = GetPlanetValue(NatalPointNameorGyph);
						// added is always the natal body's [.,0,1,0] slot. added2 comes from the
						// array matching the chart mode, and Solar Arc adds _SAValue.
						if (Operators.CompareString(_trSecSa, "Natal", false) == 0)
						{
							added = astroChartCalcs.PlanetsPositions[NatalPoint, 0, 1, 0];
							added2 = astroChartCalcs.PlanetsPositions[TransitingPoint, 0, 1, 0];
						}
						else if (Operators.CompareString(_trSecSa, "Transit", false) == 0 | Operators.CompareString(_trSecSa, "Solar Return", false) == 0)
						{
							added = astroChartCalcs.PlanetsPositions[NatalPoint, 0, 1, 0];
							added2 = astroChartCalcs.PlanetsPositionsOnce[TransitingPoint, 0, 1, 0];
						}
						else if (Operators.CompareString(_trSecSa, "Secondary", false) == 0)
						{
							added = astroChartCalcs.PlanetsPositions[NatalPoint, 0, 1, 0];
							added2 = astroChartCalcs.PlanetsPositionsProgressed[TransitingPoint, 0, 1, 0];
						}
						else if (Operators.CompareString(_trSecSa, "Solar Arc", false) == 0)
						{
							added = astroChartCalcs.PlanetsPositions[NatalPoint, 0, 1, 0];
							added2 = astroChartCalcs.PlanetsPositions[TransitingPoint, 0, 1, 0] + _SAValue;
						}

						if (!(Operators.CompareString(AspectNameorGlyph, "z", false) == 0 | Operators.CompareString(AspectNameorGlyph, "{", false) == 0))
						{
							string Separation = Conversions.ToString(Conversion.Fix(entry.Separation));
							string fixMinutes = GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects.GetMinutes(entry.Separation);
							double ww = TransitingPointDegreeDecimal % 30.0;
							double qq = NatalPointDegreeDecimal % 30.0;
							ww = (ww + AspectText) % 30.0;
							bool ApplyingAspect = false;
							bool SeparatingAspect = false;
							bool ApplyingAndSeparatingAspect = false;
							if ((RadMenuItemApplyingOnly.IsChecked) & RadMenuItemSeparatingOnly.IsChecked)
								ApplyingAndSeparatingAspect = true;
							else if ((RadMenuItemApplyingOnly.IsChecked) & !RadMenuItemSeparatingOnly.IsChecked)
								ApplyingAspect = true;
							else if ((RadMenuItemSeparatingOnly.IsChecked) & !RadMenuItemApplyingOnly.IsChecked)
								SeparatingAspect = true;
							// The marker from the ww/qq comparison is decided further by comparing
							// the transiting and natal values read above.
							string signA;
							if (ww < qq)
							{
								if (Math.Abs(added2) > added)
									signA = ":";
								else
									signA = "]";
							}
							else if (added2 > added)
								signA = "]";
							else
								signA = ":";

							string strAspect = Separation + signA + fixMinutes;
							entry.SeparationString = strAspect;
							if (ApplyingAspect == true)
							{
								if (strAspect.Contains("]"))
									continue;
							}
							else if (SeparatingAspect == true)
							{
								if (strAspect.Contains(":"))
									continue;
							}

							// Using binary comparison, each unordered pair lands in one cell: the
							// column of the smaller glyph and the row of the larger. A and B are
							// the exception and always go to column B, row A. The pair (B, A)
							// reaches that cell through this branch, and (A, B) reaches it through
							// the loop below.
							if ((Operators.CompareString(sEnumPlanetAspectsNameSpeed, NatalPointNameorGyph, false) <= 0) || (Operators.CompareString(sEnumPlanetAspectsNameSpeed, "B", false) == 0 & Operators.CompareString(NatalPointNameorGyph, "A", false) == 0))
							{
								if (Operators.CompareString(sEnumPlanetAspectsNameSpeed, "A", false) == 0 & Operators.CompareString(NatalPointNameorGyph, "B", false) == 0)
								{
								}
								else
								{
									foreach (GridViewDataColumn gdCol in RadGridViewAspects.Columns)
									{
										if (Operators.CompareString(gdCol.Name, sEnumPlanetAspectsNameSpeed, false) == 0)
										{
											foreach (GridViewRowInfo gdRow in RadGridViewAspects.Rows.ToArray<GridViewRowInfo>())
											{
												string AspectInColumn = Conversions.ToString(gdRow.Cells["Aspect"].Value);
												if (Operators.CompareString(AspectInColumn, NatalPointNameorGyph, false) == 0)
												{
													RadGridViewAspects.Rows[gdRow.Index].Cells[gdCol.Name].Value = AspectNameorGlyph + Environment.NewLine + strAspect;
												}
											}
										}
									}

									continue;
								}
							}

							foreach (GridViewRowInfo gdRow in RadGridViewAspects.Rows.ToArray<GridViewRowInfo>())
							{
								string AspectInColumn = Conversions.ToString(gdRow.Cells["Aspect"].Value);
								if (Operators.CompareString(AspectInColumn, sEnumPlanetAspectsNameSpeed, false) == 0)
								{
									foreach (GridViewDataColumn gdCol in RadGridViewAspects.Columns)
									{
										if (Operators.CompareString(gdCol.Name, NatalPointNameorGyph, false) == 0)
										{
											RadGridViewAspects.Rows[gdRow.Index].Cells[gdCol.Name].Value = AspectNameorGlyph + Environment.NewLine + strAspect;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes only the "z" and "{" aspects. The Applying/Separating filter is fixed once for
		/// the whole call.
		/// </summary>
		private void FillGridWithParallelAspects()
		{
			bool ApplyingAspect = false;
			bool SeparatingAspect = false;
			bool ApplyingAndSeparatingAspect = false;
			if ((RadMenuItemApplyingOnly.IsChecked) & RadMenuItemSeparatingOnly.IsChecked)
				ApplyingAndSeparatingAspect = true;
			else if ((RadMenuItemApplyingOnly.IsChecked) & !RadMenuItemSeparatingOnly.IsChecked)
				ApplyingAspect = true;
			else if ((RadMenuItemSeparatingOnly.IsChecked) & !RadMenuItemApplyingOnly.IsChecked)
				SeparatingAspect = true;
			for (var enumPlanetAspectsSpeed = planetAspectsSpeed.SE_MOON; (int)enumPlanetAspectsSpeed <= 13; enumPlanetAspectsSpeed++)
			{
				string sEnumPlanetAspectsNameSpeed = GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects.get_planet_font2((int)enumPlanetAspectsSpeed);
				// This reads astroFinance.ExtraNewList directly, so SeparationString is set on
				// those entries.
				foreach (TransitsToNatal.listOfNatalAspectsResultsOnce entry in astroFinance.ExtraNewList)
				{
					if (Operators.CompareString(sEnumPlanetAspectsNameSpeed, entry.TransitingPointNameorGlyph, false) == 0)
					{
						string NatalPointNameorGyph = entry.NatalPointNameorGyph;
						string AspectNameorGlyph = entry.AspectNameorGlyph;
						if (Operators.CompareString(AspectNameorGlyph, "z", false) == 0 | Operators.CompareString(AspectNameorGlyph, "{", false) == 0)
						{
							string Separation = Conversions.ToString(Conversion.Fix(entry.Separation));
							string fixMinutes = GARRITIX.PelveVio.CalcSelectedAspects.calcSelectedAspects.GetMinutes(entry.Separation);
							string strAspect = Separation + " " + fixMinutes;
							double TransitingPointDegreeDecimal = entry.TransitingPointDegreeDecimal;
							double NatalPointDegreeDecimal = entry.NatalPointDegreeDecimal;
							double AspectText = entry.AspectText;
							double WW = TransitingPointDegreeDecimal % 30.0;
							double QQ = NatalPointDegreeDecimal % 30.0;
							WW = (WW + AspectText) % 30.0;
							string signA;
							// Unlike the traditional grid, the marker depends only on the ww/qq
							// comparison, with no value comparison.
							if (WW < QQ)
								signA = ":";
							else
								signA = "]";
							strAspect = Separation + signA + fixMinutes;
							entry.SeparationString = strAspect;
							if (ApplyingAspect == true)
							{
								if (strAspect.Contains("]"))
									continue;
							}
							else if (SeparatingAspect == true)
							{
								if (strAspect.Contains(":"))
									continue;
							}

							// Apart from the A/B case, a pair lands in the column of the
							// binary-greater glyph and the row of the smaller. That is the mirror
							// of the cell FillTradGridWithAspects uses for the same pair.
							if ((Operators.CompareString(NatalPointNameorGyph, "B", false) == 0 & Operators.CompareString(sEnumPlanetAspectsNameSpeed, "A", false) == 0) || Operators.CompareString(NatalPointNameorGyph, sEnumPlanetAspectsNameSpeed, false) <= 0)
							{
								foreach (GridViewDataColumn gdCol in RadGridViewAspects.Columns)
								{
									if (Operators.CompareString(gdCol.Name, sEnumPlanetAspectsNameSpeed, false) == 0)
									{
										foreach (GridViewRowInfo gdRow in RadGridViewAspects.Rows.ToArray<GridViewRowInfo>())
										{
											string AspectInColumn = Conversions.ToString(gdRow.Cells["Aspect"].Value);
											if (Operators.CompareString(AspectInColumn, NatalPointNameorGyph, false) == 0)
											{
												RadGridViewAspects.Rows[gdRow.Index].Cells[gdCol.Name].Value = AspectNameorGlyph + Environment.NewLine + strAspect;
											}
										}
									}
								}

								continue;
							}

							foreach (GridViewRowInfo gdRow in RadGridViewAspects.Rows.ToArray<GridViewRowInfo>())
							{
								string AspectInColumn = Conversions.ToString(gdRow.Cells["Aspect"].Value);
								if (Operators.CompareString(AspectInColumn, sEnumPlanetAspectsNameSpeed, false) == 0)
								{
									foreach (GridViewDataColumn gdCol in RadGridViewAspects.Columns)
									{
										if (Operators.CompareString(gdCol.Name, NatalPointNameorGyph, false) == 0)
										{
											RadGridViewAspects.Rows[gdRow.Index].Cells[gdCol.Name].Value = AspectNameorGlyph + Environment.NewLine + strAspect;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
