/*
 * Edits the report, parameter values and refresh settings of a UserReportViewWidget, writing each
 * choice straight into the widget. Picking a report stores its id, drops the old parameter values
 * and reloads the widget. Setting parameters runs the report through the host and keeps the values
 * it returns. The refresh check box sets the widget's flag at once, but the period reaches the
 * widget only when OK is clicked.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;
using RenvolioStringUtility;

namespace ValneLix
{
    /// <summary>
    /// Settings of UserReportViewWidget: the report, its parameter values and the automatic
    /// refresh. Like the chart config form, each choice is written to the widget at once and the
    /// widget reloads; UserReportViewWidget.DoConfigDialog puts them back on Cancel.
    /// </summary>
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// The widget every handler writes to; changes apply at once, not on OK.
        /// </summary>
        private UserReportViewWidget _Owner;

        public ConfigForm(UserReportViewWidget owner)
        {
            InitializeComponent();
            _Owner = owner;

            ShowSelectedReportName();
            if (_Owner.CheckUpdateReport == 1)
            {
                numericUpdate.Value = _Owner.PeriodValReport;
                // If this changes the check state, it raises chkUpdate_CheckedChanged, which shows
                // the period controls and writes the flag back as 1.
                chkUpdate.Checked = true;
            }
        }

        private void ShowSelectedReportName()
        {
            StringBuilder sbName;
            // An id of 0 or less means no report; if the name lookup fails, the text box keeps its
            // previous text.
            if (_Owner.UserReportId > 0)
            {
                sbName = new StringBuilder(256);
                if (LanlafenAPI.GetUserReportNameFromId(_Owner.UserReportId, sbName))
                {
                    txtUserReportName.Text = sbName.ToString().GetUnicodeString();
                }
            }
            else
                txtUserReportName.Text = "";
        }

        private void btnSelectUserReport_Click(object sender, EventArgs e)
        {
            StringBuilder sbName = new StringBuilder(256);
            int intId = LanlafenAPI.DoSelectUserReport(sbName);
            // Any id of 0 or less leaves the widget unchanged.
            if (intId > 0)
            {
                _Owner.UserReportId = intId;
                // Parameter values belong to the previous report.
                _Owner.UserReportDefParams = null;
                ShowSelectedReportName();
                _Owner.DataLoadFinished();
            }
        }

        private void btnParameterValues_Click(object sender, EventArgs e)
        {
            StringBuilder sbParams;
            if (_Owner.UserReportId == 0)
            {
                LanlafenMessageBox.Show("لطفاً گزارشی را انتخاب کنید.");
            }
            else
            {
                LanlafenMessageBox.Show(".گزارش اجرا خواهد شد. لطفاً مقادیر پارامترها را مطابق دلخواه تنظیم " +
                    "کنید و گزارش را ببندید", "اعلان");
                sbParams = new StringBuilder(1024);
                // The current values are passed in; on success the comma-joined result, e.g.
                // "a,b", is stored as ["a","b"], and an empty result becomes one empty value.
                if (LanlafenAPI.Do_RunUserReport(_Owner.UserReportId, _Owner.UserReportDefParams, sbParams))
                {
                    _Owner.UserReportDefParams = sbParams.ToString().Split(',');
                    _Owner.DataLoadFinished();
                }
            }
        }

        private void chkUpdate_CheckedChanged(object sender, EventArgs e)
        {
            lblUpdate.Visible = numericUpdate.Visible = lblMinute.Visible = chkUpdate.Checked;
            _Owner.CheckUpdateReport = chkUpdate.Checked ? 1 : 0;
        }

        /// <summary>
        /// The period is committed here, and only while automatic refresh is on.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_Owner.CheckUpdateReport == 1)
                _Owner.PeriodValReport = (int)numericUpdate.Value;
        }
    }
}
