/*
 * Holds application-wide state as static members that any code in the assembly can read and
 * assign, so values set in one place are seen everywhere for the rest of the process. Most members
 * are plain settable properties or fields, with defaults only where an initialiser is written; the
 * rest are constants and paths computed once when the type is first used. Nothing synchronises
 * access, so a reader gets whatever was last assigned, or the default if nothing was assigned yet.
 * A nested subclass of the Telerik HTML exporter for RadGridView is also kept here.
 */
using System;
using System.Data.SQLite;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;
using Telerik.WinControls.UI.Export.HTML;

namespace GARRITIX.PelveVio
{
    /// <summary>
    /// Every member is static, so an instance of this class carries no state of its own and all
    /// callers share one copy of each value.
    /// </summary>
    internal sealed class astroGlobals
    {

        // Extend ExportToHTML so can override escaping of special chars in cell text (otherwise nulls show as &lt;null&gt;)
        public class customExportToHtml : ExportToHTML
        {
            /// <summary>
            /// Passes the grid straight to the base exporter; export behaviour differs from the
            /// base class only in the escaping override below.
            /// </summary>
            public customExportToHtml(RadGridView gridToExport) : base(gridToExport)
            {
            }

            /// <summary>
            /// The empty body replaces the base escaping with nothing, so cell text is written into
            /// the HTML as it stands; a cell containing characters such as &lt; or &amp; reaches
            /// the output unchanged and is read by the browser as markup.
            /// </summary>
            protected override void EscapeSpecialChars(CellElement htmlCellElement)
            {
            }
        }

        internal static string SpeculumDetails { get; set; }

        internal static string ChartNameSR { get; set; }
        internal static string strLongWestEastSR { get; set; }
        internal static string strLatNorthSouthSR { get; set; }
        internal static string strChartTimeSR { get; set; }
        internal static string AstroChartZoneTransitSR { get; set; }


        internal static DateTime ImportChartDate { get; set; }
        internal static string ImportChartName { get; set; }
        /// <summary>
        /// Starts false and keeps whatever was last assigned until something resets it.
        /// </summary>
        internal static bool FromSRRelocation { get; set; } = false;
        internal static string SRZonePlusMinus { get; set; }
        internal static int SRZoneHours { get; set; }
        internal static int SRZoneMins { get; set; }

        internal static int SRHour { get; set; }
        internal static int SRMin { get; set; }
        internal static string SRTextPlace { get; set; }
        internal static string SRTextCountry { get; set; }
        internal static string SRLongWestEast { get; set; }
        internal static string SRLatNorthSouth { get; set; }
        internal static int SRLongDeg { get; set; }
        internal static int SRLongMins { get; set; }
        internal static int SRLatDegs { get; set; }
        internal static int SRLatMins { get; set; }
        internal static string StarNameReturned { get; set; }
        internal static DateTime SRdate { get; set; }
        /// <summary>
        /// DaysAfter and DaysBefore have no initialiser, so both read 0 until assigned.
        /// </summary>
        internal static int DaysAfter { get; set; }
        internal static int DaysBefore { get; set; }

        internal static string RBFontName { get; set; }
        internal static int RBTextFontSize { get; set; }
        internal static System.Drawing.Color RBTextFontColour { get; set; }
        internal static System.Drawing.Color RBBackgroundColour { get; set; }


        //These are the stock chart colours, they can be changed in the settings
        internal static System.Drawing.Color BackgroundColourFinancialChart1 { get; set; } = System.Drawing.Color.Azure;
        internal static System.Drawing.Color BackgroundColourFinancialChart2 { get; set; } = System.Drawing.Color.AntiqueWhite;
        internal static System.Drawing.Color BackgroundColourFinancialChartMargin { get; set; } = System.Drawing.Color.AliceBlue;
        internal static System.Drawing.Color BackgroundFinancialChartMarginTextColour { get; set; } = System.Drawing.Color.Black;

        internal static bool FromSyncButttonOrAutoSync { get; set; } = false;

        /// <summary>
        /// Holds the same text as the folder and file names in AcPersonalDbFile, but that path uses
        /// literals rather than this property, so assigning a new value here does not move the
        /// database.
        /// </summary>
        internal static string AcPersonal { get; set; } = "PelveVio";


        internal static int RectIdentity { get; set; }
        internal static int LineIdentity { get; set; }
        internal static int SymbolIdentity { get; set; }
        /// <summary>
        /// Both arrays are plain fields with no initialiser, so they are null until some code
        /// assigns them and must be checked before indexing.
        /// </summary>
        internal static string[] RubberBandText;
        internal static double[] RubberBandIdentity;
        internal static string SymbolSelected { get; set; }
        internal static int SymbolSelectedAscii { get; set; }

        internal static bool UsePreviousData { get; set; } = false;


        internal static bool boolAuoLoadAstroChartMRU { get; set; } = false;

        internal static int RecordIdOfLoadedAstroChart { get; set; }

        internal static string TheThemeChoice { get; set; }
        internal static bool SelectedTheme { get; set; } = false;
        internal static bool BoolAutoLoadMostRecentFile { get; set; } = false;

        internal static int DateFormatForFinancialChartDisplay { get; set; }

        internal static int DateFormatForGeneralDisplay { get; set; }

        internal static bool boolIncreaseSizeDPIMonitor { get; set; }


        internal static string StrAspectValue;
        internal static string StrAspectValue2;


        // Feedback load from Feedback Form
        internal static string StrStockMessage;


        /// <summary>
        /// The explicit 0 matches the default an int field would get anyway.
        /// </summary>
        internal static int intFinancialDataRecordID = 0;
        internal static DateTime MaxRealDate { get; set; }
        internal static DateTime MinRealDate { get; set; }
        internal static string StockNameDisplay { get; set; }


        internal static DateTime ProgressionChartDate { get; set; }
        internal static DateTime ProgressionChartDateEvent { get; set; }

        internal static bool DoneLoadedAspectsFile { get; set; } = false;
        internal static bool FromNewAstroChart { get; set; } = false;
        internal static bool FromImportSolarFireAstroChart { get; set; } = false;

        internal static bool Aborted { get; set; } = false;

        internal static int ZoneHour { get; set; }
        internal static int ZoneMinute { get; set; }
        internal static bool ZonePlus { get; set; }
        internal static string TimeZoneName { get; set; }
        internal static string CountyState { get; set; }
        internal static string TimeZoneAbbreviation { get; set; }
        internal static string SRTimeZoneAbbreviation { get; set; }
        internal static string SRTimeZoneName { get; set; }

        internal static string CountryFromCountryCode { get; set; }
        internal static double LatDegreeDBl { get; set; }//LatDegreeD changed to double so GIVES .0 tidier to output to helpfile
        internal static double LongDegreeDBl { get; set; }//LongDegreeD changed to double so GIVES .0 tidier to output to helpfile
        internal static string StrLatDegree { get; set; }
        internal static string StrLongDegree { get; set; }
        internal static string StrNameLonglat { get; set; }
        internal static string StrNameCountryTimeZone { get; set; }


        internal static DateTime CITDate { get; set; }
        internal static double HardMinorOrb { get; set; }
        internal static double Minor1Orb { get; set; }
        internal static double Minor2Orb { get; set; }
        internal static double Minor3Orb { get; set; }
        internal static double DeclinationOrb { get; set; }

        internal static int AspectGridFontSize { get; set; }
        internal static double MajorAspectsOrb { get; set; }

        /// <summary>
        /// Plain field rather than a property; starts false.
        /// </summary>
        internal static bool boolSwitch = false;
        internal static bool BoolStopCalulating { get; set; } = false;


        internal static DateTime FinancialDate { get; set; }
        internal static bool BoolFinancialChart { get; set; }
        internal static string AstroChartLoadedName { get; set; }

        internal static int AstroChartLoadedIRecordID { get; set; }
        internal static int AstroFinanceChartLoadedIRecordID { get; set; }
        internal static string AstroFinanceChartLoadedName { get; set; }
        internal static string AstroAspectsSelectedFileName { get; set; }
        internal static int AstroAspectsSelectedLoadedRecordID { get; set; }
        internal static string AstroAspectsSelectedFileComments { get; set; }




        /// <summary>
        /// Read once during type initialisation and fixed for the run. Static initialisers run in
        /// the order written, so this must stay above DirEphermeris; if it were moved below, the
        /// concatenation would see null and yield just \Swiss\.
        /// </summary>
        internal static readonly string SystemStartUp = System.Windows.Forms.Application.StartupPath.ToString();
 
        /// <summary>
        /// Appends a trailing backslash so file names can be added directly, for example a startup
        /// path of C:\App gives C:\App\Swiss\. Unlike its neighbours it is public and not readonly,
        /// so any code can replace it at run time.
        /// </summary>
        public static string DirEphermeris = SystemStartUp + @"\Swiss\";

        /// <summary>
        /// Builds an SQLite connection string pointing at PelveVio.db3 under the user's
        /// local application data folder. Because it is readonly and set when the type is first
        /// used, the path is fixed for the whole run.
        /// </summary>
        internal static readonly string AcPersonalDbFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "PelveVio", "PelveVio.db3");
        /// <summary>
        /// Prefixes the fixed database path, giving text such as Data Source =
        /// &lt;LocalApplicationData&gt;\PelveVio\PelveVio.db3; the path is not quoted.
        /// </summary>
        internal static readonly string AcPersonalConnString = @"Data Source = " + AcPersonalDbFile;
        /// <summary>
        /// SpecialFolder.Personal is the user's Documents folder; the trailing backslash lets
        /// callers append a file name without adding a separator.
        /// </summary>
        internal static readonly string AcDataInspectorFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\PelveVio User Docs\";



        /// <summary>
        /// Capital MM is the month; lowercase mm would format minutes instead.
        /// </summary>
        internal const string USDateFormat = "MM/dd/yyyy";

        internal static bool BoolEditFinancialChart = false;


        /// <summary>
        /// Year-month-day order, so strings in this format sort the same alphabetically as
        /// chronologically.
        /// </summary>
        internal const string CDformatDate = "yyyy-MM-dd";
        /// <summary>
        /// HH is the 24-hour clock with two digits, so an evening time prints as 21:05 rather than
        /// 09:05.
        /// </summary>
        internal const string CDformatDateTime = "yyyy-MM-dd HH:mm";
        /// <summary>
        /// A single H drops the leading zero, so nine in the morning prints as 9:05 while the
        /// evening still prints 21:05.
        /// </summary>
        internal const string FormatTime = "H:mm";


 
        /// <summary>
        /// readonly only stops the array reference being replaced; its single element can still be
        /// written by any caller and starts at 0.
        /// </summary>
        internal static readonly int[] AstroChartRecordId = new int[1];


        /// <summary>
        /// Plain field with no initialiser, so it reads 0 until assigned.
        /// </summary>
        internal static int whichType;


        /// <summary>
        /// Starts false; once set true it stays true until something assigns false again.
        /// </summary>
        internal static bool CancelLoadFile = false;

        internal static bool DoubleClickFromAstroMainOrFromEditNewChart { get; set; } = false;//double click Astro Main chart open the new chart screen
        internal static bool DoubleClickFromAstroMainChartView { get; set; } = false;//double click Astro Main list of open charts display in chart view
        internal static bool BoolGeoHelioFlag { get; set; } = true;//Flag in Astro DB for Helio
        /// <summary>
        /// Defaults to true, like BoolGeoHelioFlag above.
        /// </summary>
        internal static bool BoolHelioFlagOnce { get; set; } = true;//Used to show Helio massage once

    }
}
