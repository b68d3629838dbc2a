/*
 * Holds the main form's component properties and its load, close and licence-check logic. Most
 * properties are thin wrappers over backing fields. Those that carry a handler detach it from the
 * old control and attach it to the new one whenever the field is reassigned. On Load the form
 * shows a wait cursor, hides unused menu items and calls Doload. It then sets the Ctrl+A shortcut,
 * tooltips and theme, runs DoLicenseCheck, and may open or raise the chart form when the
 * most-recent chart is set to auto-load. On closing, the two fonts the form holds are disposed.
 */
using System;

namespace GARRITIX.PelveVio
{
    public partial class frmAstroMain : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Wraps _RadMenuItemOpenAstroChart and keeps RadMenuItemOpenAstroChart_Click_1 attached to
        /// whichever item is stored, so the handler follows the item when the field is replaced.
        /// Load also adds a Ctrl+A shortcut to whatever item this property returns at that moment,
        /// so the field must already be set when Load runs.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOpenAstroChart
        {
            // The debugger steps over this getter and does not stop inside it, which keeps
            // stepping through Load readable.
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemOpenAstroChart;
            }
            // Synchronized on an instance setter takes a lock on the form object for the whole
            // setter. Two threads assigning at once therefore cannot interleave the detach and
            // attach steps and leave a handler on both items or on neither.
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The incoming value is held in a local so that the old item, still in the field,
                // can be unhooked before the field is overwritten.
                var withEventsField__RadMenuItemOpenAstroChart_Click_1 = value;
                // The first assignment finds the field null, so there is nothing to detach; the
                // check avoids a NullReferenceException on that call.
                if (_RadMenuItemOpenAstroChart != null)
                {
                    // A freshly built delegate still removes the existing one, because delegate
                    // equality compares target and method. Without this step the old item would
                    // keep raising Click into this form after being replaced.
                    _RadMenuItemOpenAstroChart.Click -= new System.EventHandler(RadMenuItemOpenAstroChart_Click_1);
                }

                // Storing before attaching means the += below acts on the new item, not the one
                // just unhooked.
                _RadMenuItemOpenAstroChart = withEventsField__RadMenuItemOpenAstroChart_Click_1;
                // Assigning null leaves the field empty and no handler attached, which is the way
                // to disconnect the item entirely.
                if (_RadMenuItemOpenAstroChart != null)
                {
                    _RadMenuItemOpenAstroChart.Click += new System.EventHandler(RadMenuItemOpenAstroChart_Click_1);
                }
            }
        }

        /// <summary>
        /// Same detach-then-attach wiring with RadMenuItemOpenFinancialChart_Click. Load collapses
        /// this item, but the handler stays attached, so making the item visible again is enough
        /// for clicks to reach the handler.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOpenFinancialChart
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemOpenFinancialChart;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The value is captured first, for the same reason as in the other wired setters:
                // the old item must be unhooked while it is still in the field.
                var withEventsField__RadMenuItemOpenFinancialChart_Click = value;
                if (_RadMenuItemOpenFinancialChart != null)
                {
                    _RadMenuItemOpenFinancialChart.Click -= new System.EventHandler(RadMenuItemOpenFinancialChart_Click);
                }

                _RadMenuItemOpenFinancialChart = withEventsField__RadMenuItemOpenFinancialChart_Click;
                if (_RadMenuItemOpenFinancialChart != null)
                {
                    _RadMenuItemOpenFinancialChart.Click += new System.EventHandler(RadMenuItemOpenFinancialChart_Click);
                }
            }
        }

        /// <summary>
        /// A plain setter: assigning this item connects no handler here, so any click behaviour
        /// must be attached by other code. Load collapses it.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemImportFromYahoo
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemImportFromYahoo;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Only the field is replaced; nothing is detached from a previous item.
                _RadMenuItemImportFromYahoo = value;
            }
        }

        /// <summary>
        /// Plain wrapper with no event wiring; Load collapses the item together with the other
        /// financial import entries.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemImportCSV
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemImportCSV;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemImportCSV = value;
            }
        }

        /// <summary>
        /// Plain wrapper; no Click handler is attached through this property.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemNewFile
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemNewFile;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemNewFile = value;
            }
        }

        /// <summary>
        /// Screen tip elements are only stored here; none of them receives a handler through its
        /// property.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadOffice2007ScreenTipElement RadOffice2007ScreenTipElement3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadOffice2007ScreenTipElement3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadOffice2007ScreenTipElement3 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadOffice2007ScreenTipElement RadOffice2007ScreenTipElement4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadOffice2007ScreenTipElement4;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadOffice2007ScreenTipElement4 = value;
            }
        }

        /// <summary>
        /// Plain wrapper. Load sets this item, and items 27 and 28, to Hidden rather than
        /// Collapsed, so they stay invisible but still keep their place in the menu layout.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem26
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem26;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem26 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem27
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem27;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem27 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem28
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem28;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem28 = value;
            }
        }

        /// <summary>
        /// Keeps RadMenuItemNewAstro_Click attached to the stored item; reassigning moves the
        /// handler and assigning null removes it.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemNewAstro
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemNewAstro;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Captured before detaching, so the handler is never attached to two items at
                // once.
                var withEventsField__RadMenuItemNewAstro_Click = value;
                if (_RadMenuItemNewAstro != null)
                {
                    _RadMenuItemNewAstro.Click -= new System.EventHandler(RadMenuItemNewAstro_Click);
                }

                _RadMenuItemNewAstro = withEventsField__RadMenuItemNewAstro_Click;
                if (_RadMenuItemNewAstro != null)
                {
                    _RadMenuItemNewAstro.Click += new System.EventHandler(RadMenuItemNewAstro_Click);
                }
            }
        }

        /// <summary>
        /// Keeps RadMenuItemToHelp_Click on the stored item using the same swap pattern.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemToHelp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemToHelp;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemToHelp_Click = value;
                if (_RadMenuItemToHelp != null)
                {
                    _RadMenuItemToHelp.Click -= new System.EventHandler(RadMenuItemToHelp_Click);
                }

                _RadMenuItemToHelp = withEventsField__RadMenuItemToHelp_Click;
                if (_RadMenuItemToHelp != null)
                {
                    _RadMenuItemToHelp.Click += new System.EventHandler(RadMenuItemToHelp_Click);
                }
            }
        }

        /// <summary>
        /// Uses the same detach-then-attach wiring, with RadMenuItemAboutPelveVio_Click as
        /// the handler.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAboutPelveVio
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemAboutPelveVio;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemAboutPelveVio_Click = value;
                if (_RadMenuItemAboutPelveVio != null)
                {
                    _RadMenuItemAboutPelveVio.Click -= new System.EventHandler(RadMenuItemAboutPelveVio_Click);
                }

                _RadMenuItemAboutPelveVio = withEventsField__RadMenuItemAboutPelveVio_Click;
                if (_RadMenuItemAboutPelveVio != null)
                {
                    _RadMenuItemAboutPelveVio.Click += new System.EventHandler(RadMenuItemAboutPelveVio_Click);
                }
            }
        }

        /// <summary>
        /// The four data menu items below use plain setters. Clicks on them are not wired through
        /// these properties.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAllYahooData
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemAllYahooData;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemAllYahooData = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemLatestYahooData
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemLatestYahooData;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemLatestYahooData = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAllCSVData
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemAllCSVData;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemAllCSVData = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemLatestCSVData
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemLatestCSVData;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemLatestCSVData = value;
            }
        }

        /// <summary>
        /// Wired to RadMenuItemImportSolarFire_Click. RadMenuItemImportSolarFireCharts further down
        /// is wired to a different handler, RadMenuItemImport_Click.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemImportSolarFire
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemImportSolarFire;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemImportSolarFire_Click = value;
                if (_RadMenuItemImportSolarFire != null)
                {
                    _RadMenuItemImportSolarFire.Click -= new System.EventHandler(RadMenuItemImportSolarFire_Click);
                }

                _RadMenuItemImportSolarFire = withEventsField__RadMenuItemImportSolarFire_Click;
                if (_RadMenuItemImportSolarFire != null)
                {
                    _RadMenuItemImportSolarFire.Click += new System.EventHandler(RadMenuItemImportSolarFire_Click);
                }
            }
        }

        /// <summary>
        /// Unlike the wired import item above, this setter only stores the field, so no handler is
        /// attached here.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemImportTropicalSkies
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemImportTropicalSkies;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemImportTropicalSkies = value;
            }
        }

        /// <summary>
        /// Plain wrapper around _RadMenuItem1.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem1 = value;
            }
        }

        /// <summary>
        /// Header item for the financial import group; Load collapses it along with the items
        /// beneath it.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuHeaderItem RadMenuHeaderItemFinancialImport
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuHeaderItemFinancialImport;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuHeaderItemFinancialImport = value;
            }
        }

        /// <summary>
        /// Plain wrapper for the astro import header item; Load leaves its visibility unchanged.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuHeaderItem RadMenuHeaderItemAstroImport
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuHeaderItemAstroImport;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuHeaderItemAstroImport = value;
            }
        }

        /// <summary>
        /// Load sets HelpNamespace on the provider this property returns, so the provider must be
        /// assigned before Load runs.
        /// </summary>
        internal virtual System.Windows.Forms.HelpProvider HelpProvider
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _HelpProvider;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _HelpProvider = value;
            }
        }

        /// <summary>
        /// Private and not virtual, unlike the other component properties, so it can be reached
        /// only from inside this class and cannot be overridden.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownButton RadDropDownButtonHelp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadDropDownButtonHelp;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadDropDownButtonHelp = value;
            }
        }

        /// <summary>
        /// Header and separator items are plain wrappers with no handlers.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuHeaderItem RadMenuHeaderItem1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuHeaderItem1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuHeaderItem1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuSeparatorItem1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem1 = value;
            }
        }

        /// <summary>
        /// Keeps RadMenuItemMainMenuHelp_Click attached to the stored item.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemMainMenuHelp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemMainMenuHelp;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemMainMenuHelp_Click = value;
                if (_RadMenuItemMainMenuHelp != null)
                {
                    _RadMenuItemMainMenuHelp.Click -= new System.EventHandler(RadMenuItemMainMenuHelp_Click);
                }

                _RadMenuItemMainMenuHelp = withEventsField__RadMenuItemMainMenuHelp_Click;
                if (_RadMenuItemMainMenuHelp != null)
                {
                    _RadMenuItemMainMenuHelp.Click += new System.EventHandler(RadMenuItemMainMenuHelp_Click);
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuSeparatorItem2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem2 = value;
            }
        }

        /// <summary>
        /// Keeps RadMenuItemOverviewHelp_Click attached to the stored item.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOverviewHelp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemOverviewHelp;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemOverviewHelp_Click = value;
                if (_RadMenuItemOverviewHelp != null)
                {
                    _RadMenuItemOverviewHelp.Click -= new System.EventHandler(RadMenuItemOverviewHelp_Click);
                }

                _RadMenuItemOverviewHelp = withEventsField__RadMenuItemOverviewHelp_Click;
                if (_RadMenuItemOverviewHelp != null)
                {
                    _RadMenuItemOverviewHelp.Click += new System.EventHandler(RadMenuItemOverviewHelp_Click);
                }
            }
        }

        /// <summary>
        /// Keeps RadMenuItemGettingStartedHelp_Click attached to the stored item.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemGettingStartedHelp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemGettingStartedHelp;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemGettingStartedHelp_Click = value;
                if (_RadMenuItemGettingStartedHelp != null)
                {
                    _RadMenuItemGettingStartedHelp.Click -= new System.EventHandler(RadMenuItemGettingStartedHelp_Click);
                }

                _RadMenuItemGettingStartedHelp = withEventsField__RadMenuItemGettingStartedHelp_Click;
                if (_RadMenuItemGettingStartedHelp != null)
                {
                    _RadMenuItemGettingStartedHelp.Click += new System.EventHandler(RadMenuItemGettingStartedHelp_Click);
                }
            }
        }

        /// <summary>
        /// Keeps RadMenuItemFAQHelp_Click attached to the stored item.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemFAQHelp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemFAQHelp;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemFAQHelp_Click = value;
                if (_RadMenuItemFAQHelp != null)
                {
                    _RadMenuItemFAQHelp.Click -= new System.EventHandler(RadMenuItemFAQHelp_Click);
                }

                _RadMenuItemFAQHelp = withEventsField__RadMenuItemFAQHelp_Click;
                if (_RadMenuItemFAQHelp != null)
                {
                    _RadMenuItemFAQHelp.Click += new System.EventHandler(RadMenuItemFAQHelp_Click);
                }
            }
        }

        /// <summary>
        /// A button rather than a menu item, with the same swap of RadButtonScreenResolution_Click
        /// between the old and new button.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton RadButtonScreenResolution
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadButtonScreenResolution;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadButtonScreenResolution_Click = value;
                if (_RadButtonScreenResolution != null)
                {
                    _RadButtonScreenResolution.Click -= new System.EventHandler(RadButtonScreenResolution_Click);
                }

                _RadButtonScreenResolution = withEventsField__RadButtonScreenResolution_Click;
                if (_RadButtonScreenResolution != null)
                {
                    _RadButtonScreenResolution.Click += new System.EventHandler(RadButtonScreenResolution_Click);
                }
            }
        }

        /// <summary>
        /// Keeps RadMenuItemAspectsSymbols_Click attached to the stored item.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAspectsSymbols
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemAspectsSymbols;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemAspectsSymbols_Click = value;
                if (_RadMenuItemAspectsSymbols != null)
                {
                    _RadMenuItemAspectsSymbols.Click -= new System.EventHandler(RadMenuItemAspectsSymbols_Click);
                }

                _RadMenuItemAspectsSymbols = withEventsField__RadMenuItemAspectsSymbols_Click;
                if (_RadMenuItemAspectsSymbols != null)
                {
                    _RadMenuItemAspectsSymbols.Click += new System.EventHandler(RadMenuItemAspectsSymbols_Click);
                }
            }
        }

        /// <summary>
        /// Keeps mnuActDeact_Click attached to the stored item using the same detach-then-attach
        /// steps.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem mnuActDeact
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _mnuActDeact;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__mnuActDeact_Click = value;
                if (_mnuActDeact != null)
                {
                    _mnuActDeact.Click -= new System.EventHandler(mnuActDeact_Click);
                }

                _mnuActDeact = withEventsField__mnuActDeact_Click;
                if (_mnuActDeact != null)
                {
                    _mnuActDeact.Click += new System.EventHandler(mnuActDeact_Click);
                }
            }
        }

        /// <summary>
        /// Plain layout panel wrapper; no events are wired.
        /// </summary>
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TableLayoutPanel3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel3 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem2 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuSeparatorItem3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem3 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuHeaderItem RadMenuHeaderItem2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuHeaderItem2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuHeaderItem2 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuSeparatorItem4;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem4 = value;
            }
        }

        /// <summary>
        /// Load assigns astroGlobals.TheThemeChoice to this menu's ThemeName after Doload, so the
        /// theme applied at Load time is whatever that global holds then.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenu RadMenuMain
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuMain;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuMain = value;
            }
        }

        /// <summary>
        /// Keeps RadButtonExitAC_Click attached to the stored button.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton RadButtonExitAC
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadButtonExitAC;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadButtonExitAC_Click = value;
                if (_RadButtonExitAC != null)
                {
                    _RadButtonExitAC.Click -= new System.EventHandler(RadButtonExitAC_Click);
                }

                _RadButtonExitAC = withEventsField__RadButtonExitAC_Click;
                if (_RadButtonExitAC != null)
                {
                    _RadButtonExitAC.Click += new System.EventHandler(RadButtonExitAC_Click);
                }
            }
        }

        /// <summary>
        /// The status strip and its label are plain wrappers.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadStatusStrip RadStatusStrip1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadStatusStrip1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadStatusStrip1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabelElement RadLabelElement1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadLabelElement1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadLabelElement1 = value;
            }
        }

        /// <summary>
        /// Plain wrapper for the status panel element; the check box inside the status area is
        /// wired separately below.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadStatusBarPanelElement RadStatusBarPanelElementAutoLoadMRU
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadStatusBarPanelElementAutoLoadMRU;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadStatusBarPanelElementAutoLoadMRU = value;
            }
        }

        /// <summary>
        /// The only property here that wires two events. ToggleStateChanging and ToggleStateChanged
        /// are both moved together, so an element never carries one handler without the other. Load
        /// reads IsChecked on this element to decide whether to auto-load a chart.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBoxElement RadCheckBoxElementAutoLoadMRU
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadCheckBoxElementAutoLoadMRU;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The local is named after only one of the two events, but it carries the element
                // for both.
                var withEventsField__RadCheckBoxElementAutoLoadMRU_ToggleStateChanging = value;
                if (_RadCheckBoxElementAutoLoadMRU != null)
                {
                    // Both handlers come off the old element before the field changes, so a
                    // replaced check box no longer reports toggles.
                    _RadCheckBoxElementAutoLoadMRU.ToggleStateChanging -= new Telerik.WinControls.UI.StateChangingEventHandler(RadCheckBoxElementAutoLoadMRU_ToggleStateChanging);
                    _RadCheckBoxElementAutoLoadMRU.ToggleStateChanged -= new Telerik.WinControls.UI.StateChangedEventHandler(RadCheckBoxElementAutoLoadMRU_ToggleStateChanged);
                }

                _RadCheckBoxElementAutoLoadMRU = withEventsField__RadCheckBoxElementAutoLoadMRU_ToggleStateChanging;
                if (_RadCheckBoxElementAutoLoadMRU != null)
                {
                    // Registration order between two different events does not matter; each
                    // handler runs when its own event is raised.
                    _RadCheckBoxElementAutoLoadMRU.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(RadCheckBoxElementAutoLoadMRU_ToggleStateChanging);
                    _RadCheckBoxElementAutoLoadMRU.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(RadCheckBoxElementAutoLoadMRU_ToggleStateChanged);
                }
            }
        }

        /// <summary>
        /// Keeps RadMenuItemDeleteAnAstroFile_Click attached to the stored item.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemDeleteAnAstroFile
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemDeleteAnAstroFile;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemDeleteAnAstroFile_Click = value;
                if (_RadMenuItemDeleteAnAstroFile != null)
                {
                    _RadMenuItemDeleteAnAstroFile.Click -= new System.EventHandler(RadMenuItemDeleteAnAstroFile_Click);
                }

                _RadMenuItemDeleteAnAstroFile = withEventsField__RadMenuItemDeleteAnAstroFile_Click;
                if (_RadMenuItemDeleteAnAstroFile != null)
                {
                    _RadMenuItemDeleteAnAstroFile.Click += new System.EventHandler(RadMenuItemDeleteAnAstroFile_Click);
                }
            }
        }

        /// <summary>
        /// This item's Click goes to RadMenuItemImport_Click, not to a handler named after the
        /// item. Renaming or splitting that handler affects this item too.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemImportSolarFireCharts
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItemImportSolarFireCharts;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadMenuItemImportSolarFireCharts_Click = value;
                if (_RadMenuItemImportSolarFireCharts != null)
                {
                    // Detaches the shared import handler from the old item, using the same handler
                    // name as the attach below.
                    _RadMenuItemImportSolarFireCharts.Click -= new System.EventHandler(RadMenuItemImport_Click);
                }

                _RadMenuItemImportSolarFireCharts = withEventsField__RadMenuItemImportSolarFireCharts_Click;
                if (_RadMenuItemImportSolarFireCharts != null)
                {
                    _RadMenuItemImportSolarFireCharts.Click += new System.EventHandler(RadMenuItemImport_Click);
                }
            }
        }

        /// <summary>
        /// Holds the Windows 8 theme component; it is stored only and receives no events.
        /// </summary>
        internal virtual Telerik.WinControls.Themes.Windows8Theme Windows8Theme1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Windows8Theme1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Windows8Theme1 = value;
            }
        }

        /// <summary>
        /// Keeps RadButtonViewAstroChart_Click attached. Load reads this button's Enabled state to
        /// decide whether the auto-load step may run.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton RadButtonViewAstroChart
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadButtonViewAstroChart;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__RadButtonViewAstroChart_Click = value;
                if (_RadButtonViewAstroChart != null)
                {
                    _RadButtonViewAstroChart.Click -= new System.EventHandler(RadButtonViewAstroChart_Click);
                }

                _RadButtonViewAstroChart = withEventsField__RadButtonViewAstroChart_Click;
                if (_RadButtonViewAstroChart != null)
                {
                    _RadButtonViewAstroChart.Click += new System.EventHandler(RadButtonViewAstroChart_Click);
                }
            }
        }

        /// <summary>
        /// Items 3 to 7 are plain wrappers. Load hides 3 to 6 while keeping their layout space and
        /// collapses 7 entirely.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem3 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem4;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem4 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem5
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem5;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem5 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem6
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem6;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem6 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItem7
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadMenuItem7;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItem7 = value;
            }
        }

        /// <summary>
        /// Disposes the title font and the custom font when the form closes and restores the normal
        /// cursor.
        /// </summary>
        private void frmAstroMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // "is object" is a null test, so a font that was never created is skipped and not
            // disposed.
            if (_titleFont is object)
                _titleFont.Dispose();
            if (_myCustomFont is object)
                _myCustomFont.Dispose();
            // Resets the cursor in case closing happens while a wait cursor from Load's auto-load
            // branch is still showing.
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Sets up the form in a fixed order. It shows a wait cursor, hides unused menu entries and
        /// shows a loading message in the list, then runs Doload with _initialisation set. After
        /// that it adds the shortcut, tooltips and theme, clears the wait state and runs the
        /// licence check. Only then does it consider auto-loading the most-recent chart, so the
        /// licence result is known before any chart is opened.
        /// </summary>
        private void frmAstroMain_Load(object sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.AppStarting;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // UseWaitCursor also covers child controls, so the busy cursor shows over the whole
            // form while Doload runs.
            UseWaitCursor = true;

            // Collapsed removes these items from the menu layout entirely, so the remaining
            // entries close up with no gap.
            RadMenuItemOpenFinancialChart.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            RadMenuItemFinancialChartWindow.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            RadMenuItemAspectsWindow.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            RadMenuItemAnalysisWindow.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

            // The whole financial import group is collapsed, its header included, so no empty
            // header is left behind.
            RadMenuHeaderItemFinancialImport.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            RadMenuItemImportFromYahoo.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            RadMenuItemImportCSV.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            RadMenuItemDataInspectorWindow.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // Hidden keeps these items' space in the layout while not drawing them, unlike the
            // Collapsed items above.
            RadMenuItem26.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            RadMenuItem27.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            RadMenuItem28.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            RadMenuItem3.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            RadMenuItem4.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            RadMenuItem5.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            RadMenuItem6.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // Item 7 is collapsed rather than hidden, unlike items 3 to 6 just above.
            RadMenuItem7.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // Shows a loading message in the chart list while it is empty. ShowNoDataText makes
            // that text visible until Doload fills the list.
            RadListViewAstroCharts.TableElement.Text = "Getting Ready - Loading Files..";
            RadListViewAstroCharts.ShowNoDataText = true;
            // Stays true across Doload and the setup steps that follow, and is cleared just before
            // DoLicenseCheck, so code reading it sees the whole start-up as initialisation.
            _initialisation = true;
            // The help file is expected at <StartupPath>\Help\PelveVio Help.chm. The path
            // is built from the executable's folder, not the current working directory.
            HelpProvider.HelpNamespace = System.Windows.Forms.Application.StartupPath + @"\Help\PelveVio Help.chm";
            // Doload runs before the shortcut, tooltips and theme are applied; anything it sets on
            // those same elements is overwritten by the lines below.
            Doload();
            // Adds Ctrl+A to the open-chart item. Load runs once per form instance, so the
            // shortcut is added once for that instance.
            RadMenuItemOpenAstroChart.Shortcuts.Add(new Telerik.WinControls.RadShortcut(System.Windows.Forms.Keys.Control, System.Windows.Forms.Keys.A));
            RadTextBoxPreview.Text = "Selected Chart - Preview";
            // Cleared after Doload, so any animation flag Doload may have set is off once loading
            // ends.
            _boolanimate = false;
            // Tooltips are set on ButtonElement, the element that renders the button, rather than
            // on the control itself.
            RadButtonEditChart.ButtonElement.ToolTipText = "Edit the selected Astro chart details";
            RadButtonDeleteChartFromList.ButtonElement.ToolTipText = "Remove the selected Astro Chart from this List";
            RadButtonAutoLoad.ButtonElement.ToolTipText = "Set the selected Astro Chart to be AutoLoaded";
            RadButtonRetain.ButtonElement.ToolTipText = "Retain the selected Astro Chart in this list next time you run AC";
            // Applies the globally chosen theme to the main menu only; the other controls keep
            // their own theme settings.
            RadMenuMain.ThemeName = astroGlobals.TheThemeChoice;
            // The wait cursor is cleared before the licence check, so any message box
            // DoLicenseCheck shows appears with a normal cursor.
            Cursor = System.Windows.Forms.Cursors.Default;
            UseWaitCursor = false;
            // Initialisation ends here, before DoLicenseCheck and the auto-load branch, so those
            // steps run with _initialisation false.
            _initialisation = false;
            // Runs after loading so that ShowTrial acts on a form whose controls are already
            // filled.
            DoLicenseCheck();
            // The auto-load branch runs only when the view button is enabled at this point;
            // otherwise boolAuoLoadAstroChartMRU is left as it was.
            if (RadButtonViewAstroChart.Enabled == true)
            {
                // Reset to false first, so the global is true only when the check box below is
                // checked. For example, an unchecked box leaves it false even if it was true
                // before.
                astroGlobals.boolAuoLoadAstroChartMRU = false;
                // IsChecked is read from the status-strip check box element as it stands after
                // Doload.
                if (RadCheckBoxElementAutoLoadMRU.IsChecked == true)
                {
                    astroGlobals.boolAuoLoadAstroChartMRU = true;
                    // This wait cursor is not reset in Load; the opened or raised chart form and
                    // the close handler are left to restore it.
                    Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // If the chart form is already open it is only brought forward, so a second
                    // copy is not opened.
                    if (astroFinance.IsFormOpenG("frmAstroChart") == true)
                    {
                        // Uses the project's default instance of frmAstroChart, the same one whose
                        // open state was just checked.
                        My.MyProject.Forms.frmAstroChart.BringToFront();
                    }
                    else
                    {
                        // Reuses the double-click handler to open the selected chart. It is called
                        // with null event args, so that handler must not read e or this call
                        // throws.
                        PanelAstroMain_MouseDoubleClick(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the TurboActivate version identifier, asks whether this copy is genuine and stores
        /// the answer in isActivated, then shows or hides the trial state through ShowTrial.
        /// </summary>
        private void DoLicenseCheck()
        {
            // Must be set before IsGenuine, because the check runs against whatever version
            // identifier is current when it is called.
            TurboActivate.VersionGUID = "YOUR-TURBOACTIVATE-VERSION-GUID";
            try
            {
                // The call sits in the try because TurboActivateException is caught below; other
                // exception types are not caught here and pass up into Load.
                var IsGenuineResult = TurboActivate.IsGenuine(90U, 14U, true, false);
                // Counts three results as activated: Genuine, GenuineFeaturesChanged and
                // InternetError. The single | evaluates all three comparisons before OR-ing them.
                // For example, an InternetError result gives true, so ShowTrial(false) runs and an
                // offline machine is not put into trial mode. Any other result gives false. The
                // local shares its name with the enum type, and C# resolves
                // IsGenuineResult.Genuine to the enum member.
                isActivated = IsGenuineResult == IsGenuineResult.Genuine | IsGenuineResult == IsGenuineResult.GenuineFeaturesChanged | IsGenuineResult == IsGenuineResult.InternetError;
            }
            catch (TurboActivateException ex)
            {
                // On a TurboActivateException the user sees the message, and isActivated is not
                // assigned on this path, so it keeps whatever value it already held.
                System.Windows.Forms.MessageBox.Show("Failed to check if activated: " + ex.Message);
            }

            // Runs after the try whether or not the check threw, so the trial display always
            // reflects the current isActivated value.
            ShowTrial(!isActivated);
        }
    }
}
