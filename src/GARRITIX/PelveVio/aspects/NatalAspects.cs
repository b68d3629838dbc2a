/*
 * Loads aspect combinations from the NatalAspects table of the personal SQLite database into the
 * shared astroFinance combination list, then has calcAspects compute natal aspects and copies its
 * results into a second shared list for callers. Each method follows one path: query, turn each
 * row into a combinationTransitsToNatalForAspects flagged as transit-to-natal, run a calcAspects
 * routine, then replace the output list's contents. GetNatalAspects reloads on every call. The two
 * Once methods query only while astroGlobals.DoneLoadedAspectsFile is false, then set it, so later
 * calls reuse the list. A false return means reading failed and the user has already seen message
 * boxes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Data.SQLite;
using GARRITIX.PelveVio.astroMain;
using GARRITIX.PelveVio.TransitsToNatal;


namespace GARRITIX.PelveVio.aspects
{
	public class NatalAspects
	{

		/// <summary>
		/// Reloads the combination list on every call, leaving out rows whose TransitingPointValue
		/// is 100, 101 or 102. It then computes aspects for the loaded chart's date in the given
		/// coordinate system. If reading fails it returns false and calculates nothing.
		/// </summary>
		public bool GetNatalAspects(int coordSystem)
		{

			bool boolError = false;

			SQLiteConnection AcConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);


			string sqlCommand = "SELECT * FROM NatalAspects where not (TransitingPointValue =100 or TransitingPointValue =101 or TransitingPointValue =102 )";

			SQLiteCommand AcPersonalCommand = new SQLiteCommand(sqlCommand, AcConn);

			AcConn.Open();



			// Cleared before reading so the list holds only this load's rows; rows read before a
			// failing row stay in it.
			astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.Clear();

			try
			{

				SQLiteDataReader ChartReader = AcPersonalCommand.ExecuteReader();
				while (ChartReader.Read())
				{

					var withBlock_1 = astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects;

					combinationTransitsToNatalForAspects combinationForAspects = new combinationTransitsToNatalForAspects();

					{
						var withBlock_2 = combinationForAspects;
						withBlock_2.TransitingPoint = Conversions.ToString(ChartReader["TransitingPoint"]);
						withBlock_2.AspectName = Conversions.ToString(ChartReader["AspectName"]);
						withBlock_2.NatalPoint = Conversions.ToString(ChartReader["natalPoint"]);
						withBlock_2.TransitingPointValue = Conversions.ToInteger(ChartReader["transitingPointValue"]);
						withBlock_2.AspectNameValue = Conversions.ToInteger(ChartReader["AspectNameValue"]);
						withBlock_2.NatalPointValue = Conversions.ToInteger(ChartReader["natalPointValue"]);
						withBlock_2.Type = 0;
						withBlock_2.Helio = Conversions.ToBoolean(ChartReader["AspectNameValue"]);
						withBlock_2.T2N = true;
					}
					withBlock_1.Add(combinationForAspects);
				}
				ChartReader.Close();

			}
			catch (Exception ex)
			{
				// The user sees a generic message, then the exception text. The flag makes the
				// method return false once the finally block has closed the connection.
				Telerik.WinControls.RadMessageBox.Show("There's an error:  SELECT * FROM NatalAspects problem or the data is unavailable", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
				Telerik.WinControls.RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
				boolError = true;

			}
			finally
			{
				AcConn.Close();

			}


			if (boolError)
			{
				return false;
			}



			var theCalcAspects = new calcAspects();

			// Stays at the default if InstanceOfAstroChartLoad is empty; otherwise the loop keeps
			// the last entry's ChartDate, so with several loaded charts the final one wins.
			DateTime chartDate = default(DateTime);
			foreach (astroChartLoad _astroChartLoad_1 in astroFinance.InstanceOfAstroChartLoad)
			{
				var withBlock_3 = _astroChartLoad_1;
				chartDate = withBlock_3.ChartDate;
			}
			theCalcAspects.CalcStandardNatalAspects(chartDate, chartDate, coordSystem);

			// Clear followed by AddRange replaces what callers read instead of appending to
			// earlier results.
			astroFinance.NewaddlistOfNatalAspectsResults.Clear();

			astroFinance.NewaddlistOfNatalAspectsResults.AddRange(astroFinance.InstanceOfListOfNatalAspectsResults);

			return true;
		}

		/// <summary>
		/// Queries only while DoneLoadedAspectsFile is false, so the TrSecSA of the first loading
		/// call decides which rows are cached for every later call. It then runs either the
		/// bi-wheel or the single-chart calculation.
		/// </summary>
		public bool GetNatalAspectsOnce(System.DateTime ChartDate, bool boolBiWheel, bool geo, string TrSecSA, double SAValue, int TypeofTransit)
		{

			bool boolError = false;

			if (!astroGlobals.DoneLoadedAspectsFile)
			{


				astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.Clear();

				SQLiteConnection AcConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);



				string sqlCommand;

				// Exact, case-sensitive comparison: "Solar Arc" or "Secondary" loads every row,
				// including values 100 to 102, and any other text uses the filtered query.
				if (Operators.CompareString(TrSecSA, "Solar Arc", false) == 0 | Operators.CompareString(TrSecSA, "Secondary", false) == 0)
				{
					sqlCommand = "SELECT * FROM NatalAspects";
				}
				else
				{
					sqlCommand = "SELECT * FROM NatalAspects where not (TransitingPointValue =100 or TransitingPointValue =101 or TransitingPointValue =102 )";
				}

				SQLiteCommand AcPersonalCommand = new SQLiteCommand(sqlCommand, AcConn);

				AcConn.Open();

				astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.Clear();
				try
				{

					SQLiteDataReader ChartReader = AcPersonalCommand.ExecuteReader();
					while (ChartReader.Read())
					{

						var withBlock = astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects;

						combinationTransitsToNatalForAspects combinationForAspects = new combinationTransitsToNatalForAspects();

						{
							var withBlock_1 = combinationForAspects;
							withBlock_1.TransitingPoint = Conversions.ToString(ChartReader["TransitingPoint"]);
							withBlock_1.AspectName = Conversions.ToString(ChartReader["AspectName"]);
							withBlock_1.NatalPoint = Conversions.ToString(ChartReader["natalPoint"]);
							withBlock_1.TransitingPointValue = Conversions.ToInteger(ChartReader["transitingPointValue"]);
							withBlock_1.AspectNameValue = Conversions.ToInteger(ChartReader["AspectNameValue"]);
							withBlock_1.NatalPointValue = Conversions.ToInteger(ChartReader["natalPointValue"]);
							withBlock_1.Type = 0;
							withBlock_1.Helio = Conversions.ToBoolean(ChartReader["AspectNameValue"]);
							withBlock_1.T2N = true;
						}
						withBlock.Add(combinationForAspects);
					}
					ChartReader.Close();

				}
				catch (Exception ex)
				{
					// As in GetNatalAspects, a failed read shows two messages and the method
					// returns false before the flag below is set, so the next call queries again.
					Telerik.WinControls.RadMessageBox.Show("There's an error: SELECT * FROM NatalAspects fault or the data is unavailable", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
					Telerik.WinControls.RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
					boolError = true;

				}
				finally
				{
					AcConn.Close();

				}

				if (boolError)
				{
					return false;
				}

			}

			// Also set when the load block was skipped, which keeps later calls from querying
			// again.
			astroGlobals.DoneLoadedAspectsFile = true;


			var theCalcAspects = new calcAspects();

			// The bi-wheel calculation gets TrSecSA and SAValue; the single-chart calculation gets
			// TypeofTransit instead.
			if (boolBiWheel)
			{
				theCalcAspects.CalcStandardNatalAspectsOnceBiWheel(ChartDate, ChartDate, boolBiWheel, geo, TrSecSA, SAValue);
			}
			else
			{
				theCalcAspects.CalcStandardNatalAspectsOnce(ChartDate, ChartDate, boolBiWheel, geo, TypeofTransit);
			}


			// Replaces the Once output list with the calculation's results.
			astroFinance.NewaddlistOfNatalAspectsResultsOnce.Clear();
			astroFinance.NewaddlistOfNatalAspectsResultsOnce.AddRange(astroFinance.InstanceOfListOfNatalAspectsResultsOnce);

			return true;
		}
		/// <summary>
		/// Works like GetNatalAspectsOnce but always runs the bi-wheel events calculation and
		/// writes to the Event result lists.
		/// </summary>
		public bool GetNatalAspectsOnceEvent(System.DateTime ChartDate, bool boolBiWheel, bool geo, string TrSecSA, double SAValue, int TypeofTransit)
		{


			if (!astroGlobals.DoneLoadedAspectsFile)
			{
				bool boolError = false;

				// The query is also skipped when the list already has entries, for example after
				// GetNatalAspects filled it. In that case the rows loaded earlier, whichever
				// filter produced them, are used regardless of TrSecSA.
				if (astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.Any() == false)
				{
					SQLiteConnection AcConn = new SQLiteConnection(astroGlobals.AcPersonalConnString);

					string sqlCommand;

					if (Operators.CompareString(TrSecSA, "Solar Arc", false) == 0 | Operators.CompareString(TrSecSA, "Secondary", false) == 0)
					{
						sqlCommand = "SELECT * FROM NatalAspects";
					}
					else
					{
						sqlCommand = "SELECT * FROM NatalAspects where not (TransitingPointValue =100 or TransitingPointValue =101 or TransitingPointValue =102 )";
					}

					SQLiteCommand AcPersonalCommand = new SQLiteCommand(sqlCommand, AcConn);

					AcConn.Open();
					astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects.Clear();

					try
					{
						SQLiteDataReader ChartReader = AcPersonalCommand.ExecuteReader();
						while (ChartReader.Read())
						{

							var withBlock_2 = astroFinance.InstanceOfAspectsTransitToNatalCombinationForAspects;

							combinationTransitsToNatalForAspects combinationForAspects = new combinationTransitsToNatalForAspects();

							{
								var withBlock_3 = combinationForAspects;
								withBlock_3.TransitingPoint = Conversions.ToString(ChartReader["TransitingPoint"]);
								withBlock_3.AspectName = Conversions.ToString(ChartReader["AspectName"]);
								withBlock_3.NatalPoint = Conversions.ToString(ChartReader["natalPoint"]);
								withBlock_3.TransitingPointValue = Conversions.ToInteger(ChartReader["transitingPointValue"]);
								withBlock_3.AspectNameValue = Conversions.ToInteger(ChartReader["AspectNameValue"]);
								withBlock_3.NatalPointValue = Conversions.ToInteger(ChartReader["natalPointValue"]);
								withBlock_3.Type = 0;
								withBlock_3.Helio = Conversions.ToBoolean(ChartReader["AspectNameValue"]);
								withBlock_3.T2N = true;
							}
							withBlock_2.Add(combinationForAspects);
						}
						ChartReader.Close();
					}
					catch (Exception ex)
					{
						Telerik.WinControls.RadMessageBox.Show("There's an error: SELECT * FROM NatalAspects fault or the data is unavailable", astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
						Telerik.WinControls.RadMessageBox.Show(ex.Message, astroGlobals.AcPersonal, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
						boolError = true;

					}
					finally
					{
						AcConn.Close();

					}

					if (boolError)
					{
						return false;
					}
				}
			}

			// Set even when the list was already filled, so later calls of either Once method skip
			// loading.
			astroGlobals.DoneLoadedAspectsFile = true;


			var theCalcAspects = new calcAspects();

			// Results land in InstanceOfListOfNatalAspectsResultsOnceEvent, which the next two
			// lines copy into the list callers read.
			theCalcAspects.CalcStandardNatalAspectsOnceBiWheelEvents(ChartDate, ChartDate, boolBiWheel, false, TrSecSA, SAValue);
			astroFinance.NewaddlistOfNatalAspectsResultsOnceEvent.Clear();
			astroFinance.NewaddlistOfNatalAspectsResultsOnceEvent.AddRange(astroFinance.InstanceOfListOfNatalAspectsResultsOnceEvent);

			return true;

		}
	}
}
