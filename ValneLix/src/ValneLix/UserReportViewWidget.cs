/*
 * Shows the result of a user-defined report in a read-only grid inside a host widget by running
 * the report's stored procedure and copying its rows into a table of display strings. The report
 * id, the saved parameter values, the column layout and the grouping are kept as widget properties
 * and restored by deserialization. DataLoadFinished is the central step: it captures the grid's
 * current layout, re-runs the query, rebuilds the columns and then reapplies the stored layout and
 * grouping. A WinForms timer can repeat that reload every few minutes, and DoConfigDialog
 * snapshots all settings so that a cancelled dialog puts them back.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel;
using TELRANIX;
using TELRANIX.Attributes;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using DotNetPluginCommon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ValneLix
{
    /// <summary>
    /// Widget that binds the grid to the rows of one user report; the report is chosen by
    /// UserReportId, and without a valid id the grid stays empty.
    /// </summary>
    [SerializeByDefaultWidget(false)]
    [WidgetIsFinal(true)]
    [WidgetName("مشاهده گزارش سفارشی کاربر")]
    [Description("نمایش نتیجۀ اجرای گزارشهای کاربر")]
    [DefaultWidth(418), DefaultHeight(315)]
    [WidgetImage(typeof(UserReportViewWidget), "ValneLix.Properties.Resources", "urreport")]
    public class UserReportViewWidget : Widget
    {
        public UserReportViewWidget()
        {
            InitializeComponent();
            grd.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// نمایش پنجرۀ تنظیمات ابزار
        /// </summary>
        public override bool DoConfigDialog()
        {
            // Every setting the dialog may change is copied first, so that a cancel can restore
            // the previous report, parameters, layout and refresh timer.
            int nOldReportId = UserReportId;
            List<string> oldDefParams = new List<string>();
            if (UserReportDefParams != null)
            {
                // The parameters are copied one by one into a new list, so later edits to the
                // array the property holds do not change this snapshot.
                foreach (string strParam in UserReportDefParams)
                    oldDefParams.Add(strParam);
            }

            string[] oldClmnWidthIndex = GetClmnsWidthAndIndex();
            string[] oldGrpClmnName = GetGroupColumnsName();
            int nOldCheckUpdate = CheckUpdateReport;
            int nOldPeriod = PeriodValReport;
            // Clearing the loaded table makes any DataLoadFinished call skip capturing the grid's
            // layout, so the layout snapshot taken above stays the one that counts.
            _Data = null;

            using (ConfigForm frmConfig = new ConfigForm(this))
            {
                if (frmConfig.ShowDialog(this) != DialogResult.OK)
                {
                    // Setting the old id clears the layout through the property setter when the id
                    // differs, so the layout is restored only after this.
                    UserReportId = nOldReportId;
                    // An empty snapshot goes back as null rather than as an empty array, because
                    // the value read before the dialog was either null or had entries.
                    if (oldDefParams.Count == 0)
                        UserReportDefParams = null;
                    else
                        UserReportDefParams = oldDefParams.ToArray();
                    // This goes through the property setter, which both stores the snapshot and
                    // applies it to the columns now in the grid.
                    ClmnWidthIndexDefParams = oldClmnWidthIndex;
                    _GrpClmnNameDefParams = oldGrpClmnName;
                    // Keeps _Data null so the reload below uses the restored arrays instead of
                    // capturing the layout the dialog left on the grid.
                    _Data = null;
                    SetClmnWidthAndIndex();
                    SetGroupColumnsName();
                    // Re-runs the old report; the restored layout is applied again after the
                    // columns are rebuilt.
                    DataLoadFinished();
                    // Order matters: this restarts the timer with the current period, and the next
                    // line then restarts it with the old period whenever refresh is enabled.
                    CheckUpdateReport = nOldCheckUpdate;
                    PeriodValReport = nOldPeriod;
                    return false;
                }
            }

            return true;
        }

        #region Properties

        /// <summary>
        /// Zero means no report is selected, and DataLoadFinished then loads nothing.
        /// </summary>
        private int _UserReportId = 0;

        /// <summary>
        /// شناسۀ گزارش سفارشی کاربر
        /// </summary>
        [SerializeByDefaultProperty(true)]
        [DefaultValue(0)]
        public int UserReportId
        {
            get { return _UserReportId; }
            set
            {
                // A different report has different columns, so the saved layout and grouping of
                // the previous report are discarded when the id changes.
                if (_UserReportId != value)
                {
                    GrpClmnNameDefParams = null;
                    ClmnWidthIndexDefParams = null;
                }
                _UserReportId = value;
            }
        }

        /// <summary>
        /// Saved values for the stored procedure's parameters, in the same order as the parameter
        /// names the host reports; null means the defaults are used.
        /// </summary>
        private string[] _UserReportDefParams = null;

        /// <summary>
        /// پارامترهای پیش فرض گزارش سفارشی کاربر فعال
        /// </summary>
        [SerializeByDefaultProperty(true)]
        [DefaultValue((string)null)]
        public string[] UserReportDefParams
        {
            get { return _UserReportDefParams; }
            set { _UserReportDefParams = value; }
        }

        /// <summary>
        /// مقدار پهنای ستونهای فعلی همراه با ایندکس آنها را مشخص می کند
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public string[] ClmnWidthIndexDefParams
        {
            // Reads the layout from the live grid, not from the stored field, so saving always
            // records what the user currently sees.
            get
            {
                List<string> myList = new List<string>();
                int nColCount = gVShowReport.Columns.Count;

                for (int i = 0; i < nColCount; i++)
                {
                    string str = gVShowReport.Columns[i].Name;
                    // Each entry has the form "name;visibleIndex;width", for example
                    // "colAmount;2;120".
                    str += ";" + gVShowReport.Columns[i].VisibleIndex.ToString();
                    str += ";" + gVShowReport.Columns[i].Width;
                    myList.Add(str);
                }

                return myList.ToArray();
            }
            set
            {
                // A null value is ignored and leaves both the stored layout and the grid
                // unchanged.
                if (value != null)
                {
                    _ClmnWidthIndexDefParams = value;

                    if (_ClmnWidthIndexDefParams != null)
                    {
                        for (int j = 0; j < _ClmnWidthIndexDefParams.Length; j++)
                        {
                            // Each entry needs three parts with the second and third parts as
                            // whole numbers; otherwise the split or Convert.ToInt16 throws.
                            string[] strArray = _ClmnWidthIndexDefParams[j].Split(';');
                            for (int i = 0; i < gVShowReport.Columns.Count; i++)
                            {
                                string str = gVShowReport.Columns[i].Name;
                                // Entries are matched to columns by column name, so entries for
                                // columns the report no longer returns are skipped silently.
                                if (str == strArray[0])
                                {
                                    gVShowReport.Columns[i].VisibleIndex = Convert.ToInt16(strArray[1]);
                                    gVShowReport.Columns[i].Width = Convert.ToInt16(strArray[2]);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stored layout that SetClmnWidthAndIndex applies again after the columns are rebuilt by a
        /// reload.
        /// </summary>
        private string[] _ClmnWidthIndexDefParams = null;

        /// <summary>
        /// پارامترهای ستونهای گروه
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public string[] GrpClmnNameDefParams
        {
            // Only grouped columns are listed, since a GroupIndex below zero means the column is
            // not grouped; for example "colBranch;0" is the first grouping level.
            get
            {
                List<string> myList = new List<string>();
                int nColCount = gVShowReport.Columns.Count;
                for (int i = 0; i < nColCount; i++)
                {
                    if (gVShowReport.Columns[i].GroupIndex >= 0)
                    {
                        string str = gVShowReport.Columns[i].Name;
                        str += ";" + gVShowReport.Columns[i].GroupIndex.ToString();
                        myList.Add(str);
                    }
                }

                return myList.ToArray();
            }
            set
            {
                if (value != null)
                {
                    // The array is stored so SetGroupColumnsName can apply the grouping again
                    // after a reload rebuilds the columns.
                    _GrpClmnNameDefParams = value;

                    for (int j = 0; j < _GrpClmnNameDefParams.Length; j++)
                    {
                        string[] strArray = _GrpClmnNameDefParams[j].Split(';');
                        for (int i = 0; i < gVShowReport.Columns.Count; i++)
                        {
                            string str = gVShowReport.Columns[i].Name;
                            if (str == strArray[0])
                            {
                                // Group() adds the column to the grouping first, and the saved
                                // level from the entry then sets its position.
                                gVShowReport.Columns[i].Group();
                                gVShowReport.Columns[i].GroupIndex = Convert.ToInt16(strArray[1]);
                            }
                        }
                    }
                }
            }
        }
        private string[] _GrpClmnNameDefParams = null;

        /// <summary>
        /// بروزرسانی گزارشها فعال باشد؟
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int CheckUpdateReport
        {
            // Any value except 0 turns automatic refresh on; 0 turns it off and disposes the
            // timer.
            get { return _CheckUpdateReport; }
            set 
            {
                _CheckUpdateReport = value;

                if (CheckUpdateReport == 0)
                {
                    if (_TimerReport != null)
                    {
                        _TimerReport.Dispose();
                        _TimerReport = null;
                    }
                }
                else
                {
                    if (_TimerReport == null)
                    {
                        _TimerReport = new Timer();
                        _TimerReport.Tick += new EventHandler(TimerUpdateReport_Tick);
                    }
                    // The timer is stopped before the interval changes so that counting restarts
                    // from now with the new period.
                    _TimerReport.Stop();
                    // The period is in minutes: the default of 5 gives 5 × 60 × 1000 = 300000 ms.
                    // A period below 1 gives an interval the WinForms Timer rejects.
                    _TimerReport.Interval = PeriodValReport * 1000 * 60;
                    _TimerReport.Start();
                }
            }
        }
        private int _CheckUpdateReport = 0;

        /// <summary>
        /// بازه زمانی فعال برای بروزرسانی گزارشها
        /// </summary>
        [SerializeByDefaultProperty(true)]
        public int PeriodValReport
        {
            get { return _PeriodValReport; }
            set
            {
                _PeriodValReport = value;

                // The timer is restarted only when the refresh flag is exactly 1, so a change of
                // period does not affect a timer that is switched off.
                if (CheckUpdateReport == 1)
                {
                    if (_TimerReport == null)
                    {
                        _TimerReport = new Timer();
                        _TimerReport.Tick += new EventHandler(TimerUpdateReport_Tick);
                    }
                    _TimerReport.Stop();
                    _TimerReport.Interval = PeriodValReport * 1000 * 60;
                    _TimerReport.Start();
                }
            }
        }
        /// <summary>
        /// Refresh period in minutes, used only while CheckUpdateReport is nonzero.
        /// </summary>
        private int _PeriodValReport = 5;

        /// <summary>
        /// برای بروزرسانی گزارشها
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerUpdateReport_Tick(object sender, EventArgs e)
        {
            // The refresh timer is not in the designer's component container, so a tick after
            // disposal is where it is freed.
            if (IsDisposed)
                FreeMemory();
            else
                DataLoadFinished();
        }
        /// <summary>
        /// برای آزادسازی
        /// </summary>
        private void FreeMemory()
        {
            // Disposing the timer and clearing the field lets a later CheckUpdateReport or
            // PeriodValReport assignment create a new timer.
            if (_TimerReport != null)
            {
                _TimerReport.Dispose();
                _TimerReport = null;
            }
        }
        /// <summary>
        /// Refresh timer created on demand by CheckUpdateReport or PeriodValReport and run at
        /// PeriodValReport minutes.
        /// </summary>
        private Timer _TimerReport = null;

        #endregion

        #region Serialization/Deserialization
        
        /// <summary>
        /// سریالیزه کردن ابزار و مقدارهای تنظیمات آن
        /// </summary>
        /// <returns>بایتهای نتیجۀ سریالیزه کردن ابزار و تنظیمات آن</returns>
        public override byte[] Serialize()
        {
            return base.Serialize();
        }

        /// <summary>
        /// سریالیزه کردن ابزار و مقدارهای تنظیمات آن
        /// </summary>
        /// <param name="serializationInfo">مشخصات سریالیزه کردن ابزار و تنظیمات آن</param>
        /// <returns>یک مقدار منطقی بمعنی صحیح بودن و یا صحیح نبودن انجام کار</returns>
        public override bool Deserialize(byte[] serializationInfo)
        {
            // The report id is read before the parameters, so its setter's reset of the layout
            // happens before the saved values are loaded.
            UserReportId = GetIntegerOptionValue("UserReportId", true, true, 0);

            int nIndex = 0;
            string strValue = "";
            List<string> myArray = new List<string>();
            UserReportDefParams = null;
            // Saved parameter values are read by position until the host reports no further option
            // at the next index.
            while (GetOptionValueAt("UserReportDefParams", nIndex, ref strValue, true, true))
            {
                // Everything up to and including the first colon is dropped: "2:abc" becomes
                // "abc", and a value without a colon is kept whole, since IndexOf gives -1.
                strValue = strValue.Substring(strValue.IndexOf(':') + 1);
                myArray.Add(strValue);
                nIndex++;
            }

            // With no saved entries the property stays null, so the procedure's own defaults are
            // used.
            if (myArray.Count > 0)
                UserReportDefParams = myArray.ToArray();

            return base.Deserialize(serializationInfo);
        }
        #endregion

        private void PrepareGrid(int nDataCount)
        {
            if (gVShowReport.Columns.Count == 0)
                return;

            grd.SuspendLayout();

            grd.ResumeLayout();
        }

        /// <summary>
        /// بارگیری داده های بشکل گزارش شده
        /// </summary>
        public override void DataLoadFinished()
        {
            #region pr1 initialize parameter

            // Before the columns are rebuilt, the layout and grouping the user last set are
            // captured, so the reload does not lose them.
            if (_Data != null)
            {
                _GrpClmnNameDefParams = GetGroupColumnsName();
                // Empty results become null so that SetGroupColumnsName and SetClmnWidthAndIndex
                // skip them after the reload.
                if (_GrpClmnNameDefParams.Length == 0)
                    _GrpClmnNameDefParams = null;
                _ClmnWidthIndexDefParams = GetClmnsWidthAndIndex();
                if (_ClmnWidthIndexDefParams.Length == 0)
                    _ClmnWidthIndexDefParams = null;
            }

            PrepareGrid(0);
            #endregion
            if (UserReportId != 0)
            {
                // A user without access gets a message naming the report, when its name can be
                // found, and the method returns without calling the base method or starting
                // timer1.
                if (!LanlafenAPI.CanAccessUserReport(UserReportId))
                {
                    StringBuilder sb = new StringBuilder(256);
                    if (LanlafenAPI.GetUserReportNameFromId(UserReportId, sb))
                    {
                        LanlafenMessageBox.Show(string.Format("کاربر جاری دسترسی مشاهدۀ {0} را ندارد.", RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sb.ToString())));
                    }
                    return;
                }

                StringBuilder sbProcName = new StringBuilder(256);
                // The report's stored procedure name, its parameter names and its default values
                // all come from the host API; if any lookup fails, nothing is queried.
                if (LanlafenAPI.GetUserReportProcName(UserReportId, sbProcName))
                {
                    string strProcName = sbProcName.ToString();
                    StringBuilder sbParsNames = new StringBuilder(1024);
                    StringBuilder sbParsDefVals = new StringBuilder(1024);
                    if (LanlafenAPI.GetURParameterInfo(UserReportId, sbParsNames, sbParsDefVals))
                    {
                        SqlConnection Connect = TadbirDBConnection.Connection;

                        #region EXEC
                        // The procedure name goes inside square brackets with each "]" doubled, so
                        // a name such as "a]b" becomes "[a]]b]".
                        string strExec = string.Format("EXEC [dbo].[{0}]", strProcName.Replace("]", "]]"));

                        // Names and default values are comma-separated lists, and empty items are
                        // dropped; the value list needs at least as many entries as the name list.
                        string[] parsNames = sbParsNames.ToString().Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                        string[] parsDefVals = sbParsDefVals.ToString().Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                        // Saved values replace the defaults only when their count matches, so
                        // values saved for a report with a different parameter count are ignored.
                        if (UserReportDefParams != null && UserReportDefParams.Length == parsDefVals.Length)
                            parsDefVals = UserReportDefParams;
                        List<SqlParameter> execParams = new List<SqlParameter>();
                        for (int i = 0; i < parsNames.Length; i++)
                        {
                            if (i > 0)
                                strExec += ", ";
                            strExec += System.Environment.NewLine;
                            // For the names "@From,@To" the command becomes "EXEC [dbo].[proc]", a
                            // new line, "@From = @p0, ", a new line and "@To = @p1", with the
                            // values sent as parameters rather than text.
                            strExec += string.Format("{0} = @p{1}", parsNames[i], i);
                            execParams.Add(new SqlParameter("@p" + i, parsDefVals[i]));
                        }
                        #endregion

                        using (SqlCommand cmdExec = new SqlCommand(strExec, Connect))
                        using (SqlDataAdapter daGrid = new SqlDataAdapter(cmdExec))
                        {
                            cmdExec.Parameters.AddRange(execParams.ToArray());
                            try
                            {
                                DataTable dtRecv = new DataTable();
                                // Any failure from the query on through the grid update is shown
                                // to the user with the full exception text, and the grid keeps its
                                // previous data.
                                daGrid.Fill(dtRecv);

                                _Data = new DataTable();
                                _Data.BeginInit();

                                int nColCount = dtRecv.Columns.Count;
                                // Columns are added in reverse order; source columns A, B and C
                                // become C, B and A, and DateTime columns become string columns to
                                // hold converted dates.
                                for (int i = nColCount - 1; i >= 0; i--)
                                {
                                    string strColName = dtRecv.Columns[i].ColumnName;
                                    Type dataType = dtRecv.Columns[i].DataType;
                                    if (dataType == typeof(DateTime))
                                        dataType = typeof(String);
                                    _Data.Columns.Add(strColName, dataType);
                                }
                                _Data.EndInit();
                                _Data.BeginLoadData();
                                int nRowCount = dtRecv.Rows.Count;
                                for (int j = 0; j < nRowCount; j++)
                                {
                                    DataRow newRow = _Data.NewRow();
                                    for (int i = nColCount - 1; i >= 0; i--)
                                    {
                                        // Every value is stored as its string form, including a
                                        // DBNull value, which becomes an empty string.
                                        string strValue = dtRecv.Rows[j][i].ToString();
                                        try
                                        {
                                            Type dataType = dtRecv.Columns[i].DataType;
                                            if (dataType == typeof(DateTime))
                                            {
                                                // Dates are converted to the Shamsi calendar text;
                                                // when a conversion throws, the unconverted string
                                                // is kept because the catch is empty.
                                                strValue = RenvolioStringUtility.TELRANIXDateConvertor.ToShamsi(strValue, false);
                                            }
                                            else
                                                if (_IsLatin)
                                                {
                                                    strValue = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(strValue);
                                                }
                                        }
                                        catch
                                        { }
                                        // Matches the reversed column order: with three columns,
                                        // source index 2 goes to target index 0.
                                        newRow[nColCount - i - 1] = strValue;
                                    }
                                    _Data.Rows.Add(newRow);
                                }
                                _Data.EndLoadData();

                                for (int colCnt = 0; colCnt < _Data.Columns.Count; colCnt++)
                                {
                                    string strFieldName = _Data.Columns[colCnt].ColumnName;
                                    try
                                    {
                                        // In Latin mode the column names are converted as well; a
                                        // name whose conversion throws keeps its original text.
                                        if (_IsLatin)
                                        {
                                            strFieldName = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(_Data.Columns[colCnt].ColumnName);
                                            _Data.Columns[colCnt].ColumnName = strFieldName;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                grd.BeginUpdate();
                                grd.DataSource = _Data;
                                // Builds the grid columns from the new table, which removes any
                                // layout and grouping set before, so both are applied again right
                                // after.
                                gVShowReport.PopulateColumns();
                                grd.EndUpdate();

                                SetGroupColumnsName();
                                SetClmnWidthAndIndex();
                                grd.ResumeLayout();
                            }
                            catch (Exception ex)
                            {
                                LanlafenMessageBox.Show(ex.ToString());
                            }
                        }
                    }
                }
            }

            base.DataLoadFinished();
            // Starts the one-shot timer whose tick moves the grid's horizontal scroll position
            // once after loading.
            timer1.Start();
        }
        /// <summary>
        /// پارامترهای ستونها را باز می گرداند
        /// </summary>
        /// <returns>آرایه ای از مقادیر رشته ای می باشد که مقدار هر کدام با دیگری متفاوت است</returns>
        private string[] GetGroupColumnsName()
        {
            List<string> myList = new List<string>();
            int nColCount = gVShowReport.Columns.Count;
            for (int i = 0; i < nColCount; i++)
            {
                // Same format as the GrpClmnNameDefParams getter: "name;groupIndex" for each
                // grouped column.
                if (gVShowReport.Columns[i].GroupIndex >= 0)
                {
                    string str = gVShowReport.Columns[i].Name;
                    str += ";" + gVShowReport.Columns[i].GroupIndex.ToString();
                    myList.Add(str);
                }
            }

            return myList.ToArray();
        }
        /// <summary>
        /// مشخصات ستونها را باز می گرداند
        /// </summary>
        /// <returns>آرایه ای از مقادیر رشته ای می باشد که مقدار هر کدام با دیگری متفاوت است</returns>
        private string[] GetClmnsWidthAndIndex()
        {
            // Same format as the ClmnWidthIndexDefParams getter: "name;visibleIndex;width" for
            // every column.
            List<string> myList = new List<string>();
            int nColCount = gVShowReport.Columns.Count;

            for (int i = 0; i < nColCount; i++)
            {
                string str = gVShowReport.Columns[i].Name;
                str += ";" + gVShowReport.Columns[i].VisibleIndex.ToString();
                str += ";" + gVShowReport.Columns[i].Width;
                myList.Add(str);
            }

            return myList.ToArray();
        }
        /// <summary>
        /// مشخصه های ستونها را تنظیم می کند
        /// </summary>
        private void SetGroupColumnsName()
        {
            // Applies the stored grouping to the columns now in the grid, matched by name; entries
            // for absent columns have no effect.
            if (_GrpClmnNameDefParams != null)
            {
                for (int j = 0; j < _GrpClmnNameDefParams.Length; j++)
                {
                    string[] strArray = _GrpClmnNameDefParams[j].Split(';');
                    for (int i = 0; i < gVShowReport.Columns.Count; i++)
                    {
                        string str = gVShowReport.Columns[i].Name;
                        if (str == strArray[0])
                        {
                            gVShowReport.Columns[i].Group();
                            gVShowReport.Columns[i].GroupIndex = Convert.ToInt16(strArray[1]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// مشخصه های ستونها را تنظیم می کند
        /// </summary>
        private void SetClmnWidthAndIndex()
        {
            // Applies the stored order and widths to the current columns by name; malformed
            // entries throw FormatException or IndexOutOfRangeException.
            if (_ClmnWidthIndexDefParams != null)
            {
                for (int j = 0; j < _ClmnWidthIndexDefParams.Length; j++)
                {
                    string[] strArray = _ClmnWidthIndexDefParams[j].Split(';');
                    for (int i = 0; i < gVShowReport.Columns.Count; i++)
                    {
                        string str = gVShowReport.Columns[i].Name;
                        if (str == strArray[0])
                        {
                            gVShowReport.Columns[i].VisibleIndex = Convert.ToInt16(strArray[1]);
                            gVShowReport.Columns[i].Width = Convert.ToInt16(strArray[2]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// .نام نمایشی ابزار
        /// </summary>
        public override string Title
        {
            get
            {
                // The widget title is the report's name when the id is set and the lookup returns
                // a non-empty name; otherwise the base title is used.
                String val = base.Title;
                if (UserReportId != 0)
                {
                    StringBuilder sbProcTitle = new StringBuilder(512);
                    if (LanlafenAPI.GetUserReportNameFromId(UserReportId, sbProcTitle))
                    {
                        val = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(sbProcTitle.ToString());
                        if (String.IsNullOrEmpty(val))
                            val = base.Title;
                    }
                }
                return val;
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Sets the horizontal scroll position to 4000 pixels, then stops the timer so this
            // happens once for each load.
            gVShowReport.LeftCoord = 4000;
            timer1.Stop();
        }

        #region pr1 member

        /// <summary>
        /// Read once when the widget is created; it decides whether text and column names pass
        /// through the Unicode conversion.
        /// </summary>
        private bool _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();
        
        /// <summary>
        /// The last loaded result, which is also the grid's data source; null means no result has
        /// been loaded yet.
        /// </summary>
        private DataTable _Data = null;

        #endregion

        #region Component Designer generated code

        private DevExpress.XtraGrid.GridControl grd;
        private GridView gVShowReport;
        private Timer timer1;
        private IContainer components = null;

        /// <summary>
        /// Only the designer container is disposed here, and it holds timer1; the refresh timer is
        /// freed by FreeMemory or by setting CheckUpdateReport to 0.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is right-to-left, read-only and non-editable, and columns keep their own widths
        /// instead of filling the view's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grd = new DevExpress.XtraGrid.GridControl();
            this.gVShowReport = new GridView();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.grd)).BeginInit();
            ((ISupportInitialize)(this.gVShowReport)).BeginInit();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.Dock = DockStyle.Fill;
            this.grd.Location = new System.Drawing.Point(0, 0);
            this.grd.MainView = this.gVShowReport;
            this.grd.Name = "grd";
            this.grd.RightToLeft = RightToLeft.Yes;
            this.grd.Size = new System.Drawing.Size(824, 380);
            this.grd.TabIndex = 0;
            this.grd.ViewCollection.AddRange(new BaseView[] {
            this.gVShowReport});
            // 
            // gVShowReport
            // 
            this.gVShowReport.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gVShowReport.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gVShowReport.Appearance.GroupPanel.Options.UseFont = true;
            this.gVShowReport.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gVShowReport.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.gVShowReport.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gVShowReport.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gVShowReport.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gVShowReport.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gVShowReport.Appearance.Row.Options.UseTextOptions = true;
            this.gVShowReport.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gVShowReport.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gVShowReport.GridControl = this.grd;
            this.gVShowReport.GroupPanelText = ".ستون مورد نظر برای گروه بندی را انتخاب نموده و سپس در این ناحیه قرار دهید";
            this.gVShowReport.Name = "gVShowReport";
            this.gVShowReport.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gVShowReport.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gVShowReport.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.gVShowReport.OptionsBehavior.Editable = false;
            this.gVShowReport.OptionsBehavior.ReadOnly = true;
            this.gVShowReport.OptionsView.ColumnAutoWidth = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // UserReportViewWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grd);
            this.Name = "UserReportViewWidget";
            this.Size = new System.Drawing.Size(824, 380);
            ((ISupportInitialize)(this.grd)).EndInit();
            ((ISupportInitialize)(this.gVShowReport)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
