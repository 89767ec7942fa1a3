/*
 * Shows a chart for one financial ratio of the owning gauge and keeps the gauge's chart settings
 * in step with the user's choices. The constructor looks up the ratio's name, then copies the
 * gauge's period, chart type, daily flag and ratio type into both the form controls and the chart
 * control. Each handler later writes one changed setting to the chart control and back to the
 * gauge, then calls DataLoadFinished on the chart.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraExport;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraCharts;

using DotNetPluginCommon;
using RenvolioStringUtility;

namespace ValneLix
{
    public partial class FRatioChart : Form
    {
        /// <summary>
        /// Gauge that supplies the starting settings and receives every change, so the user's
        /// choices stay on the gauge after the form closes.
        /// </summary>
        XFRatioGauge _Owner;

        public FRatioChart(XFRatioGauge Owner)
        {
            InitializeComponent();
            _Owner = Owner;

            lanlafenXChartControl.FRatioId = _Owner.RatioId;
            System.Text.StringBuilder FRatioName = new System.Text.StringBuilder(1024);
            string FRatioNameUns = "";
            // A false return from the lookup counts as an error, and the name then stays empty.
            bool IsErrOcc = !LanlafenAPI.GetFRatioNameFromId(_Owner.RatioId, FRatioName);
            if (!IsErrOcc)
            {
                FRatioNameUns = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(FRatioName.ToString());
            }
            lanlafenXChartControl.FRatioName = FRatioNameUns;

            // With no name the form stops here: the controls keep their designer defaults, the
            // combo box stays empty and DataLoadFinished is never called.
            if (FRatioNameUns == "")
                return;

            // numPeriod allows 0 to 365, so a stored period outside that range makes this
            // assignment throw. The handlers are already wired, so setting a control here runs its
            // handler, which writes the same value back to the gauge.
            numPeriod.Value = _Owner.FRatioPeriodChart;
            lanlafenXChartControl.FRatioPeriod = _Owner.FRatioPeriodChart;

            // Items are added first so that SelectedItem can match one of them.
            cmbChartType.Items.AddRange(LanlafenChartChartType.ChartTypes);
            cmbChartType.SelectedItem = LanlafenChartChartType.FromDevExpressViewType(_Owner.ChartTypeFRatio);

            chkDaily.Checked = _Owner.FRatioDailyChart;
            lanlafenXChartControl.FRatioDaily = _Owner.FRatioDailyChart;

            switch (_Owner.FRatioType)
            {
            case XFRatioGauge.FRatioTypes.Daily:
                rdDaily.Checked = true;
                lanlafenXChartControl.FRatioType = TadbirXChartControl.FRatioTypes.Daily;
                break;
            case XFRatioGauge.FRatioTypes.Monthly:
                rdMounth.Checked = true;
                lanlafenXChartControl.FRatioType = TadbirXChartControl.FRatioTypes.Monthly;
                break;
            case XFRatioGauge.FRatioTypes.Seasonal:
                rdSeason.Checked = true;
                lanlafenXChartControl.FRatioType = TadbirXChartControl.FRatioTypes.Seasonal;
                break;
            }

            lanlafenXChartControl.DataLoadFinished();
        }

        private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on every item being a LanlafenChartChartType, since only ChartTypes
            // entries are added.
            lanlafenXChartControl.ChartType = ((LanlafenChartChartType)cmbChartType.SelectedItem).DevExpressViewType;
            _Owner.ChartTypeFRatio = lanlafenXChartControl.ChartType;
            lanlafenXChartControl.DataLoadFinished();
        }

        private void rdDaily_CheckedChanged(object sender, EventArgs e)
        {
            lanlafenXChartControl.FRatioType = TadbirXChartControl.FRatioTypes.Daily;
            _Owner.FRatioType = XFRatioGauge.FRatioTypes.Daily;
            lanlafenXChartControl.DataLoadFinished();
        }

        private void rdMounth_CheckedChanged(object sender, EventArgs e)
        {
            lanlafenXChartControl.FRatioType = TadbirXChartControl.FRatioTypes.Monthly;
            _Owner.FRatioType = XFRatioGauge.FRatioTypes.Monthly;
            lanlafenXChartControl.DataLoadFinished();
        }

        private void rdSeason_CheckedChanged(object sender, EventArgs e)
        {
            lanlafenXChartControl.FRatioType = TadbirXChartControl.FRatioTypes.Seasonal;
            _Owner.FRatioType = XFRatioGauge.FRatioTypes.Seasonal;
            lanlafenXChartControl.DataLoadFinished();
        }

        private void chkDaily_CheckedChanged(object sender, EventArgs e)
        {
            lanlafenXChartControl.FRatioDaily = chkDaily.Checked;
            _Owner.FRatioDailyChart = chkDaily.Checked;
            lanlafenXChartControl.DataLoadFinished();
        }

        private void numPeriod_ValueChanged(object sender, EventArgs e)
        {
            lanlafenXChartControl.FRatioPeriod = (int)numPeriod.Value;
            _Owner.FRatioPeriodChart = (int)numPeriod.Value;
            lanlafenXChartControl.DataLoadFinished();
        }
    }
}
