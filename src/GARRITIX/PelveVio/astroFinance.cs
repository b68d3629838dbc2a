/*
 * Holds process-wide state as static fields: one public flag and many lists of record types
 * declared in astroMain and TransitsToNatal. Because the class is static, every caller reads and
 * writes the same lists. Their contents persist for the life of the process until some caller
 * clears them. It also reports whether a form with a given name is currently open.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace GARRITIX.PelveVio
{
    static class astroFinance
    {
        /// <summary>
        /// Public and mutable, starting false; any code can set or read it, and nothing here resets
        /// it.
        /// </summary>
        public static bool BoolFromInsert = false;

        /// <summary>
        /// Readonly on these fields fixes only the list reference: items can still be added,
        /// removed or cleared, but the field can never be pointed at a new list.
        /// </summary>
        internal static readonly List<astroMain.fixedStars> InstanceOfFixedStars = new List<astroMain.fixedStars>();
        /// <summary>
        /// Unlike most fields here, this and NewAstroEventsInstance are not readonly, so callers
        /// may replace the whole list; code still holding the old reference then works on a list
        /// that is no longer shared.
        /// </summary>
        internal static List<TransitsToNatal.listOfNatalAspectsResultsOnce> ExtraNewList = new List<TransitsToNatal.listOfNatalAspectsResultsOnce>();

        internal static List<TransitsToNatal.astroEvents> NewAstroEventsInstance = new List<TransitsToNatal.astroEvents>();
        internal static readonly List<TransitsToNatal.listOfNatalAspectsResults> NewaddlistOfNatalAspectsResults = new List<TransitsToNatal.listOfNatalAspectsResults>();
        internal static readonly List<TransitsToNatal.importCSVAstroFile> InstanceOfImportCSVAstroFile = new List<TransitsToNatal.importCSVAstroFile>();

        internal static readonly List<TransitsToNatal.listOfNatalAspectsResultsOnce> NewaddlistOfNatalAspectsResultsOnce = new List<TransitsToNatal.listOfNatalAspectsResultsOnce>();
        internal static readonly List<TransitsToNatal.listOfNatalAspectsResultsOnceEvent> NewaddlistOfNatalAspectsResultsOnceEvent = new List<TransitsToNatal.listOfNatalAspectsResultsOnceEvent>();
        
        internal static readonly List<TransitsToNatal.astroEvents> InstanceOfListOfAstroEvents = new List<TransitsToNatal.astroEvents>();
        internal static readonly List<TransitsToNatal.listOfPlanets> InstanceOfListOfPlanets = new List<TransitsToNatal.listOfPlanets>();
        internal static readonly List<TransitsToNatal.listOfPlanetsOnce> InstanceOfListOfPlanetsOnce = new List<TransitsToNatal.listOfPlanetsOnce>();

        internal static readonly List<TransitsToNatal.speculum> InstanceOfSpeculumOnce = new List<TransitsToNatal.speculum>();
        internal static readonly List<TransitsToNatal.houseCusps> InstanceOfHouseCuspsOnce = new List<TransitsToNatal.houseCusps>();
        internal static readonly List<TransitsToNatal.extraPoints> InstanceOfExtraPoints = new List<TransitsToNatal.extraPoints>();

        /// <summary>
        /// These three lists share the element type astroChartLoad but are separate instances, so
        /// items added to one do not appear in the others.
        /// </summary>
        internal static readonly List<astroMain.astroChartLoad> InstanceOfAstroMainFirst = new List<astroMain.astroChartLoad>();
        internal static readonly List<astroMain.astroChartLoad> InstanceOfAstroMain = new List<astroMain.astroChartLoad>();
        internal static readonly List<astroMain.astroChartLoad> InstanceOfAstroChartLoad = new List<astroMain.astroChartLoad>();
        internal static readonly List<astroMain.astroDignities> InstanceOfAstroDignities = new List<astroMain.astroDignities>();
        internal static readonly List<astroMain.exactAspect> InstanceOfexactAspect = new List<astroMain.exactAspect>();
        internal static readonly List<TransitsToNatal.combinationTransitsToNatal> InstanceOfAspectsTransitToNatalCombination = new List<TransitsToNatal.combinationTransitsToNatal>();
        internal static readonly List<TransitsToNatal.combinationTransitsToNatalForAspects> InstanceOfAspectsTransitToNatalCombinationForAspects = new List<TransitsToNatal.combinationTransitsToNatalForAspects>();

        internal static readonly List<TransitsToNatal.listOfNatalAspectsResults> InstanceOfListOfNatalAspectsResults = new List<TransitsToNatal.listOfNatalAspectsResults>();
        internal static readonly List<TransitsToNatal.listOfNatalPositionResults> InstanceOflistOfNatalPositionResults = new List<TransitsToNatal.listOfNatalPositionResults>();
        internal static readonly List<TransitsToNatal.listOfNatalAspectsResultsOnce> InstanceOfListOfNatalAspectsResultsOnce = new List<TransitsToNatal.listOfNatalAspectsResultsOnce>();
        internal static readonly List<TransitsToNatal.listOfNatalAspectsResultsOnceEvent> InstanceOfListOfNatalAspectsResultsOnceEvent = new List<TransitsToNatal.listOfNatalAspectsResultsOnceEvent>();
        internal static readonly List<TransitsToNatal.listOfNatalPositionResultsOnce> InstanceOflistOfNatalPositionResultsOnce = new List<TransitsToNatal.listOfNatalPositionResultsOnce>();

        /// <summary>
        /// Compares each open form's Name property, not its caption, with sender using exact
        /// case-sensitive ordinal equality, and returns true when at least one matches. A null
        /// sender matches nothing and yields false. Example: with forms named Main and Chart open,
        /// "chart" gives false and "Chart" gives true.
        /// </summary>
        internal static bool IsFormOpenG(string sender)
        {
            // Application.OpenForms covers the forms this application currently has open; the
            // matching names are collected into a list only so they can be counted.
            return Application.OpenForms.Cast<Form>().Where((Func<Form, bool>) (f => f.Name.Equals(sender))).Select((Func<Form, string>) (f => f.Name)).ToList().Count > 0;
        }
    }

}
