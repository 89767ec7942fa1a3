/*
 * Shows a dialog that edits a chart owner control: the kind of chart content (chosen by tab page),
 * its view type, the accounting diagram, user report, financial ratio or merchandise it draws,
 * decimal places and auto-update settings. The constructor and the Load handler copy the owner's
 * current state into the controls. Most handlers write each change straight back to _Owner and
 * then call _Owner.DataLoadFinished so the chart reloads at once. The OK button saves only the
 * title and the update period. Names and codes come from LanlafenAPI through StringBuilder
 * buffers, and names are passed through GetUnicodeString when the environment is in Latin mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;
using RenvolioStringUtility;
using ValneLix;
using QualaDor;
using System.Xml;
using System.Diagnostics;

namespace ValneLix
{
    public partial class LanlafenAccChartConfigForm : Form
    {
        /// <summary>
        /// Cell indexes into grdSelectedMerchs. They follow the order in which clmnMerchCode and
        /// clmnMerchName are added to the grid's columns.
        /// </summary>
        private const int GRD_CLMN_MERCH_CODE = 0, GRD_CLMN_MERCH_NAME = 1;
        #region Private Fields
        /// <summary>
        /// آیا محیط، لاتین است؟
        /// </summary>
        private bool _IsLatin;
        /// <summary>
        /// کنترل چارت مادر
        /// </summary>
        private TadbirBaseChartControl _Owner;
        /// <summary>
        /// نام کالاهای انتخاب شده
        /// </summary>
        string[] arrstrSelMerchName;
        /// <summary>
        /// کدهای کالاهای انتخاب شده
        /// </summary>
        string[] arrstrSelMerchCode;
        #endregion

        #region Constructors
        /// <summary>
        /// Takes the chart control whose settings this dialog edits. All later reads and writes go
        /// through this owner.
        /// </summary>
        public LanlafenAccChartConfigForm(TadbirBaseChartControl owner)
        {
            // The designer wires the event handlers here, so any control value set later in the
            // constructor can already run its handler.
            InitializeComponent();

            _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

            cmbChartType.Items.AddRange(LanlafenChartChartType.ChartTypes);

            // _Owner must be set before the switch below, because changing tab, chkAmount and
            // cmbChartType values can run handlers that read _Owner.
            _Owner = owner;

            
            // Five content kinds have their own tab page, and their enum value is used as the page
            // index. The amount comparison kind has no page of its own: it shares page 4 with the
            // sale comparison kind and is told apart by chkAmount.
            switch (_Owner.ChartContent)
            {
                case LanlafenChartType.Accounting:
                case LanlafenChartType.UserReportChart:
                case LanlafenChartType.FinancialRatioChart:
                case LanlafenChartType.MerchMonthPerformance:
                case LanlafenChartType.MerchsMonthSaleComparison:
                    tab.SelectedIndex = (int)_Owner.ChartContent;
                    break;
                case LanlafenChartType.MerchsMonthSaleAmntComparison:
                    tab.SelectedIndex = (int)4;
                    // ChartContent is already the amount kind here, so chkAmount_CheckedChanged,
                    // which switches only from the plain comparison kind, leaves it as it is.
                    chkAmount.Checked = true; ;
                    break;
            }

            // Only a TadbirXChartControl has a view type. Its DevExpress type is mapped back to
            // the list entry, and selecting that entry runs cmbChartType_SelectedIndexChanged,
            // which writes the same type back.
            if (_Owner is TadbirXChartControl)
                cmbChartType.SelectedItem = LanlafenChartChartType.FromDevExpressViewType((_Owner as TadbirXChartControl).ChartType);

            //Merchandise
            StringBuilder sbMerchName;

            // An id of zero or less means no merchandise is chosen, and both boxes stay empty.
            if (_Owner.MerchId > 0)
            {
                sbMerchName = new StringBuilder(256);
                LanlafenAPI.GetMerchandiseNameFromId(_Owner.MerchId, sbMerchName);
                txtMerchName.Text = (_IsLatin) ? sbMerchName.ToString().GetUnicodeString() : sbMerchName.ToString();

                // The same buffer is passed on to receive the merchandise code after it was read
                // for the name.
                LanlafenAPI.GetMerchandiseCodeFromId(_Owner.MerchId, sbMerchName);
                txtMerchCode.Text = sbMerchName.ToString();
            }

            //Accounting Diagram - General
            ShowSelectedDiagramName();

            // ShowSelectedFRatioName also sets chkDaily and numPeriod from the owner. A value that
            // differs from the control's current one runs that control's handler, which stores the
            // same value back and reloads the chart.
            ShowSelectedReportName();
            ShowSelectedFRatioName();

            //Accounting Diagram - User Reports and User Report Diagrams
            txtTitle.Text = _Owner.URDiagramName;

            //Accounting Diagram - Merchs
            ShowSelectedMerchList();

            //Decimal Point tab
            if (_Owner is TadbirXChartControl)
                numDecimalPointAcc.Value = ((_Owner as TadbirXChartControl).DecimalPointAcc);

            
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Fills txtSelectedChart from the owner's DiagramId. A positive id is looked up by name,
        /// and if the lookup returns false the box keeps its old text. Zero or less clears the box.
        /// </summary>
        private void ShowSelectedDiagramName()
        {
            StringBuilder sbName;
            if (_Owner.DiagramId > 0)
            {
                sbName = new StringBuilder(256);
                if (LanlafenAPI.GetAccDiagramNameFromId(_Owner.DiagramId, sbName))
                {
                    txtSelectedChart.Text = sbName.ToString().GetUnicodeString();
                }
            }
            else
                txtSelectedChart.Text = "";
        }

        /// <summary>
        /// Opens the accounting diagram picker. A returned id of zero or less means nothing was
        /// picked, and the owner stays unchanged.
        /// </summary>
        private void btnSelectChart_Click(object sender, EventArgs e)
        {
            StringBuilder sbName;
            int intId;

            sbName = new StringBuilder(1024);
            intId = LanlafenAPI.DoSelectAccDiagram(sbName);
            if (intId > 0)
            {
                _Owner.DiagramId = intId;
                // The shown name is fetched again by id rather than taken from the picker's
                // buffer.
                ShowSelectedDiagramName();
                _Owner.DataLoadFinished();
            }
        }

        /// <summary>
        /// Applies the chosen view type to the chart. The previous type is kept so it can be
        /// restored if the assignment throws. DataLoadFinished is called in every case, including
        /// owners that are not TadbirXChartControl.
        /// </summary>
        private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Owner is TadbirXChartControl)
            {
                DevExpress.XtraCharts.ViewType oViewType = (_Owner as TadbirXChartControl).ChartType;
                
                try
                {
                    (_Owner as TadbirXChartControl).ChartType = ((LanlafenChartChartType)cmbChartType.SelectedItem).
                        DevExpressViewType;
                }
                catch
                {
                    // Tells the user the chosen type is not accepted and puts the earlier view
                    // type back, so the chart never keeps a type it rejected.
                    LanlafenMessageBox.Show("نوع انتخاب شده قابل قبول نیست.");
                    (_Owner as TadbirXChartControl).ChartType = oViewType;
                }
            }

            _Owner.DataLoadFinished();
        }
        #endregion

        /// <summary>
        /// Opens the accounting diagram management form. txtSelectedChart is not read again
        /// afterwards, so a changed name shows only once a diagram is picked again.
        /// </summary>
        private void btnAccDiagramsMng_Click(object sender, EventArgs e)
        {
            LanlafenAPI.DoShowForm(LanlafenSubsystem.GeneralAccounting,
                        LanlafenForm.AccDiagramsMng, 0, 0, null);
        }

        /// <summary>
        /// Picks the one merchandise for the monthly performance chart. Latin mode is read again
        /// first, so the name is converted according to the current mode.
        /// </summary>
        private void btnSelectMerch_Click(object sender, EventArgs e)
        {
            _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

            StringBuilder sbMerchCode, sbMerchName;
            int intId;

            sbMerchCode = new StringBuilder(256);
            sbMerchName = new StringBuilder(256);
            // Fills the name and code buffers and returns the picked id. An id of zero or less is
            // ignored.
            intId = LanlafenAPI.DoSelectMerchandise(sbMerchName, sbMerchCode, false, false);
            if (intId > 0)
            {
                _Owner.MerchId = intId;
                txtMerchName.Text = (_IsLatin) ? sbMerchName.ToString().GetUnicodeString() : sbMerchName.ToString();
                txtMerchCode.Text = sbMerchCode.ToString();
                _Owner.DataLoadFinished();
            }
        }

        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab page indexes are cast straight to LanlafenChartType, so the page order
            // (accounting, user reports, ratio, merchandise performance, sale comparison) must
            // match the enum order.
            LanlafenChartType tabSel = (LanlafenChartType) tab.SelectedIndex;

            // The sale comparison page stands for two content kinds. For example, page 4 with
            // chkAmount checked becomes MerchsMonthSaleAmntComparison.
            if (tabSel == LanlafenChartType.MerchsMonthSaleComparison)
                if (chkAmount.Checked)
                    tabSel = LanlafenChartType.MerchsMonthSaleAmntComparison;

            // The chart reloads only when the content kind really changes.
            if (tabSel != _Owner.ChartContent)
            {
                _Owner.ChartContent = tabSel;
                _Owner.DataLoadFinished();
            }
        }

        /// <summary>
        /// Rebuilds the comparison grid from _Owner.SelectedMerchIdSet in two passes. The first
        /// pass looks up the name and code of each id into the two parallel arrays. The second pass
        /// adds one row per id, in the same order. When the set is null, the arrays keep their old
        /// contents and the grid is simply cleared.
        /// </summary>
        private void ShowSelectedMerchList()
        {
            _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

            int intIndex;
            StringBuilder sbMerch;
            string strMerchName;

            //ComputeSearchFields
            if (_Owner.SelectedMerchIdSet != null)
            {
                // Each array slot i belongs to SelectedMerchIdSet[i]. The second loop relies on
                // this when it reads both arrays by the same index.
                arrstrSelMerchName = new string[_Owner.SelectedMerchIdSet.Length];
                arrstrSelMerchCode = new string[_Owner.SelectedMerchIdSet.Length];
                for (intIndex = 0; intIndex < _Owner.SelectedMerchIdSet.Length; intIndex++)
                {
                    sbMerch = new StringBuilder(256);
                    LanlafenAPI.GetMerchandiseNameFromId(_Owner.SelectedMerchIdSet[intIndex], sbMerch);
                    strMerchName = (_IsLatin) ? sbMerch.ToString().GetUnicodeString() : sbMerch.ToString();
                    arrstrSelMerchName[intIndex] = strMerchName;

                    LanlafenAPI.GetMerchandiseCodeFromId(_Owner.SelectedMerchIdSet[intIndex], sbMerch);
                    arrstrSelMerchCode[intIndex] = sbMerch.ToString();
                }
            }

            // The grid is cleared first so that a rebuild after a deletion does not leave stale or
            // doubled rows.
            grdSelectedMerchs.Rows.Clear();
            if (_Owner.SelectedMerchIdSet != null)
            {
                int intMerchId;
                int intIndexRow;

                for (intIndex = 0; intIndex < _Owner.SelectedMerchIdSet.Length; intIndex++)
                {
                    intMerchId = _Owner.SelectedMerchIdSet[intIndex];
                    intIndexRow = grdSelectedMerchs.Rows.Add();
                    grdSelectedMerchs.Rows[intIndexRow].Cells[GRD_CLMN_MERCH_CODE].Value =
                        arrstrSelMerchCode[intIndex];
                    grdSelectedMerchs.Rows[intIndexRow].Cells[GRD_CLMN_MERCH_NAME].Value =
                        arrstrSelMerchName[intIndex];
                    // The row Tag holds the merchandise id. btnDel_Click casts it back to int to
                    // find which ids to remove.
                    grdSelectedMerchs.Rows[intIndexRow].Tag = intMerchId;
                }
            }
        }

        /// <summary>
        /// Adds one picked merchandise to the comparison set. If the set already holds that id, a
        /// message is shown and nothing changes. For example, with the set {12, 40}, picking 40 is
        /// refused and picking 7 gives {12, 40, 7}. The new row is added directly instead of
        /// rebuilding the whole grid.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();

            StringBuilder sbMerchCode, sbMerchName;
            int intId;

            sbMerchCode = new StringBuilder(256);
            sbMerchName = new StringBuilder(256);
            intId = LanlafenAPI.DoSelectMerchandise(sbMerchName, sbMerchCode, false, false);
            if (intId > 0)
            {
                List<int> lstMerchIds;
                List<string> lstMerchCodes;
                List<string> lstMerchNames;
                string strMerchName;
                string strMerchCode;
                int intIndex;

                // This works on a copy of the owner's array, so the owner changes only at the
                // assignment further down, after the duplicate check has passed.
                lstMerchIds = (_Owner.SelectedMerchIdSet == null)
                    ? new List<int>() : new List<int>(_Owner.SelectedMerchIdSet);
                foreach (int idMerch in lstMerchIds)
                {
                    if (intId == idMerch)
                    {
                        LanlafenMessageBox.Show("این کالا قبلاً اضافه شده است.");
                        return;
                    }
                }

                lstMerchCodes = new List<string>();
                lstMerchNames = new List<string>();
                strMerchName = (_IsLatin) ? sbMerchName.ToString().GetUnicodeString() : sbMerchName.ToString();
                strMerchCode = sbMerchCode.ToString();

                intIndex = grdSelectedMerchs.Rows.Add();
                grdSelectedMerchs.Rows[intIndex].Cells[GRD_CLMN_MERCH_CODE].Value = strMerchCode;
                grdSelectedMerchs.Rows[intIndex].Cells[GRD_CLMN_MERCH_NAME].Value = strMerchName;
                grdSelectedMerchs.Rows[intIndex].Tag = intId;
                lstMerchIds.Add(intId);
                lstMerchCodes.Add(strMerchCode);
                lstMerchNames.Add(strMerchName);

                // A new array is assigned to the owner rather than the old one being edited, so
                // the owner always sees the complete updated set.
                _Owner.SelectedMerchIdSet = lstMerchIds.ToArray();
                _Owner.DataLoadFinished();
            }
        }

        /// <summary>
        /// Removes the ids of the selected grid rows from the owner's set, then rebuilds the grid
        /// and reloads the chart. With no rows selected nothing happens. For example, the set {12,
        /// 40, 7} with the rows for 40 and 7 selected becomes {12}.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            List<int> lstMerchIds = new List<int>();

            foreach (DataGridViewRow dtrRow in grdSelectedMerchs.SelectedRows)
                lstMerchIds.Add((int)dtrRow.Tag);

            if (lstMerchIds.Count > 0)
            {
                List<int> lstMerchIdSet = (_Owner.SelectedMerchIdSet == null) ? 
                    new List<int>() : new List<int>(_Owner.SelectedMerchIdSet);
                foreach (int intMerchId in lstMerchIds)
                {
                    for (int intIndex = 0; intIndex < lstMerchIdSet.Count; intIndex++)
                    {
                        if (lstMerchIdSet[intIndex] == intMerchId)
                        {
                            lstMerchIdSet.RemoveAt(intIndex);
                            // Only the first matching occurrence is removed for each selected id.
                            break;
                        }
                    }
                }

                _Owner.SelectedMerchIdSet = lstMerchIdSet.ToArray();
                ShowSelectedMerchList();
                _Owner.DataLoadFinished();
            }
        }

        /// <summary>
        /// Switches between the plain and the amount sale comparison, but only while the content is
        /// already one of these two. When another tab is active, the box's state is simply kept,
        /// and tab_SelectedIndexChanged applies it once page 4 is selected.
        /// </summary>
        private void chkAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAmount.Checked)
            {
                if (_Owner.ChartContent == LanlafenChartType.MerchsMonthSaleComparison)
                {
                    _Owner.ChartContent = LanlafenChartType.MerchsMonthSaleAmntComparison;
                    _Owner.DataLoadFinished();
                }
            }
            else
            {
                if (_Owner.ChartContent == LanlafenChartType.MerchsMonthSaleAmntComparison)
                {
                    _Owner.ChartContent = LanlafenChartType.MerchsMonthSaleComparison;
                    _Owner.DataLoadFinished();
                }
            }
        }

        private void btnSelectRatio_Click(object sender, EventArgs e)
        {
            StringBuilder sbName = new StringBuilder(256);
            int idRatio = LanlafenAPI.DoSelectFinancialRatio(sbName);
            if (idRatio > 0)
            {
                // The id and the converted name are both stored on the owner. The text box is then
                // filled again by id through ShowSelectedFRatioName.
                _Owner.FRatioId = idRatio;
                _Owner.FRatioName = sbName.ToString().GetUnicodeString();
                ShowSelectedFRatioName();
                _Owner.DataLoadFinished();
            }
        }

        /// <summary>
        /// Shows the ratio name for a positive FRatioId and clears it for zero or less. It also
        /// copies the owner's daily flag and period into the ratio page's controls.
        /// </summary>
        private void ShowSelectedFRatioName()
        {
            StringBuilder sbName;
            if (_Owner.FRatioId > 0)
            {
                sbName = new StringBuilder(256);
                if (LanlafenAPI.GetFRatioNameFromId(_Owner.FRatioId, sbName))
                {
                    txtSelectedRatio.Text = sbName.ToString().GetUnicodeString();
                }
            }
            else
            {
                txtSelectedRatio.Text = "";
            }
            chkDaily.Checked = _Owner.FRatioDaily;
            // numPeriod accepts 0 to 365, so an owner period outside that range makes this
            // assignment throw ArgumentOutOfRangeException.
            numPeriod.Value = _Owner.FRatioPeriod;
        }

        /// <summary>
        /// Picks a user report and resets everything that depends on it. The old parameter values
        /// are dropped, the columns are chosen again by PrepareURChartInfo, and both the title box
        /// and the owner's diagram name are set to the report's name.
        /// </summary>
        private void btnSelectUserReport_Click(object sender, EventArgs e)
        {
            StringBuilder sbName;
            int intId;

            sbName = new StringBuilder(256);
            intId = LanlafenAPI.DoSelectUserReport(sbName);
            if (intId > 0)
            {
                _Owner.UserReportId = intId;
                // Stored parameter values belong to the previous report, so they are cleared
                // before the new report is used.
                _Owner.UserReportDefParams = null;
                PrepareURChartInfo();
                ShowSelectedReportName();
                // Any title the user typed is replaced by the report name. btnOK_Click saves the
                // title box again when the dialog is confirmed.
                txtTitle.Text = txtUserReportName.Text;
                _Owner.URDiagramName = txtTitle.Text;
                _Owner.DataLoadFinished();
            }
        }

        /// <summary>
        /// Works like ShowSelectedDiagramName but for UserReportId: a failed lookup keeps the old
        /// text, and an id of zero or less clears the box.
        /// </summary>
        private void ShowSelectedReportName()
        {
            StringBuilder sbName;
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

        /// <summary>
        /// Opens the user report management form. Nothing on this dialog is refreshed afterwards.
        /// </summary>
        private void btnManageUserReports_Click(object sender, EventArgs e)
        {
            LanlafenAPI.DoShowForm(LanlafenSubsystem.GeneralAccounting,
                LanlafenForm.UserReportsMng, 0, 0, null);
        }

        /// <summary>
        /// Opens the form that runs user reports, with the same zero ids and null argument as the
        /// management buttons.
        /// </summary>
        private void btnRunUserReports_Click(object sender, EventArgs e)
        {
            LanlafenAPI.DoShowForm(LanlafenSubsystem.GeneralAccounting,
                LanlafenForm.UserReportsRun, 0, 0, null);
        }

        /// <summary>
        /// Runs the selected report with its current default parameters so the user can set new
        /// ones. When the run succeeds, the comma-separated text it fills in becomes the owner's
        /// parameter array. For example, "2,5" is stored as ["2", "5"]. An id of 0 means no report
        /// is chosen and only a message is shown.
        /// </summary>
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
                if (LanlafenAPI.Do_RunUserReport(_Owner.UserReportId, _Owner.UserReportDefParams, sbParams))
                {
                    _Owner.UserReportDefParams = sbParams.ToString().Split(',');
                    if (_Owner.UserReportDefParams.Length == 0)
                        _Owner.UserReportDefParams = null;

                    _Owner.DataLoadFinished();
                }
            }
        }

        /// <summary>
        /// Opens URChartConfig as a modal dialog on the same owner. The chart reloads only if that
        /// dialog returns OK, and the using block disposes it either way.
        /// </summary>
        private void btnChartOptions_Click(object sender, EventArgs e)
        {
            if (_Owner.UserReportId == 0)
            {
                LanlafenMessageBox.Show("لطفاً گزارشی را انتخاب کنید.");
            }
            else
            {
                using (URChartConfig frm = new URChartConfig(_Owner))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                        _Owner.DataLoadFinished();
                }
            }
        }

        /// <summary>
        /// Chooses the chart columns from the report's field types. Every "float" field becomes a
        /// vertical series. The first "datetime" field becomes the horizontal axis, or field 0 if
        /// there is none. For example, the types "nvarchar,datetime,float,float" give horizontal 1
        /// and vertical {2, 3}. If GetURFieldsInfo returns false, the owner gets -1 and an empty
        /// array.
        /// </summary>
        private void PrepareURChartInfo()
        {
            List<int> lstFieldSel = new List<int>();
            int colorder = -1;
            StringBuilder fields = new StringBuilder(1024), fieldtypes = new StringBuilder(1024);
            string[] arrFields, arrFieldTypes;
            if (LanlafenAPI.GetURFieldsInfo(_Owner.UserReportId, fields, fieldtypes))
            {
                arrFields = fields.ToString().Split(',');
                arrFieldTypes = fieldtypes.ToString().Split(',');
                // The loop reads each field's type by the field's position, so both comma lists
                // must have the same number of entries. The assert checks this only in debug
                // builds.
                Debug.Assert(arrFields.Length == arrFieldTypes.Length);
                for (int intIndex = 0; intIndex < arrFields.Length; intIndex++)
                {
                    // The type names are compared without regard to case, so "Float" and "FLOAT"
                    // count as well.
                    if (arrFieldTypes[intIndex].Equals("float", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lstFieldSel.Add(intIndex);
                    }
                    else if ((colorder == -1) && arrFieldTypes[intIndex].Equals("datetime", StringComparison.InvariantCultureIgnoreCase))
                        colorder = intIndex;
                }
                if (colorder == -1)
                    colorder = 0;
            }
            // These are assigned even when the field lookup failed, which replaces any earlier
            // column choice.
            _Owner.URHorzColumnOrder = colorder;
            _Owner.URVertSelectedColumnOrders = lstFieldSel.ToArray();
        }

        /// <summary>
        /// Runs before the dialog closes with OK, through the button's DialogResult. Only here are
        /// the title and, when auto-update is on, the update period in minutes written to the
        /// owner.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _Owner.URDiagramName = txtTitle.Text;
            if ((_Owner as TadbirXChartControl).CheckUpdateChart == 1)
                (_Owner as TadbirXChartControl).PeriodValChart = (int)numericUpdate.Value;
        }

        /// <summary>
        /// Runs on every value change, including the ones set from the owner in
        /// ShowSelectedFRatioName, and reloads the chart each time.
        /// </summary>
        private void numPeriod_ValueChanged(object sender, EventArgs e)
        {
            _Owner.FRatioPeriod = (int)numPeriod.Value;
            _Owner.DataLoadFinished();
        }

        /// <summary>
        /// Stores the number of decimal places, from 0 to 12. Unlike most handlers, this one does
        /// not call DataLoadFinished.
        /// </summary>
        private void numDecimalPointAcc_ValueChanged(object sender, EventArgs e)
        {
            if (_Owner is TadbirXChartControl)
            {
                (_Owner as TadbirXChartControl).DecimalPointAcc = (int)numDecimalPointAcc.Value;
               
            }
        }

        /// <summary>
        /// Shows the period controls and sets the owner's update flag to 1 while the box is
        /// checked, and hides them and sets 0 when it is cleared. The period value itself is stored
        /// only in btnOK_Click.
        /// </summary>
        private void chkUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUpdate.Checked)
            {
                lblUpdate.Visible = true;
                numericUpdate.Visible = true;
                lblMinute.Visible = true;
                (_Owner as TadbirXChartControl).CheckUpdateChart = (int)1;
                
            }
            else
            {
                lblUpdate.Visible = false;
                numericUpdate.Visible = false;
                lblMinute.Visible = false;
                (_Owner as TadbirXChartControl).CheckUpdateChart = (int)0;
            }
        }

        /// <summary>
        /// Copies the owner's update flags and ratio display type onto the controls. Setting
        /// chkUpdate and chkUpdateTime runs their handlers, which write the same flags back.
        /// </summary>
        private void LanlafenAccChartConfigForm_Load(object sender, EventArgs e)
        {
            // The load code assumes the owner is a TadbirXChartControl. With any other owner the
            // cast yields null and this line throws.
            if ((_Owner as TadbirXChartControl).CheckUpdateChart == 1)
            {
                lblUpdate.Visible =true;
                numericUpdate.Visible = true;
                lblMinute.Visible = true;
                // numericUpdate allows 1 to 360, so a PeriodValChart outside that range makes this
                // assignment throw.
                numericUpdate.Value = (_Owner as TadbirXChartControl).PeriodValChart;
                chkUpdate.Checked = true;
            }
            else
            {
                lblUpdate.Visible = false;
                numericUpdate.Visible = false;
                lblMinute.Visible = false;
                chkUpdate.Checked = false;
            }

            if ((_Owner as TadbirXChartControl).UpdateTime == 1)
            {
                chkUpdateTime.Checked = true;
            }
            else
            {
                chkUpdateTime.Checked = false;
            }

            // Checking a radio button here runs its handler and reloads the chart. For DrillDown,
            // that handler opens the file picker while the form is still loading.
            switch ((_Owner as TadbirXChartControl).FRatioType)
            {
                case TadbirXChartControl.FRatioTypes.Daily: rdDaily.Checked = true; break;
                case TadbirXChartControl.FRatioTypes.Monthly: rdMounth.Checked = true; break;
                case TadbirXChartControl.FRatioTypes.Seasonal: rdSeason.Checked = true; break;
                case TadbirXChartControl.FRatioTypes.DrillDown: rdDrillDown.Checked = true; break;
            }
        }

        /// <summary>
        /// Stores 1 or 0 for showing the update time. The chart is not reloaded.
        /// </summary>
        private void chkUpdateTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUpdateTime.Checked)
            {
                (_Owner as TadbirXChartControl).UpdateTime = (int)1;
            }
            else
            {
                (_Owner as TadbirXChartControl).UpdateTime = (int)0;
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it loses its check,
        /// so the chart reloads in both cases. The type is only set on check.
        /// </summary>
        private void rdMounth_CheckedChanged(object sender, EventArgs e)
        {
            if (rdMounth.Checked)
            {
                (_Owner as TadbirXChartControl).FRatioType = TadbirXChartControl.FRatioTypes.Monthly;
            }

            _Owner.DataLoadFinished();
        }

        /// <summary>
        /// The daily flag is written back and the chart reloads whether the box was checked or
        /// cleared.
        /// </summary>
        private void chkDaily_CheckedChanged(object sender, EventArgs e)
        {
            _Owner.FRatioDaily = chkDaily.Checked;
            _Owner.DataLoadFinished();
        }

        private void rdDaily_CheckedChanged(object sender, EventArgs e)
        {
            if (rdDaily.Checked)
            {
                (_Owner as TadbirXChartControl).FRatioType = TadbirXChartControl.FRatioTypes.Daily;
            }

            _Owner.DataLoadFinished();
        }

        /// <summary>
        /// Unlike the monthly and daily handlers, this one reloads only when the seasonal button
        /// becomes checked.
        /// </summary>
        private void rdSeason_CheckedChanged(object sender, EventArgs e)
        {
            if (rdSeason.Checked)
            {
                (_Owner as TadbirXChartControl).FRatioType = TadbirXChartControl.FRatioTypes.Seasonal;
                _Owner.DataLoadFinished();
            }
        }
        
        /// <summary>
        /// Choosing drill-down asks for a .drlx XML file. If the user cancels, the radio button
        /// stays checked but FRatioType and the ratio are not changed. Otherwise the document is
        /// stored on the owner, the ratio id and name are read out of it, and the chart reloads.
        /// </summary>
        private void rdDrillDown_CheckedChanged(object sender, EventArgs e)
        {
            if (rdDrillDown.Checked)
            {
                if (sender is RadioButton)
                {
                    // The handler acts only when the event comes from rdDrillDown itself.
                    if((RadioButton)sender==rdDrillDown)
                    {
                        using (OpenFileDialog openFileDlg = new OpenFileDialog())
                        {
                            openFileDlg.Filter = "DRLX Files (*.drlx)|*.drlx";

                            if (openFileDlg.ShowDialog() == DialogResult.OK)
                            {
                                XmlDocument xml = new XmlDocument();
                                // With a null resolver, references to outside resources inside the
                                // file, such as a DTD, are not fetched while loading.
                                xml.XmlResolver = null;
                                try 
                                {
                                    xml.Load(openFileDlg.FileName);
                                    // The document is stored before the ratio is read out of it.
                                    // If a later step throws, DrillDownXml stays set while the
                                    // ratio type and id keep their earlier values.
                                    _Owner.DrillDownXml = xml;

                                    StringBuilder sbRatioId = new StringBuilder(255);
                                    StringBuilder sbRatioName = new StringBuilder(255);
                                    // The id comes back as text and is turned into an int by
                                    // Convert.ToInt32. An empty or non-numeric value throws, and
                                    // the catch below shows the error message.
                                    LanlafenAPI.GetRatioIdNameFromDrillDownXml(xml.OuterXml, sbRatioId, sbRatioName);

                                    (_Owner as TadbirXChartControl).FRatioType=TadbirXChartControl.FRatioTypes.DrillDown;
                                    (_Owner as TadbirXChartControl).FRatioId = Convert.ToInt32(sbRatioId.ToString());

                                    string sRatioName = _IsLatin ? sbRatioName.ToString().GetUnicodeString() :
                                        sbRatioName.ToString();
                                    (_Owner as TadbirXChartControl).FRatioName = sRatioName;
                                    // The ratio box is filled directly from the name read out of
                                    // the file, not looked up again by id.
                                    this.txtSelectedRatio.Text = sRatioName;

                                    _Owner.DataLoadFinished();
                                }
                                catch { LanlafenMessageBox.Show("خطا در باز کردن فایل Xml"); }

                            }
                        }
                    }
                }
            }
        }
    }
}
