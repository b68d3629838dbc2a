/*
 * Shows a maximized window whose panel redraws the chart on every Paint event. Each repaint clears
 * the shared position list in astroFinance, then hands the panel's Graphics to a new drawChartOnce
 * with both checkbox states, so a toggled box shows on the next repaint.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace GARRITIX.PelveVio {
    public partial class frmAstroLayout : Telerik.WinControls.UI.RadForm {
        private bool _boolBiWheel;
        public frmAstroLayout() {
            Load += frmAstroLayout_Load;
            _boolBiWheel = false;
            InitializeComponent();
        }

        private void frmAstroLayout_Load(object sender, EventArgs e) {
            WindowState = FormWindowState.Maximized;
        }

        private void RadPanelLayout_Paint(object sender, PaintEventArgs e) {
            
            string strTimeHours = "";
            string strM = "";
            string strChartName = "";

            System.DateTime dteDate;
            // Takes the first loaded chart whose Record_ID equals AstroChartRecordId[0] and whose
            // Type is Natal, Solar Return, Event or Horary, and copies its name, time and date
            // into the locals.
            if (_boolBiWheel) {
                foreach (astroMain.astroChartLoad Y in astroFinance.InstanceOfAstroMain) {
                    if (Y.Record_ID == astroGlobals.AstroChartRecordId[0])
                        if ((Y.Type == "Natal" || Y.Type == "Solar Return" || Y.Type == "Event" || Y.Type == "Horary")) {
                            strChartName = Y.ChartName;
                            strTimeHours = Conversions.ToString(Y.TimeHours);
                            strM = Conversions.ToString(Y.Timeminutes);
                            dteDate = Y.ChartDate;
                            break              ;
                        }
                }

            }

            // Cleared first so that each repaint starts from an empty list.
            astroFinance.InstanceOflistOfNatalPositionResultsOnce.Clear();
            var d = new DrawOnce.drawChartOnce();
            d.DrawChartOnce(e.Graphics, RadPanelLayout, RadCheckBoxAspectLines.IsChecked, RadCheckBoxSyncWithChart.IsChecked);
        }
    }
}
