using System;
using System.Runtime.CompilerServices;
namespace GARRITIX.PelveVio
{
    internal partial class frmAstroChart : Telerik.WinControls.UI.RadForm
    {
        #region RadMenuItemThisWindowAstroChart
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemThisWindowAstroChart
        {
            get
            {
                return _RadMenuItemThisWindowAstroChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemThisWindowAstroChart_Click(mySender, myEventArgs);
                if (_RadMenuItemThisWindowAstroChart != null)
                {
                    _RadMenuItemThisWindowAstroChart.Click -= obj;
                }

                _RadMenuItemThisWindowAstroChart = value;
                if (_RadMenuItemThisWindowAstroChart != null)
                {
                    _RadMenuItemThisWindowAstroChart.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuSeparatorItem2
        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem2
        {
            get
            {
                return _RadMenuSeparatorItem2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem2 = value;
            }
        }

        #endregion
        #region RadMenuItemOverview
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOverview
        {
            get
            {
                return _RadMenuItemOverview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemOverview_Click(mySender, myEventArgs);
                if (_RadMenuItemOverview != null)
                {
                    _RadMenuItemOverview.Click -= obj;
                }

                _RadMenuItemOverview = value;
                if (_RadMenuItemOverview != null)
                {
                    _RadMenuItemOverview.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemFile
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemFile
        {
            get
            {
                return _RadMenuItemFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemFile = value;
            }
        }

        #endregion
        #region RadMenuItemSaveAspectGridLayout
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemSaveAspectGridLayout
        {
            get
            {
                return _RadMenuItemSaveAspectGridLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemSaveAspectGridLayout_Click(mySender, myEventArgs);
                if (_RadMenuItemSaveAspectGridLayout != null)
                {
                    _RadMenuItemSaveAspectGridLayout.Click -= obj;
                }

                _RadMenuItemSaveAspectGridLayout = value;
                if (_RadMenuItemSaveAspectGridLayout != null)
                {
                    _RadMenuItemSaveAspectGridLayout.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemLoadAspectGridLayout
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemLoadAspectGridLayout
        {
            get
            {
                return _RadMenuItemLoadAspectGridLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemLoadAspectGridLayout_Click(mySender, myEventArgs);
                if (_RadMenuItemLoadAspectGridLayout != null)
                {
                    _RadMenuItemLoadAspectGridLayout.Click -= obj;
                }

                _RadMenuItemLoadAspectGridLayout = value;
                if (_RadMenuItemLoadAspectGridLayout != null)
                {
                    _RadMenuItemLoadAspectGridLayout.Click += obj;
                }
            }
        }

        #endregion
        #region saveLayoutDialog
        private System.Windows.Forms.SaveFileDialog saveLayoutDialog
        {
            get
            {
                return _saveLayoutDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _saveLayoutDialog = value;
            }
        }

        #endregion
        #region openFileDialog
        private System.Windows.Forms.OpenFileDialog openFileDialog
        {
            get
            {
                return _openFileDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _openFileDialog = value;
            }
        }

        #endregion
        #region RadStatusStripDataInspector
        internal virtual Telerik.WinControls.UI.RadStatusStrip RadStatusStripDataInspector
        {
            get
            {
                return _RadStatusStripDataInspector;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadStatusStripDataInspector = value;
            }
        }

        #endregion
        #region RadLabelElement1
        internal virtual Telerik.WinControls.UI.RadLabelElement RadLabelElement1
        {
            get
            {
                return _RadLabelElement1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabelElement1 = value;
            }
        }

        #endregion
        #region RadStatusBarPanelElementFile
        internal virtual Telerik.WinControls.UI.RadStatusBarPanelElement RadStatusBarPanelElementFile
        {
            get
            {
                return _RadStatusBarPanelElementFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadStatusBarPanelElementFile = value;
            }
        }

        #endregion
        #region RadLabelElementStatusUserFile
        internal virtual Telerik.WinControls.UI.RadLabelElement RadLabelElementStatusUserFile
        {
            get
            {
                return _RadLabelElementStatusUserFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabelElementStatusUserFile = value;
            }
        }

        #endregion
        #region RadProgressBarElementUserFileText
        internal virtual Telerik.WinControls.UI.RadStatusBarPanelElement RadProgressBarElementUserFileText
        {
            get
            {
                return _RadProgressBarElementUserFileText;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadProgressBarElementUserFileText = value;
            }
        }

        #endregion
        #region RadGroupBoxLayoutFile
        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBoxLayoutFile
        {
            get
            {
                return _RadGroupBoxLayoutFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadGroupBoxLayoutFile = value;
            }
        }

        #endregion
        #region RadCheckBoxDIUseLayout
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxDIUseLayout
        {
            get
            {
                return _RadCheckBoxDIUseLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadCheckBoxDIUseLayout = value;
            }
        }

        #endregion
        #region RadCheckBoxColourAspects
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxColourAspects
        {
            get
            {
                return _RadCheckBoxColourAspects;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler obj = (object mySender, Telerik.WinControls.UI.StateChangedEventArgs myEventArgs) => RadCheckBoxColourAspects_ToggleStateChanged(mySender, myEventArgs);
                if (_RadCheckBoxColourAspects != null)
                {
                    _RadCheckBoxColourAspects.ToggleStateChanged -= obj;
                }

                _RadCheckBoxColourAspects = value;
                if (_RadCheckBoxColourAspects != null)
                {
                    _RadCheckBoxColourAspects.ToggleStateChanged += obj;
                }
            }
        }

        #endregion
        #region TableLayoutPanel15
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel15
        {
            get
            {
                return _TableLayoutPanel15;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel15 = value;
            }
        }

        #endregion
        #region RadMenuItemFAQ
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemFAQ
        {
            get
            {
                return _RadMenuItemFAQ;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemFAQ_Click(mySender, myEventArgs);
                if (_RadMenuItemFAQ != null)
                {
                    _RadMenuItemFAQ.Click -= obj;
                }

                _RadMenuItemFAQ = value;
                if (_RadMenuItemFAQ != null)
                {
                    _RadMenuItemFAQ.Click += obj;
                }
            }
        }

        #endregion
        #region RadCheckBoxSyncWithChart
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxSyncWithChart
        {
            get
            {
                return _RadCheckBoxSyncWithChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadCheckBoxSyncWithChart = value;
            }
        }

        #endregion
        #region RadMenuSeparatorItem3
        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem3
        {
            get
            {
                return _RadMenuSeparatorItem3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem3 = value;
            }
        }

        #endregion
        #region RadMenuItemShowTitles
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemShowTitles
        {
            get
            {
                return _RadMenuItemShowTitles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemShowTitles_Click(mySender, myEventArgs);
                if (_RadMenuItemShowTitles != null)
                {
                    _RadMenuItemShowTitles.Click -= obj;
                }

                _RadMenuItemShowTitles = value;
                if (_RadMenuItemShowTitles != null)
                {
                    _RadMenuItemShowTitles.Click += obj;
                }
            }
        }

        #endregion
        #region RadButtonAddEventDate

        internal virtual Telerik.WinControls.UI.RadButton RadButtonAddEventDate
        {
            get
            {
                return _RadButtonAddEventDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadButtonAddEventDate_Click(mySender, myEventArgs);
                if (_RadButtonAddEventDate != null)
                {
                    _RadButtonAddEventDate.Click -= obj;
                }

                _RadButtonAddEventDate = value;
                if (_RadButtonAddEventDate != null)
                {
                    _RadButtonAddEventDate.Click += obj;
                }
            }
        }

        #endregion
        #region RadButtonEventNext
        internal virtual Telerik.WinControls.UI.RadButton RadButtonEventNext
        {
            get
            {
                return _RadButtonEventNext;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadButtonEventNext_Click(mySender, myEventArgs);
                if (_RadButtonEventNext != null)
                {
                    _RadButtonEventNext.Click -= obj;
                }

                _RadButtonEventNext = value;
                if (_RadButtonEventNext != null)
                {
                    _RadButtonEventNext.Click += obj;
                }
            }
        }

        #endregion
        #region TableLayoutPanel14
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel14
        {
            get
            {
                return _TableLayoutPanel14;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel14 = value;
            }
        }

        #endregion
        #region RadDropDownListSRYears
        internal virtual Telerik.WinControls.UI.RadDropDownList RadDropDownListSRYears
        {
            get
            {
                return _RadDropDownListSRYears;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadDropDownListSRYears = value;
            }
        }

        #endregion
        #region RadLabel3
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel3
        {
            get
            {
                return _RadLabel3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel3 = value;
            }
        }

        #endregion
        #region RadButtonRefreshYear

        internal virtual Telerik.WinControls.UI.RadButton RadButtonRefreshYear
        {
            get
            {
                return _RadButtonRefreshYear;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadButtonRefreshYear_Click(mySender, myEventArgs);

                if (_RadButtonRefreshYear != null)
                {
                    _RadButtonRefreshYear.Click -= obj;
                }

                _RadButtonRefreshYear = value;

                if (_RadButtonRefreshYear != null)
                {
                    _RadButtonRefreshYear.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemPrintChart
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemPrintChart
        {
            get
            {
                return _RadMenuItemPrintChart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemPrintChart_Click(mySender, myEventArgs);
                if (_RadMenuItemPrintChart != null)
                {
                    _RadMenuItemPrintChart.Click -= obj;
                }

                _RadMenuItemPrintChart = value;
                if (_RadMenuItemPrintChart != null)
                {
                    _RadMenuItemPrintChart.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuSeparatorItem4
        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem4
        {
            get
            {
                return _RadMenuSeparatorItem4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem4 = value;
            }
        }

        #endregion
        #region RadMenuItemDignitiesDebilities
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemDignitiesDebilities
        {
            get
            {
                return _RadMenuItemDignitiesDebilities;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemDignitiesDebilities_Click(mySender, myEventArgs);
                if (_RadMenuItemDignitiesDebilities != null)
                {
                    _RadMenuItemDignitiesDebilities.Click -= obj;
                }

                _RadMenuItemDignitiesDebilities = value;
                if (_RadMenuItemDignitiesDebilities != null)
                {
                    _RadMenuItemDignitiesDebilities.Click += obj;
                }
            }
        }

        #endregion
        #region RadButtonFixedStars
        internal virtual Telerik.WinControls.UI.RadButton RadButtonFixedStars
        {
            get
            {
                return _RadButtonFixedStars;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadButtonFixedStars = value;
            }
        }

        #endregion
        #region TableLayoutPanel19
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel19
        {
            get
            {
                return _TableLayoutPanel19;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel19 = value;
            }
        }

        #endregion
        #region RadButtonPrintGrid

        internal virtual Telerik.WinControls.UI.RadButton RadButtonPrintGrid
        {
            get
            {
                return _RadButtonPrintGrid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadButtonPrintGrid = value;
            }
        }

        #endregion
        #region RadPrintDocument1

        internal virtual Telerik.WinControls.UI.RadPrintDocument RadPrintDocument1
        {
            get
            {
                return _RadPrintDocument1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadPrintDocument1 = value;
            }
        }

        #endregion
        #region RadMenuItemAspectGrid
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAspectGrid
        {
            get
            {
                return _RadMenuItemAspectGrid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemAspectGrid = value;
            }
        }

        #endregion
        #region RadMenuItemPrintAspectGrid
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemPrintAspectGrid
        {
            get
            {
                return _RadMenuItemPrintAspectGrid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemPrintAspectGrid_Click(mySender, myEventArgs);
                if (_RadMenuItemPrintAspectGrid != null)
                {
                    _RadMenuItemPrintAspectGrid.Click -= obj;
                }

                _RadMenuItemPrintAspectGrid = value;
                if (_RadMenuItemPrintAspectGrid != null)
                {
                    _RadMenuItemPrintAspectGrid.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemFixedStars
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemFixedStars
        {
            get
            {
                return _RadMenuItemFixedStars;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemFixedStars_Click(mySender, myEventArgs);
                if (_RadMenuItemFixedStars != null)
                {
                    _RadMenuItemFixedStars.Click -= obj;
                }

                _RadMenuItemFixedStars = value;
                if (_RadMenuItemFixedStars != null)
                {
                    _RadMenuItemFixedStars.Click += obj;
                }
            }
        }

        #endregion
        #region TableLayoutPanelTraditionHard
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanelTraditionHard
        {
            get
            {
                return _TableLayoutPanelTraditionHard;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanelTraditionHard = value;
            }
        }

        #endregion
        #region RadRadioButtonHard
        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonHard
        {
            get
            {
                return _RadRadioButtonHard;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler obj = (object mySender, Telerik.WinControls.UI.StateChangedEventArgs myEventArgs) => RadRadioButtonHard_ToggleStateChanged(mySender, myEventArgs);
                if (_RadRadioButtonHard != null)
                {
                    _RadRadioButtonHard.ToggleStateChanged -= obj;
                }

                _RadRadioButtonHard = value;
                if (_RadRadioButtonHard != null)
                {
                    _RadRadioButtonHard.ToggleStateChanged += obj;
                }
            }
        }

        #endregion
        #region RadRadioButtonTraditional
        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButtonTraditional
        {
            get
            {
                return _RadRadioButtonTraditional;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler obj = (object mySender, Telerik.WinControls.UI.StateChangedEventArgs myEventArgs) => RadRadioButtonTraditional_ToggleStateChanged(mySender, myEventArgs);
                if (_RadRadioButtonTraditional != null)
                {
                    _RadRadioButtonTraditional.ToggleStateChanged -= obj;
                }

                _RadRadioButtonTraditional = value;
                if (_RadRadioButtonTraditional != null)
                {
                    _RadRadioButtonTraditional.ToggleStateChanged += obj;
                }
            }
        }

        #endregion
        #region RadCheckBox1DegreeOrbSASec
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox1DegreeOrbSASec
        {
            get
            {
                return _RadCheckBox1DegreeOrbSASec;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler obj = (object mySender, Telerik.WinControls.UI.StateChangedEventArgs myEventArgs) => RadCheckBox1DegreeOrbSASec_ToggleStateChanged(mySender, myEventArgs);
                if (_RadCheckBox1DegreeOrbSASec != null)
                {
                    _RadCheckBox1DegreeOrbSASec.ToggleStateChanged -= obj;
                }

                _RadCheckBox1DegreeOrbSASec = value;
                if (_RadCheckBox1DegreeOrbSASec != null)
                {
                    _RadCheckBox1DegreeOrbSASec.ToggleStateChanged += obj;
                }
            }
        }

        #endregion
        #region RadCheckBoxNoOuterPlanet
        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBoxNoOuterPlanet
        {
            get
            {
                return _RadCheckBoxNoOuterPlanet;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler obj = (object mySender, Telerik.WinControls.UI.StateChangedEventArgs myEventArgs) => RadCheckBoxNoOuterPlanet_ToggleStateChanged(mySender, myEventArgs);
                if (_RadCheckBoxNoOuterPlanet != null)
                {
                    _RadCheckBoxNoOuterPlanet.ToggleStateChanged -= obj;
                }

                _RadCheckBoxNoOuterPlanet = value;
                if (_RadCheckBoxNoOuterPlanet != null)
                {
                    _RadCheckBoxNoOuterPlanet.ToggleStateChanged += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemNewSRLocation
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemNewSRLocation
        {
            get
            {
                return _RadMenuItemNewSRLocation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemNewSRLocation_Click(mySender, myEventArgs);
                if (_RadMenuItemNewSRLocation != null)
                {
                    _RadMenuItemNewSRLocation.Click -= obj;
                }

                _RadMenuItemNewSRLocation = value;
                if (_RadMenuItemNewSRLocation != null)
                {
                    _RadMenuItemNewSRLocation.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemUseNewSRLocation
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemUseNewSRLocation
        {
            get
            {
                return _RadMenuItemUseNewSRLocation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemUseNewSRLocation_Click(mySender, myEventArgs);
                if (_RadMenuItemUseNewSRLocation != null)
                {
                    _RadMenuItemUseNewSRLocation.Click -= obj;
                }

                _RadMenuItemUseNewSRLocation = value;
                if (_RadMenuItemUseNewSRLocation != null)
                {
                    _RadMenuItemUseNewSRLocation.Click += obj;
                }
            }
        }

        #endregion
        #region RadButtonExitAC

        internal virtual Telerik.WinControls.UI.RadButton RadButtonExitAC
        {
            get
            {
                return _RadButtonExitAC;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadButtonExitAC_Click(mySender, myEventArgs);

                if (_RadButtonExitAC != null)
                {
                    _RadButtonExitAC.Click -= obj;
                }

                _RadButtonExitAC = value;

                if (_RadButtonExitAC != null)
                {
                    _RadButtonExitAC.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuSeparatorItem5
        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem5
        {
            get
            {
                return _RadMenuSeparatorItem5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem5 = value;
            }
        }

        #endregion
        #region RadMenuItemOpenEventManager
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemOpenEventManager
        {
            get
            {
                return _RadMenuItemOpenEventManager;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuItemOpenEventManager = value;
            }
        }

        #endregion
        #region RadMenuItemTimeLineGraph
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemTimeLineGraph
        {
            get
            {
                return _RadMenuItemTimeLineGraph;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemTimeLineGraph_Click(mySender, myEventArgs);
                if (_RadMenuItemTimeLineGraph != null)
                {
                    _RadMenuItemTimeLineGraph.Click -= obj;
                }

                _RadMenuItemTimeLineGraph = value;
                if (_RadMenuItemTimeLineGraph != null)
                {
                    _RadMenuItemTimeLineGraph.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemAspects
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAspects
        {
            get
            {
                return _RadMenuItemAspects;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemAspects_Click(mySender, myEventArgs);
                if (_RadMenuItemAspects != null)
                {
                    _RadMenuItemAspects.Click -= obj;
                }

                _RadMenuItemAspects = value;
                if (_RadMenuItemAspects != null)
                {
                    _RadMenuItemAspects.Click += obj;
                }
            }
        }

        #endregion
        #region RadGridViewAspects
        internal virtual Telerik.WinControls.UI.RadGridView RadGridViewAspects
        {
            get
            {
                return _RadGridViewAspects;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var paintHandler = new System.Windows.Forms.PaintEventHandler(RadGridViewAspects_Paint);
                var cellFormatHandler = new Telerik.WinControls.UI.CellFormattingEventHandler(RadGridViewAspects_CellFormatting);
                var viewCellFormatHandler = new Telerik.WinControls.UI.CellFormattingEventHandler(RadGridViewAspects_ViewCellFormatting);
                
                if (_RadGridViewAspects != null)
                {
                    _RadGridViewAspects.Paint -= paintHandler;
                    _RadGridViewAspects.CellFormatting -= cellFormatHandler;
                    _RadGridViewAspects.ViewCellFormatting -= viewCellFormatHandler;
                }

                _RadGridViewAspects = value;
                
                if (_RadGridViewAspects != null)
                {
                    _RadGridViewAspects.Paint += paintHandler;
                    _RadGridViewAspects.CellFormatting += cellFormatHandler;
                    _RadGridViewAspects.ViewCellFormatting += viewCellFormatHandler;
                }
            }
        }

        #endregion
        #region RadPanelRadGridAspects
        internal virtual Telerik.WinControls.UI.RadPanel RadPanelRadGridAspects
        {
            get
            {
                return _RadPanelRadGridAspects;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadPanelRadGridAspects = value;
            }
        }

        #endregion
        #region RadMenuItemAspectRecordGrid
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemAspectRecordGrid
        {
            get
            {
                return _RadMenuItemAspectRecordGrid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemAspectRecordGrid_Click(mySender, myEventArgs);
                if (_RadMenuItemAspectRecordGrid != null)
                {
                    _RadMenuItemAspectRecordGrid.Click -= obj;
                }

                _RadMenuItemAspectRecordGrid = value;
                if (_RadMenuItemAspectRecordGrid != null)
                {
                    _RadMenuItemAspectRecordGrid.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemTraditionalAspectGrid
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemTraditionalAspectGrid
        {
            get
            {
                return _RadMenuItemTraditionalAspectGrid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemTraditionalAspectGrid_Click(mySender, myEventArgs);
                if (_RadMenuItemTraditionalAspectGrid != null)
                {
                    _RadMenuItemTraditionalAspectGrid.Click -= obj;
                }

                _RadMenuItemTraditionalAspectGrid = value;
                if (_RadMenuItemTraditionalAspectGrid != null)
                {
                    _RadMenuItemTraditionalAspectGrid.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuSeparatorItem6
        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem6
        {
            get
            {
                return _RadMenuSeparatorItem6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem6 = value;
            }
        }

        #endregion
        #region RadButtonGetExactAspect
        internal virtual Telerik.WinControls.UI.RadButton RadButtonGetExactAspect
        {
            get
            {
                return _RadButtonGetExactAspect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadButtonGetExactAspect_Click(mySender, myEventArgs);
                if (_RadButtonGetExactAspect != null)
                {
                    _RadButtonGetExactAspect.Click -= obj;
                }

                _RadButtonGetExactAspect = value;
                if (_RadButtonGetExactAspect != null)
                {
                    _RadButtonGetExactAspect.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuSeparatorItem7
        internal virtual Telerik.WinControls.UI.RadMenuSeparatorItem RadMenuSeparatorItem7
        {
            get
            {
                return _RadMenuSeparatorItem7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadMenuSeparatorItem7 = value;
            }
        }

        #endregion
        #region RadMenuItemApplyingOnly
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemApplyingOnly
        {
            get
            {
                return _RadMenuItemApplyingOnly;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemApplyingOnly_Click(mySender, myEventArgs);
                if (_RadMenuItemApplyingOnly != null)
                {
                    _RadMenuItemApplyingOnly.Click -= obj;
                }

                _RadMenuItemApplyingOnly = value;
                if (_RadMenuItemApplyingOnly != null)
                {
                    _RadMenuItemApplyingOnly.Click += obj;
                }
            }
        }

        #endregion
        #region RadMenuItemSeparatingOnly
        internal virtual Telerik.WinControls.UI.RadMenuItem RadMenuItemSeparatingOnly
        {
            get
            {
                return _RadMenuItemSeparatingOnly;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = (object mySender, EventArgs myEventArgs) => RadMenuItemSeparatingOnly_Click(mySender, myEventArgs);
                if (_RadMenuItemSeparatingOnly != null)
                {
                    _RadMenuItemSeparatingOnly.Click -= obj;
                }

                _RadMenuItemSeparatingOnly = value;
                if (_RadMenuItemSeparatingOnly != null)
                {
                    _RadMenuItemSeparatingOnly.Click += obj;
                }
            }
        }

        #endregion
    }
}
