/*
 * A widget that shows one Persian (Shamsi) month as a five-row, seven-column grid running from
 * Saturday to Friday, with each day's events taken from a configurable SQL table-valued function.
 * FillCalander builds _dictionary, which holds each day's Persian, Gregorian and Hijri day numbers
 * and a day-off flag, and gets the last two from database functions. GetEvent then queries the
 * event function once per day, and SetEvent writes each result into the matching cell, so it must
 * run after the fill. CellPainting draws every cell from _dictionary, not from grid values. The
 * navigation buttons change monthName and YearName and then repeat reset, fill, select and load
 * events, while a click shows the selected date and a double-click lists that day's events.
 * DataLoadFinished, which also runs after an accepted config dialog, rebuilds the query expression
 * and reloads the month.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Collections.Generic;

using DotNetPluginCommon;
using RenvolioStringUtility;
using TELRANIX;


namespace Calendar
{
    /// <summary>
    /// These attributes give the host the widget's name, image resource, description and a default
    /// size of 270 by 320; the controls and their layout come from InitializeComponent.
    /// </summary>
    [SerializeByDefaultWidget(false)]
    [WidgetName("تقویم رویدادها")]
    [TELRANIX.WidgetImageAttribute(typeof(Calendar), @"Calendar.Properties.Resources", "calendar")]
    [Description("نمایش رویدادها روی داشبورد تدبیر")]
    [TELRANIX.Attributes.DefaultHeightAttribute(320)]
    [TELRANIX.Attributes.DefaultWidthAttribute(270)]
    [TELRANIX.WidgetIsFinal(true)]
    public class Calendar : Widget
    {
        #region Private Member Variable ...

        /// <summary>
        /// Cell model for the visible month. The key is row * 7 + column, with column 0 for
        /// Saturday through 6 for Friday, so key 34 is the bottom-right cell. Painting, selection
        /// and SetEvent all look cells up by this key, and writes are made under a lock on the
        /// dictionary itself.
        /// </summary>
        private Dictionary<int, CellInfo> _dictionary = new Dictionary<int, CellInfo>();
        /// <summary>
        /// Event sources keyed by their Id. LoadData fills it only with the rows that the current
        /// user passes the access checks for. Add throws ArgumentException on a repeated Id,
        /// including one left from an earlier LoadData call.
        /// </summary>
        public Dictionary<int, EventSource> eventSource = new Dictionary<int, EventSource>();

        /// <summary>
        /// The selected day as a Gregorian DateTime. FindCurrentCell sets it, and sets it to
        /// default(DateTime) when the current cell holds no day.
        /// </summary>
        DateTime selectedMiladiDate;
        /// <summary>
        /// The selected day as year/MM/dd in the Persian calendar with Western digits, shown in the
        /// control's Text.
        /// </summary>
        string selectedShamsiDate;
        /// <summary>
        /// The one PersianCalendar used for every Shamsi-to-Gregorian conversion in the class.
        /// </summary>
        PersianCalendar pc = new PersianCalendar();

        /// <summary>
        /// Taken once when the widget is constructed, for the starting month in InitializeCalendar
        /// and Calendar_Load; the Today button and the label code read DateTime.Now afresh.
        /// </summary>
        private DateTime NowDate = DateTime.Now;
        /// <summary>
        /// monthName and YearName hold the displayed Persian month number (1 to 12) and year. Every
        /// fill, event query and navigation step reads them, and InitializeCalendar treats 0 as not
        /// yet set.
        /// </summary>
        int monthName;
        int YearName;

        int selectedYear;
        int selectdMonth;
        int selectedDay;

        // Previous Current Next Day //
        Button btnNextY;
        Button btnNextM;
        Button btnPrevY;
        Button btnPrevM;

        Label lblShamsi;
        Label lblShamsiDate;
        Label lblMiladi;
        Label lblMiladiDate;
        Label lblYear;
        Button btnToday;
        Label lblMounth;
        Label lblHijri;
        Label lblHijriDate;

        /// <summary>
        /// Length of the displayed Persian month. FillCalander sets it first and uses it to end the
        /// placement loop and to size the wrap-around passes.
        /// </summary>
        int daysInMonth = 0;

        /// <summary>
        /// Public result table for the double-clicked day; the double-click handler fills it, and
        /// ShowEventDay reaches it through this widget.
        /// </summary>
        public DataTable EventTable = new DataTable();

        /// <summary>
        /// The SELECT expression that GetEvent places in front of the event function;
        /// InitializeCalendar sets it from TypeDisplay and the column names below.
        /// </summary>
        string strType = "";
        string strFPId = "";
        /// <summary>
        /// InitializeCalendar wraps these column names in brackets to build strType.
        /// DataLoadFinished replaces the amount and event names when the host isn't in Latin mode,
        /// so it must do that before InitializeCalendar runs.
        /// </summary>
        string strAmountColumnName = "æó“õ/¤\u0090¢ìõ";
        /// <summary>
        /// Used as the whole expression when TypeDisplay is 1, which gives one row count per day.
        /// </summary>
        string strSumColumnName = "COUNT(*)";
        string strEventColumnName = "¢\u0090¢þø¤";

        Label lblHeader;

        /// <summary>
        /// Cell width and height in pixels. dgvCalander_SizeChanged recomputes them from the grid
        /// size, and CellPainting uses them to place its three text lines and the event rectangle.
        /// </summary>
        int _width = 150;
        int _height = 50;

        /// <summary>
        /// The day grid. Its columns c0 to c6 stand for Saturday to Friday, its cells hold no
        /// values, and all of its text is drawn by CellPainting.
        /// </summary>
        DataGridView dgvCalandar;
        DataGridViewTextBoxColumn c0;
        DataGridViewTextBoxColumn c1;
        DataGridViewTextBoxColumn c2;
        DataGridViewTextBoxColumn c3;
        DataGridViewTextBoxColumn c4;
        DataGridViewTextBoxColumn c5;
        DataGridViewTextBoxColumn c6;

        /// <summary>
        /// Designer container. InitializeComponent doesn't assign it, so Dispose skips it while it
        /// is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Custom Properties

        /// <summary>
        /// 0 shows the daily sum of the amount column, 1 the daily row count and 2 the event text.
        /// SetEvent and CellPainting read this value directly, but strType is only rebuilt when
        /// InitializeCalendar runs, so a change fully takes effect after DataLoadFinished.
        /// </summary>
        private int _TypeDisplay = 0;
        [SerializeByDefaultProperty(true)]
        public int TypeDisplay
        {
            get { return _TypeDisplay; }
            set { _TypeDisplay = value; }
        }

        [SerializeByDefaultProperty(true)]
        public string EventName { get; set; }

        private string _FunctionName = "__CalEveCalendarRemarks__";
        [SerializeByDefaultProperty(true)]
        public string FunctionName
        {
            get { return _FunctionName; }
            set { _FunctionName = value; }
        }

        /// <summary>
        /// The setters of this property, ShowHeader, ShowMiladiDate, ShowHijriDate, HeaderFont,
        /// DateFont and the grid color properties write to controls directly. They can only be set
        /// after InitializeComponent has created those controls; before that they throw
        /// NullReferenceException.
        /// </summary>
        private string _Hedear = "قرارهای تقویم";
        [SerializeByDefaultProperty(true)]
        public string Hedear
        {
            get { return _Hedear; }
            set { _Hedear = value; lblHeader.Text = Hedear; }
        }

        [SerializeByDefaultProperty(true)]
        public int CellSize { get; set; }

        private bool _OnlyCurrentFPIdEvents = true;
        [SerializeByDefaultProperty(true)]
        public bool OnlyCurrentFPIdEvents
        {
            get { return _OnlyCurrentFPIdEvents; }
            // strFPId follows the flag as InitializeCalendar sets it.
            set { _OnlyCurrentFPIdEvents = value; strFPId = value ? DotNetPluginCommon.LanlafenAPI.GetCurrentFPId().ToString() : "-1"; }
        }

        private bool _showHeader = true;
        [SerializeByDefaultProperty(true)]
        public bool ShowHeader
        {
            get { return _showHeader; }
            set { _showHeader = value; lblHeader.Visible = ShowHeader; }
        }
        /// <summary>
        /// Controls both the Gregorian label pair under the grid and, through CellPainting, the
        /// Gregorian line inside each cell.
        /// </summary>
        private bool _showMiladiDate = false;
        [SerializeByDefaultProperty(true)]
        public bool ShowMiladiDate
        {
            get { return _showMiladiDate; }
            set { _showMiladiDate = value; lblMiladiDate.Visible = ShowMiladiDate; lblMiladi.Visible = ShowMiladiDate; }
        }

        /// <summary>
        /// Controls both the Hijri label pair and the Hijri line that CellPainting draws inside
        /// each cell.
        /// </summary>
        private bool _showHijriDate = false;
        [SerializeByDefaultProperty(true)]
        public bool ShowHijriDate
        {
            get { return _showHijriDate; }
            set { _showHijriDate = value; lblHijriDate.Visible = ShowHijriDate; lblHijri.Visible = ShowHijriDate; }
        }

        /// <summary>
        /// Backing field for EventFont. Null means no font has been chosen yet, so the getter
        /// builds a default on first read.
        /// </summary>
        private Font _eventFont = null;

        [SerializeByDefaultProperty(true)]
        public Font EventFont
        {
            // On first read it creates Tahoma 8 regular and keeps it. If the Font constructor
            // throws, the control's own Font is stored instead. CellPainting draws the event text
            // with this font.
            get
            {
                if (_eventFont == null)
                {
                    try
                    {
                        _eventFont = new Font("Tahoma", 8, FontStyle.Regular);
                    }
                    catch
                    {
                        _eventFont = this.Font;
                    }
                }

                return _eventFont;
            }
            // No control is updated here; CellPainting reads the new font the next time cells are
            // painted.
            set
            {
                _eventFont = value;
            }

        }

        private Font _headerFont = null;
        [SerializeByDefaultProperty(true)]
        public Font HeaderFont
        {
            // Same lazy default as EventFont, with B Titr 10 bold tried first; the setter also
            // applies the new font to lblHeader.
            get
            {
                if (_headerFont == null)
                {
                    try
                    {
                        _headerFont = new Font("B Titr", 10, FontStyle.Bold);
                    }
                    catch
                    {
                        _headerFont = this.Font;
                    }
                }

                return _headerFont;
            }
            set
            {
                _headerFont = value;
                lblHeader.Font = HeaderFont;
            }
        }

        private Font _dateFont = null;
        [SerializeByDefaultProperty(true)]
        public Font DateFont
        {
            // Lazy default of Tahoma 10 regular. The setter applies the font to all six date
            // labels under the grid, both the captions and the values.
            get
            {
                if (_dateFont == null)
                {
                    try
                    {
                        _dateFont = new Font("Tahoma", 10, FontStyle.Regular);
                    }
                    catch
                    {
                        _dateFont = this.Font;
                    }
                }

                return _dateFont;
            }
            set
            {
                _dateFont = value;

                lblHijriDate.Font = DateFont;
                lblHijri.Font = DateFont;
                lblShamsiDate.Font = DateFont;
                lblShamsi.Font = DateFont;
                lblMiladiDate.Font = DateFont;
                lblMiladi.Font = DateFont;
            }
        }

        /// <summary>
        /// Background of day cells. The setter writes it to the grid's RowsDefaultCellStyle at
        /// once, and SetTheme writes it again.
        /// </summary>
        Color _calendarColor = System.Drawing.Color.LightGreen;
        [SerializeByDefaultProperty(true)]
        public Color CalendarColor
        {
            get { return _calendarColor; }
            set
            {
                _calendarColor = value;
                dgvCalandar.RowsDefaultCellStyle.BackColor = CalendarColor;
            }
        }

        /// <summary>
        /// Background of the weekday header row, applied through ColumnHeadersDefaultCellStyle.
        /// </summary>
        Color _daysOfWeekColor = System.Drawing.Color.LightGreen;
        [SerializeByDefaultProperty(true)]
        public Color DaysOfWeekColor
        {
            get { return _daysOfWeekColor; }
            set
            {
                _daysOfWeekColor = value;
                dgvCalandar.ColumnHeadersDefaultCellStyle.BackColor = DaysOfWeekColor;
            }
        }

        /// <summary>
        /// Brush color for event text only. Day numbers use fixed red, green, black and blue in
        /// CellPainting.
        /// </summary>
        Color _eventColor = System.Drawing.Color.Black;
        [SerializeByDefaultProperty(true)]
        public Color EventColor
        {
            get { return _eventColor; }
            set { _eventColor = value; }
        }

        /// <summary>
        /// Selection background of the chosen day cell, applied through
        /// RowsDefaultCellStyle.SelectionBackColor.
        /// </summary>
        Color _selectDayColor = System.Drawing.Color.LightGray;
        [SerializeByDefaultProperty(true)]
        public Color SelectDayColor
        {
            get { return _selectDayColor; }
            set
            {
                _selectDayColor = value;
                dgvCalandar.RowsDefaultCellStyle.SelectionBackColor = SelectDayColor;
            }
        }

        #endregion

        /// <summary>
        /// Saves the value of every configurable property, then shows CalendarConfig, which is
        /// given this widget. On any result other than OK, each property gets its old value back,
        /// and setters with side effects (labels, grid colors, strFPId) apply it again. On OK,
        /// DataLoadFinished rebuilds strType and reloads the month so the new settings show.
        /// </summary>
        public override bool DoConfigDialog()
        {
            int typeDisplay = TypeDisplay;
            string eventName = EventName;
            string functionName = FunctionName;
            string header = Hedear;
            bool onlyCurrentFPIdEvents = OnlyCurrentFPIdEvents;
            bool showHeader = ShowHeader;
            bool showMiladiDate = ShowMiladiDate;
            bool showHijriDate = ShowHijriDate;
            Font eventFont = EventFont;
            Font headerFont = HeaderFont;
            Font dateFont = DateFont;
            Color calendarColor = CalendarColor;
            Color daysOfWeekColor = DaysOfWeekColor;
            Color eventColor = EventColor;
            Color selectDayColor = SelectDayColor;
            CalendarConfig config = new CalendarConfig(this);

            if (config.ShowDialog() != DialogResult.OK)
            {
                TypeDisplay = typeDisplay;
                EventName = eventName;
                FunctionName = functionName;
                Hedear = header;
                OnlyCurrentFPIdEvents = onlyCurrentFPIdEvents;
                ShowHeader = showHeader;
                ShowMiladiDate = showMiladiDate;
                ShowHijriDate = showHijriDate;
                EventFont = eventFont;
                HeaderFont = headerFont;
                DateFont = dateFont;
                CalendarColor = calendarColor;
                DaysOfWeekColor = daysOfWeekColor;
                EventColor = eventColor;
                SelectDayColor = selectDayColor;
                return false;
            }

            DataLoadFinished();
            return true;
        }

        /// <summary>
        /// Builds strType from TypeDisplay: 0 gives SUM(tbl.[amount column]), 1 gives COUNT(*) and
        /// 2 gives tbl.[event column]; any other value keeps the previous strType. It also
        /// refreshes strFPId. It sets the current Persian month and year only while they are still
        /// 0, so a month the user navigated to survives DataLoadFinished.
        /// </summary>
        private void InitializeCalendar()
        {
            if (TypeDisplay == 0)
                strType = string.Format("SUM(tbl.[{0}])", strAmountColumnName);
            else if (TypeDisplay == 1)
                strType = strSumColumnName;
            else if (TypeDisplay == 2)
                strType = string.Format("tbl.[{0}]", strEventColumnName);

            if (OnlyCurrentFPIdEvents)
                strFPId = DotNetPluginCommon.LanlafenAPI.GetCurrentFPId().ToString();
            else
                strFPId = "-1";

            if (monthName == 0)
                monthName = pc.GetMonth(NowDate);

            if (YearName == 0)
                YearName = pc.GetYear(NowDate);
        }

        /// <summary>
        /// Reads every row of __CalendarEventsSource__ and adds to eventSource only the rows the
        /// current user may see. Three cases are tested in order, and a row that matches none of
        /// them is added without checks. Names and descriptions pass through GetUnicodeString
        /// before they are stored.
        /// </summary>
        public void LoadData()
        {
            StringBuilder strConnection = new StringBuilder(256);
            DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(strConnection);
            // SqlConnection rejects a Provider keyword, so the OLE DB clause is removed from the
            // host's connection string; every connection in this class does the same.
            string connection = strConnection.ToString().Replace("Provider=SQLOLEDB;", "");

            using (SqlConnection cn = new SqlConnection(connection))
            {
                cn.Open();

                string strSql = string.Format("SELECT Id, Name, FuncName, DefAggFuncCallType, CDesc, SysId, FormId, SecurityType, UserReportId FROM __CalendarEventsSource__");

                using (SqlDataAdapter adapter = new SqlDataAdapter(strSql, cn))
                {
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);

                    foreach (DataRow row in dt.Rows)
                    {
                        string strGroup = "";
                        // Case 1 is a user-report source: SysId, FormId and SecurityType all 0,
                        // with a UserReportId. If SEC_GetRight grants right 0 on system 0, form 0,
                        // or the user id is 1, the row is kept. Otherwise the user's first group
                        // must be listed with this report in __URReportAccess__, or the row is
                        // skipped.
                        if (row["SysId"].ToString() == "0" && row["FormId"].ToString() == "0" && row["SecurityType"].ToString() == "0" && row["UserReportId"].ToString() != "0")
                        {

                            if (!DotNetPluginCommon.LanlafenAPI.SEC_GetRight(int.Parse(row["SysId"].ToString()), int.Parse(row["FormId"].ToString()), 0))
                            {
                                if (DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId() != 1)
                                {
                                    strSql = "SELECT GroupId FROM __UserGroup__ WHERE UserId = @UserId";
                                    using (SqlDataAdapter dataAdapterG = new SqlDataAdapter(strSql, cn))
                                    {
                                        dataAdapterG.SelectCommand.Parameters.AddWithValue("@UserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                                        DataTable dtG = new DataTable();
                                        dataAdapterG.Fill(dtG);
                                        // continue skips the whole source row, so a user who
                                        // belongs to no group sees no report-based source.
                                        if (dtG.Rows.Count == 0)
                                            continue;
                                        else
                                            strGroup = dtG.Rows[0].ItemArray[0].ToString();
                                    }
                                    strSql = "SELECT ReportId, GroupId FROM __URReportAccess__ WHERE ReportId = @ReportId AND GroupId = @GroupId";
                                    using (SqlDataAdapter dataAdapterR = new SqlDataAdapter(strSql, cn))
                                    {
                                        dataAdapterR.SelectCommand.Parameters.AddWithValue("@ReportId", row["UserReportId"].ToString());
                                        dataAdapterR.SelectCommand.Parameters.AddWithValue("@GroupId", strGroup);
                                        DataTable dtR = new DataTable();
                                        dataAdapterR.Fill(dtR);
                                        if (dtR.Rows.Count == 0)
                                            continue;

                                    }

                                }
                            }
                        }
                        else if (row["FormId"].ToString() != "-1" && row["SecurityType"].ToString() == "0")
                        {
                            // Case 2 is a source tied to a form: FormId not -1 and SecurityType 0,
                            // which includes an all-zero row whose UserReportId is 0. It is kept
                            // only when SEC_GetRight grants right 0 on its SysId and FormId; user
                            // id 1 gets no exemption here.
                            if (!DotNetPluginCommon.LanlafenAPI.SEC_GetRight(int.Parse(row["SysId"].ToString()), int.Parse(row["FormId"].ToString()), 0))
                            {
                                continue;
                            }
                        }
                        else if (DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId() != 1 && row["SecurityType"].ToString() == "1")
                        {

                            // Case 3 is SecurityType 1 for any user other than id 1. The user's
                            // first group from __UserGroup__ must be listed for this source Id in
                            // __CalendarSourceAccess__; if the user has no group, or no row
                            // matches, the source is skipped.
                            strSql = "SELECT GroupId FROM __UserGroup__ WHERE UserId = @UserId";
                            using (SqlDataAdapter dataAdapterG = new SqlDataAdapter(strSql, cn))
                            {
                                dataAdapterG.SelectCommand.Parameters.AddWithValue("@UserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                                DataTable dtG = new DataTable();
                                dataAdapterG.Fill(dtG);
                                if (dtG.Rows.Count == 0)
                                    continue;
                                else
                                    strGroup = dtG.Rows[0].ItemArray[0].ToString();
                                strSql = "SELECT EventsSourceId, GroupId FROM __CalendarSourceAccess__ WHERE EventsSourceId = @SourceId AND GroupId = @GroupId";
                                using (SqlDataAdapter dataAdapterr = new SqlDataAdapter(strSql, cn))
                                {
                                    dataAdapterr.SelectCommand.Parameters.AddWithValue("@SourceId", row["Id"].ToString());
                                    dataAdapterr.SelectCommand.Parameters.AddWithValue("@GroupId", strGroup);
                                    DataTable dtr = new DataTable();
                                    dataAdapterr.Fill(dtr);
                                    if (dtr.Rows.Count == 0)
                                        continue;

                                }
                            }
                        }
                        EventSource _ES = new EventSource() 
                        { Name = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(row["Name"].ToString()),
                          FuncName = row["FuncName"].ToString(), 
                          DefAggFuncCallType = row["DefAggFuncCallType"].ToString(), 
                          CDesc = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(row["CDesc"].ToString()) 
                        }; 
                        // int.Parse throws on a non-numeric Id, and Add throws on an Id that is
                        // already present.
                        eventSource.Add(int.Parse(row["Id"].ToString()), _ES);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when the user's access isn't limited to particular FPIds, which is always
        /// the case for user id 1. For anyone else it reads the user's first group. It returns
        /// false when the user has no group, or when __FPAccess__ holds any row for that group with
        /// AccessType 0, and true otherwise.
        /// </summary>
        public bool ShowAllFPId()
        {
            if (DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId() == 1)
            {
                return true;
            }
            else
            {
                string strSql = "";
                string UgId = "";
                StringBuilder strConnection = new StringBuilder(256);
                DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(strConnection);
                string connection = strConnection.ToString().Replace("Provider=SQLOLEDB;", "");

                using (SqlConnection cn = new SqlConnection(connection))
                {
                    cn.Open();

                    strSql = "SELECT GroupId FROM __UserGroup__ WHERE UserId = @UserId";
                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(strSql, cn))
                    {
                        dataAdapter.SelectCommand.Parameters.AddWithValue("@UserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                        DataTable dtUg = new DataTable();
                        dataAdapter.Fill(dtUg);
                        if (dtUg.Rows.Count == 0)
                            return false;
                        else
                            UgId = dtUg.Rows[0].ItemArray[0].ToString();
                    }
                    strSql = "SELECT * FROM __FPAccess__ WHERE UgId = @UgId AND AccessType = 0";
                    using (SqlDataAdapter dataAdapterFpAcc = new SqlDataAdapter(strSql, cn))
                    {
                        dataAdapterFpAcc.SelectCommand.Parameters.AddWithValue("@UgId", UgId);
                        DataTable dtFPAcc = new DataTable();
                        dataAdapterFpAcc.Fill(dtFPAcc);
                        if (dtFPAcc.Rows.Count != 0)
                            return false;

                        return true;
                    }

                }
            }
        }
        public void GetEvent()
        {
            string EventDate = "";
            int currentFPId = DotNetPluginCommon.LanlafenAPI.GetCurrentFPId();
            int employee = DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId();

            DateTime date = pc.ToDateTime(YearName, monthName, 1, 0, 0, 0, 0);
            // Each of these three calls converts the same Persian day 1; the time arguments don't
            // affect the year, month or day taken.
            int MiladiYear = pc.ToDateTime(YearName, monthName, 1, 1, 1, 1, 1, 1).Year;
            int MiladiMonth = pc.ToDateTime(YearName, monthName, 1, 1, 1, 1, 1, 1).Month;
            int MiladiDay = pc.ToDateTime(YearName, monthName, 1, 1, 1, 1, 1, 1).Day;
            // Length of the starting Gregorian month, the point at which the day counter rolls
            // over.
            int miladiDaysInMonth = DateTime.DaysInMonth(MiladiYear, MiladiMonth);
            // Number of Persian days to query, 29 to 31.
            int dayss = pc.GetDaysInMonth(YearName, monthName);

            StringBuilder strConnection = new StringBuilder(256);
            DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(strConnection);
            string connection = strConnection.ToString().Replace("Provider=SQLOLEDB;", "");

            using (SqlConnection conn = new SqlConnection(connection))
            {
                conn.Open();

                for (int j = 1; j <= dayss; j++, MiladiDay++)
                {
                    // Example: if Persian day 1 is Gregorian day 30 of a 31-day month, j=1 sends
                    // day 30 and j=2 sends day 31. At j=3 MiladiDay is 32, so it becomes 1 and the
                    // month advances.
                    if (MiladiDay > miladiDaysInMonth)
                    {
                        MiladiDay = 1;
                        MiladiMonth++;
                    }
                    // Passing month 12 starts January of the next year on day 1.
                    if (MiladiMonth > 12)
                    {
                        MiladiDay = 1;
                        MiladiMonth = 1;
                        MiladiYear++;
                    }

                    // Pads month and day with zeros, so month 3, day 7 gives year-03-07, the same
                    // form as ToString("yyyy-MM-dd") elsewhere.
                    EventDate = MiladiYear.ToString() + (MiladiMonth < 10 ? "-0" + MiladiMonth.ToString() : "-" + MiladiMonth.ToString()) + (MiladiDay < 10 ? "-0" + MiladiDay.ToString() : "-" + MiladiDay.ToString());
                    // Only the bracketed function name and strType go into the SQL text; the date,
                    // FPId and user id are passed as parameters. With TypeDisplay 1 this reads
                    // SELECT COUNT(*) FROM name(...) tbl, which returns one count per day.
                    string strSql = string.Format("SELECT {0} FROM {1} (@EventDate,@FPId,@UserId) tbl", strType, QuoteFunctionName(FunctionName));

                    using (SqlDataAdapter dataAdapter1 = new SqlDataAdapter(strSql, conn))
                    {
                        dataAdapter1.SelectCommand.Parameters.AddWithValue("@EventDate", EventDate);
                        dataAdapter1.SelectCommand.Parameters.AddWithValue("@FPId", strFPId);
                        dataAdapter1.SelectCommand.Parameters.AddWithValue("@UserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                        DataTable dt1 = new DataTable();
                        dataAdapter1.Fill(dt1);

                        // For TypeDisplay 0 or 1 the aggregate returns one row; for 2 each event
                        // row is passed on, and SetEvent joins them in the same cell.
                        foreach (DataRow row in dt1.Rows)
                        {
                            SetEvent(j, row[0].ToString());
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Merges one value into the cell for Persian day `day` of the displayed month. It finds
        /// the cell by its shamsiDay text, takes the first match, and does nothing if no cell holds
        /// that day. The first value sets eventDay; for TypeDisplay 0 and 1, a value of "0" or ""
        /// is dropped instead.
        /// </summary>
        public void SetEvent(int day, string subject)
        {
            DateTime date = pc.ToDateTime(YearName, monthName, day, 0, 0, 0, 0);
            PersianCalendar persianDate = new PersianCalendar();

            // The day number is read back from the date built above, so it equals day; ToDateTime
            // throws when day is beyond the length of the month.
            int[] dictionaryKeys = _dictionary.Where(pair => pair.Value.shamsiDay == persianDate.GetDayOfMonth(date).ToString()).Select(pair => pair.Key).ToArray();

            if (dictionaryKeys.Length == 0)
                return;

            var key = dictionaryKeys.ElementAt(0);

            // The search above runs outside the lock, so the key is checked again inside it before
            // it is read.
            lock (_dictionary)
            {
                if (!_dictionary.ContainsKey(key))
                {
                    return;
                }

                CellInfo value = _dictionary[key];

                // An empty eventDay marks a cell that hasn't received a value yet in this fill.
                if (value.eventDay == null || value.eventDay == "")
                {
                    if (TypeDisplay != 2)
                    {
                        if (subject == "0" || subject == "")
                            return;

                        // n0 rounds to a whole number and uses the current culture's group
                        // separator, so "1234567.6" shows as 1,234,568 under a culture that groups
                        // with commas. float.Parse throws if the function returns non-numeric
                        // text.
                        if (TypeDisplay == 0)
                            subject = float.Parse(subject).ToString("n0");

                        subject = ToPersianNumber(subject.ToString());
                        value.eventDay = subject;
                        _dictionary[key] = value;
                    }
                    else
                    {
                        // With TypeDisplay 2, totalEvents keeps the full text, and the cell shows
                        // the same text until a second event arrives.
                        value.totalEvents = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(subject);
                        value.eventDay = value.totalEvents;
                        value.multiEvent = false;
                    }
                }
                else
                {
                    // Each later value for the same cell is appended to totalEvents after an
                    // Arabic comma and a newline. The first such value adds a comma and three dots
                    // to eventDay and sets multiEvent; later ones return before the write-back
                    // below.
                    value.totalEvents += "،\n" + RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(subject);

                    if (value.multiEvent)
                    {
                        return;
                    }

                    value.eventDay += "،...";
                    value.multiEvent = true;
                }

                _dictionary[key] = value;
            }
        }
        /// <summary>
        /// Brackets each dot-separated part of a name for use as an SQL identifier. Each part is
        /// trimmed. If it is already in brackets, they are removed and each doubled ]] becomes ],
        /// then the part is wrapped again with every ] doubled. So dbo.__CalEveCalendarRemarks__
        /// becomes [dbo].[__CalEveCalendarRemarks__], [dbo].[a]]b] comes back unchanged, and null
        /// gives [].
        /// </summary>
        private static string QuoteFunctionName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // Length greater than 1 keeps a lone [ from being treated as a bracketed part.
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        /// <summary>
        /// Formats a DateTime as year/MM/dd in the Persian calendar with Western digits, padding
        /// month and day to two places, so Persian month 5, day 3 gives year/05/03. The time of day
        /// is ignored.
        /// </summary>
        public string MiladiToShamsi(DateTime Mdate)
        {
            string Mdatestr = pc.GetYear(Mdate).ToString();
            string month = Convert.ToString(pc.GetMonth(Mdate));
            string day = Convert.ToString(pc.GetDayOfMonth(Mdate));
            if (month.Length == 1)
                month = "0" + month;
            if (day.Length == 1)
                day = "0" + day;
            Mdatestr += "/" + month + "/" + day;
            return Mdatestr;
        }
        /// <summary>
        /// Asks dbo.__CalendarGetHijriDate__ for the Hijri form of a yyyy-MM-dd date and returns it
        /// with Persian digits. No row gives an empty result, and with several rows the last one
        /// wins. A null date is sent as an empty string.
        /// </summary>
        public string MiladiToHijri(string Mdate)
        {
            string date = "";
            StringBuilder strConnection = new StringBuilder(256);
            DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(strConnection);
            string connection = strConnection.ToString().Replace("Provider=SQLOLEDB;", "");

            using (SqlConnection cn = new SqlConnection(connection))
            {
                cn.Open();
                string strSql = "SELECT dbo.__CalendarGetHijriDate__ (@Date)";

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(strSql, cn))
                {
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@Date", Mdate ?? "");
                    DataTable dt = new DataTable();
                    dataAdapter.Fill(dt);

                    foreach (DataRow row in dt.Rows)
                    {
                        date = row[0].ToString();
                    }
                }
            }

            return ToPersianNumber(date);
        }
        /// <summary>
        /// The same round trip through dbo.__CalendarGetHijriDay__, giving the Hijri day number for
        /// one cell.
        /// </summary>
        public string GetHijriDay(string Mdate)
        {
            string date = "";
            StringBuilder strConnection = new StringBuilder(256);
            DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(strConnection);
            string connection = strConnection.ToString().Replace("Provider=SQLOLEDB;", "");

            using (SqlConnection cn = new SqlConnection(connection))
            {
                cn.Open();
                string strSql = "SELECT dbo.__CalendarGetHijriDay__ (@Date)";

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(strSql, cn))
                {
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@Date", Mdate ?? "");
                    DataTable dt = new DataTable();
                    dataAdapter.Fill(dt);

                    foreach (DataRow row in dt.Rows)
                    {
                        date = row[0].ToString();
                        // Drops a leading zero by replacing each pair 01 to 09 with its single
                        // digit: "07" becomes "7", while "10" and "20" contain no such pair and
                        // stay as they are.
                        date = date.Replace("01", "1").Replace("02", "2").Replace("03", "3").Replace("04", "4").Replace("05", "5").Replace("06", "6").Replace("07", "7").Replace("08", "8").Replace("09", "9");
                    }
                }
            }
            return ToPersianNumber(date);
        }
        /// <summary>
        /// Returns true when dbo.__CalEveCalendarDayOffs__ returns at least one row for the date.
        /// The second argument is always -1 here, whatever strFPId holds. CellPainting draws the
        /// numbers of such days in red, like Fridays.
        /// </summary>
        public bool DayOffs(string date)
        {
            StringBuilder strConnection = new StringBuilder(256);
            DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(strConnection);
            string connection = strConnection.ToString().Replace("Provider=SQLOLEDB;", "");

            using (SqlConnection cn = new SqlConnection(connection))
            {
                cn.Open();
                string strSql = string.Format("SELECT * FROM dbo.__CalEveCalendarDayOffs__ (@Date,{0}, @UserId)", "-1");
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(strSql, cn))
                {
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@UserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                    DataTable dt = new DataTable();
                    dataAdapter.Fill(dt);
                    if (dt.Rows.Count == 0)
                        return false;
                    return true;
                }
            }
        }
        /// <summary>
        /// Rebuilds _dictionary for the displayed month in three passes. The main loop places days
        /// row by row: the weekday picks the column, a Friday ends the row, and the last day ends
        /// the fill; only five rows exist. The second pass wraps leftover days into the empty
        /// leading cells of row one, and the third adds day 29 when the loop stopped early. Every
        /// placed day costs a database call for its Hijri day, plus one for its day-off flag in the
        /// main loop.
        /// </summary>
        private void FillCalander()
        {
            int columnNo = 0;

            daysInMonth = pc.GetDaysInMonth(YearName, monthName);

            int j = 1;
            int i = 1;

            // j counts grid rows from 1, and the key uses j - 1.
            for (; j <= 5; j++)
            {
                if (i == daysInMonth)
                {
                    break;
                }

                // dayofWeek only caps a row at seven steps; the real end of a row is the Friday
                // break. Because break skips the loop's i++, the Friday branch advances i itself.
                for (int dayofWeek = 1; dayofWeek <= 7; dayofWeek++, i++)
                {
                    DateTime date = pc.ToDateTime(YearName, monthName, i, 1, 1, 1, 1, 1);
                    // Saturday maps to column 0 (c0) and Friday to column 6 (c6), matching the
                    // grid's header order.
                    switch (pc.GetDayOfWeek(date))
                    {
                        case DayOfWeek.Saturday:
                            columnNo = 0;
                            break;
                        case DayOfWeek.Sunday:
                            columnNo = 1;
                            break;
                        case DayOfWeek.Monday:
                            columnNo = 2;
                            break;
                        case DayOfWeek.Tuesday:
                            columnNo = 3;
                            break;
                        case DayOfWeek.Wednesday:
                            columnNo = 4;
                            break;
                        case DayOfWeek.Thursday:
                            columnNo = 5;
                            break;
                        case DayOfWeek.Friday:
                            columnNo = 6;
                            break;
                    }

                    CellInfo info = new CellInfo();
                    info.shamsiDay = (pc.GetDayOfMonth(date)).ToString();
                    info.miladiDay = (date.Day).ToString();
                    // Each day makes two database round trips (Hijri day and day-off). Both are
                    // keyed by the date as yyyy-MM-dd, whatever the current culture.
                    info.hijriDay = GetHijriDay(date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

                    if (DayOffs(date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))
                    {
                        info.dayOffs = true;
                    }
                    else
                    {
                        info.dayOffs = false;
                    }

                    // Example: if day 1 is a Wednesday, it goes to key 4, day 2 to key 5 and day
                    // 3, a Friday, to key 6, which ends row one; day 4, a Saturday, then starts
                    // row two at key 7.
                    if (columnNo == 6)
                    {
                        lock (_dictionary)
                        {
                            // Removing the key first lets it be written again without Add throwing
                            // ArgumentException.
                            if (_dictionary.ContainsKey(((j - 1) * 7) + columnNo))
                            {
                                _dictionary.Remove(((j - 1) * 7) + columnNo);
                            }
                            _dictionary.Add(((j - 1) * 7) + columnNo, info);
                        }
                        i = i + 1;
                        break;
                    }

                    // The last day ends the row without advancing i, so the outer check i ==
                    // daysInMonth stops the fill on the next row.
                    if (i == daysInMonth)
                    {
                        lock (_dictionary)
                        {
                            if (_dictionary.ContainsKey(((j - 1) * 7) + columnNo))
                            {
                                _dictionary.Remove(((j - 1) * 7) + columnNo);
                            }
                            _dictionary.Add(((j - 1) * 7) + columnNo, info);
                        }
                        break;
                    }

                    lock (_dictionary)
                    {
                        if (_dictionary.ContainsKey(((j - 1) * 7) + columnNo))
                        {
                            _dictionary.Remove(((j - 1) * 7) + columnNo);
                        }
                        _dictionary.Add(((j - 1) * 7) + columnNo, info);
                    }
                }
            }

            // Key 34 is row five's Friday. If it holds a day before the last, the remaining days
            // had no row left, so they go to keys 0, 1, and so on in row one, which are empty
            // because the month started later in that week. Example: a 30-day month that starts on
            // a Friday puts day 29 at key 34, so rest is 1, and day 30, a Saturday, goes to key 0.
            int correctingValue = 0;
            CellInfo info3;
            if (_dictionary.TryGetValue((6) + (4 * 7), out info3))
            {
                correctingValue = int.Parse(_dictionary[((6) + (4 * 7))].shamsiDay);
            }

            // 31 means the month already ended in row five, and 0 means key 34 is empty, so in
            // both cases there is nothing to wrap.
            if (correctingValue != 31 && correctingValue != 0)
            {
                if (daysInMonth >= 29 && correctingValue >= 29)
                {
                    int rest = daysInMonth - correctingValue;
                    // j starts again at 0 and is both the counter and the target key.
                    for (j = 0; j < rest; j++)
                    {
                        correctingValue = correctingValue + 1;
                        CellInfo info = new CellInfo();

                        info.shamsiDay = correctingValue.ToString();
                        int miladiDay = pc.ToDateTime(YearName, monthName, correctingValue, 1, 1, 1, 1).Day;
                        info.miladiDay = miladiDay.ToString();
                        DateTime a = pc.ToDateTime(YearName, monthName, correctingValue, 0, 0, 0, 0);
                        info.hijriDay = GetHijriDay(a.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                        lock (_dictionary)
                        {
                            if (_dictionary.ContainsKey(j))
                            {
                                _dictionary.Remove(j);
                            }
                            _dictionary.Add(j, info);
                        }
                    }
                }
            }

            // Index 27 is the 28th entry. Cells are added in day order after a Clear, and this
            // relies on the dictionary enumerating in that order, so the entry is day 28. Every
            // month fills at least 28 entries, so the index exists. Day 29 is missing only when
            // the fill stopped at 28 entries (day 1 on a Saturday).
            if (int.Parse(_dictionary.ElementAt(27).Value.shamsiDay) == 28 && daysInMonth == 29 && _dictionary.Count == 28)
            {
                correctingValue = 29;
                CellInfo info = new CellInfo();

                info.shamsiDay = correctingValue.ToString();
                int miladiDay = pc.ToDateTime(YearName, monthName, correctingValue, 1, 1, 1, 1).Day;
                info.miladiDay = miladiDay.ToString();
                DateTime a = pc.ToDateTime(YearName, monthName, correctingValue, 0, 0, 0, 0);
                info.hijriDay = GetHijriDay(a.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                lock (_dictionary)
                {
                    // Key 28 is row five's Saturday, the cell where day 29 belongs when day 1 is a
                    // Saturday.
                    if (_dictionary.ContainsKey(28))
                    {
                        _dictionary.Remove(28);
                    }
                    _dictionary.Add(28, info);
                }
            }
            // Reads the grid's current cell against the new cells, so the selection keeps its grid
            // position while its day changes with the month.
            FindCurrentCell();
        }
        /// <summary>
        /// Jumps to today's month and selects today's cell, sets the three date labels to today and
        /// reloads the month's events.
        /// </summary>
        private void btnToday_Click(object sender, EventArgs e)
        {
            FindCurrentDate();
            GetDates();
            GetEvent();
            this.Text = "تقویم شمسی | تاریخ انتخاب شده :   " + MiladiToShamsi(System.DateTime.Now);
        }
        /// <summary>
        /// Shows today in all three labels: lblMiladi in the culture's short date form, and
        /// lblHijri through the database function.
        /// </summary>
        private void GetDates()
        {
            lblShamsi.Text = ToPersianNumber(MiladiToShamsi(System.DateTime.Now));
            lblMiladi.Text = System.DateTime.Now.ToShortDateString();
            lblHijri.Text = MiladiToHijri(System.DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Moves the grid to today's Persian month and makes today's cell the selected, current one.
        /// The name "c" + column matches the grid columns c0–c6.
        /// </summary>
        private void FindCurrentDate()
        {
            int Year, Month, Day;
            int cellNumber = 0;

            Year = pc.GetYear(System.DateTime.Now);
            Month = pc.GetMonth(System.DateTime.Now);
            Day = pc.GetDayOfMonth(System.DateTime.Now);
            monthName = Month;
            YearName = Year;

            lblYear.Text = Year.ToString();
            lblMounth.Text = getMounth(Month);

            ResetCalender();
            FillCalander();

            // Scans every cell for today's day number; key / 7 and key % 7 give the row and
            // column, so key 17 is row 2 in column c3.
            for (int i = 0; i < _dictionary.Count; i++)
            {
                int key = _dictionary.ElementAt(i).Key;
                int rowindex = key / 7;
                int colIndex = key % 7;
                if (_dictionary.ElementAt(i).Value.shamsiDay == Day.ToString())
                {
                    dgvCalandar.ClearSelection();
                    dgvCalandar.Rows[rowindex].Cells["c" + colIndex].Selected = true;
                    dgvCalandar.CurrentCell = dgvCalandar.Rows[rowindex].Cells["c" + colIndex];
                }
            }
        }
        /// <summary>
        /// Empties the cell model and asks the grid to repaint. FillCalander must follow, because
        /// until it does, lookups find nothing and SetEvent drops events.
        /// </summary>
        private void ResetCalender()
        {
            lock (_dictionary)
            {
                _dictionary.Clear();
            }
            dgvCalandar.Invalidate();
        }
        /// <summary>
        /// Turns the grid's current cell into the selected date, using row 0, column 0 when there
        /// is no current cell. A cell that has an entry in _dictionary sets the selected Persian
        /// date, the control's Text and the three labels, the Hijri one by a database call. A cell
        /// without an entry clears all of them.
        /// </summary>
        private void FindCurrentCell()
        {
            int rowIndex = 0;
            int columnIndex = 0;
            if (dgvCalandar.CurrentCell != null)
            {
                columnIndex = dgvCalandar.CurrentCell.ColumnIndex;
                rowIndex = dgvCalandar.CurrentCell.RowIndex;
            }
            if (rowIndex < 0) return;
            CellInfo info;
            if (_dictionary.TryGetValue((rowIndex * 7) + columnIndex, out info))
            {
                this.Text = null;
                selectedDay = int.Parse(info.shamsiDay);
                selectdMonth = monthName;
                selectedYear = YearName;
                // Pads month and day to two digits, so month 4, day 9 gives year/04/09.
                selectedShamsiDate = selectedYear + "/" + (selectdMonth.ToString().Length == 1 ? "0" + selectdMonth.ToString() : selectdMonth.ToString()) + "/" + (selectedDay.ToString().Length == 1 ? "0" + selectedDay.ToString() : selectedDay.ToString());
                this.Text = "تقویم شمسی | تاریخ انتخاب شده :   " + selectedShamsiDate;
                // lblMiladi shows this date as a short date string; the database is given it as
                // yyyy-MM-dd, here and by a later double-click as @EventDate.
                selectedMiladiDate = pc.ToDateTime(selectedYear, selectdMonth, selectedDay, 0, 0, 0, 0);
                lblShamsi.Text = ToPersianNumber(selectedShamsiDate);
                lblMiladi.Text = selectedMiladiDate.ToShortDateString();
                lblHijri.Text = MiladiToHijri(selectedMiladiDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            else
            {
                selectedDay = 0;
                selectdMonth = 0;
                selectedYear = 0;
                lblShamsi.Text = null;
                lblMiladi.Text = null;
                lblHijri.Text = null;
                selectedShamsiDate = null;
                selectedMiladiDate = new DateTime();
                this.Text = "تقویم شمسی | تاریخ انتخاب شده :   " + selectedShamsiDate;
            }
        }
        /// <summary>
        /// Returns the Persian month name for 1 to 12 and an empty string for any other number.
        /// </summary>
        private string getMounth(int Mounth)
        {
            string mou = String.Empty;
            switch (Mounth)
            {
                case 1:
                    mou = "فروردین";
                    break;
                case 2:
                    mou = "اردیبهشت";
                    break;
                case 3:
                    mou = "خرداد";
                    break;
                case 4:
                    mou = "تیر";
                    break;
                case 5:
                    mou = "مرداد";
                    break;
                case 6:
                    mou = "شهریور";
                    break;
                case 7:
                    mou = "مهر";
                    break;
                case 8:
                    mou = "آبان";
                    break;
                case 9:
                    mou = "آذر";
                    break;
                case 10:
                    mou = "دی";
                    break;
                case 11:
                    mou = "بهمن";
                    break;
                case 12:
                    mou = "اسفند";
                    break;
            }
            return mou;
        }
        /// <summary>
        /// Going back from month 1 sets 13 and steps the year back, so the decrement lands on 12;
        /// if PrevYear declines, month 12 of the same year is shown. The month is then reset,
        /// filled and its current cell read again, and events load last, because GetEvent writes
        /// into the filled cells.
        /// </summary>
        private void btnPrevM_Click(object sender, EventArgs e)
        {
            if (monthName <= 1)
            {
                monthName = 13;
                PrevYear();
            }
            monthName -= 1;
            lblMounth.Text = getMounth(monthName);
            ResetCalender();
            FillCalander();
            FindCurrentCell();
            GetEvent();
        }
        /// <summary>
        /// The bound is checked before the decrement, so 1300 can still step back to 1299, but 1299
        /// stays.
        /// </summary>
        private void PrevYear()
        {
            if (YearName < 1300)
                return;
            YearName -= 1;
            lblYear.Text = YearName.ToString();
        }
        /// <summary>
        /// Month 12 becomes 0 and the year advances, so the increment gives month 1 of the next
        /// year.
        /// </summary>
        private void btnNextM_Click(object sender, EventArgs e)
        {
            if (monthName >= 12)
            {
                monthName = 0;
                NextYear();
            }
            monthName += 1;
            lblMounth.Text = getMounth(monthName);
            ResetCalender();
            FillCalander();
            FindCurrentCell();
            GetEvent();
        }
        /// <summary>
        /// No upper bound; lblYear shows the new year with Western digits.
        /// </summary>
        private void NextYear()
        {
            YearName += 1;
            lblYear.Text = YearName.ToString();
        }
        /// <summary>
        /// The year buttons keep the month, change only the year, and rebuild in the same order as
        /// the month buttons.
        /// </summary>
        private void btnNextY_Click(object sender, EventArgs e)
        {
            NextYear();
            ResetCalender();
            FillCalander();
            FindCurrentCell();
            GetEvent();
        }
        private void btnPrevY_Click(object sender, EventArgs e)
        {
            PrevYear();
            ResetCalender();
            FillCalander();
            FindCurrentCell();
            GetEvent();
        }
        /// <summary>
        /// Replaces each ASCII digit with the Persian digit of the same value, so "12/30" becomes
        /// ۱۲/۳۰; every other character, slash included, stays as it is. enString must not be null.
        /// </summary>
        public string ToPersianNumber(string enString)
        {
            string persianString = enString.Replace("0", "۰")
                                             .Replace("1", "۱")
                                             .Replace("2", "۲")
                                             .Replace("3", "۳")
                                             .Replace("4", "۴")
                                             .Replace("5", "۵")
                                             .Replace("6", "۶")
                                             .Replace("7", "۷")
                                             .Replace("8", "۸")
                                             .Replace("9", "۹")
                                             .Replace("/", "/");
            return persianString;
        }
        /// <summary>
        /// Applies _height to every row and _width to every column. Setting AutoSizeMode to None
        /// first lets the fixed width stand against the Fill sizing the designer gives each column.
        /// </summary>
        private void SetCellSize()
        {
            int rowCount = dgvCalandar.RowCount;
            int colCount = dgvCalandar.ColumnCount;

            for (int i = 0; i < rowCount; i++)
            {
                dgvCalandar.Rows[i].Height = _height;

                for (int j = 0; j < colCount; j++)
                {
                    DataGridViewColumn col = dgvCalandar.Columns[j];
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; //Temp as a work around of a bug.
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    dgvCalandar.Columns[j].Width = _width;
                }
            }
        }

        /// <summary>
        /// Creates the controls, which every property setter that touches a label or the grid
        /// depends on.
        /// </summary>
        public override void BeginLoadData()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the widget after data loading or an accepted config dialog. The column names
        /// are switched first because InitializeCalendar copies them into strType. GetEvent follows
        /// FillCalander so events land in filled cells, and SetTheme applies every display property
        /// again.
        /// </summary>
        public override void DataLoadFinished()
        {
            base.DataLoadFinished();
            
            if (!DotNetPluginCommon.LanlafenAPI.IsLanlafenInLatinMode())
            {
                strAmountColumnName = "مبلغ/مقدار";
                strEventColumnName = "رويداد";
            }

            InitializeCalendar();
            ResetCalender();
            FillCalander();
            GetEvent();
            SetTheme();
            lblHeader.Text = Hedear;
        }
        /// <summary>
        /// First display. The designer gives the grid no rows, so five are added before anything
        /// selects a cell. FindCurrentDate then moves to today and selects its cell,
        /// FindCurrentCell reads that selection into the labels, GetDates sets them to today and
        /// GetEvent loads the month's events.
        /// </summary>
        private void Calendar_Load(object sender, EventArgs e)
        {
            monthName = pc.GetMonth(NowDate);
            YearName = pc.GetYear(NowDate);

            for (int i = 0; i < 5; i++)
            {
                dgvCalandar.Rows.Add();
            }

            // Appends today's Persian date to the control's Text; FindCurrentCell later replaces
            // Text with the selected date.
            this.Text = this.Text + " " + MiladiToShamsi(System.DateTime.Now);

            SetTheme();
            FillCalander();
            FindCurrentDate();
            FindCurrentCell();
            GetDates();
            GetEvent();
            lblHeader.Text = Hedear;
        }
        /// <summary>
        /// Copies the display properties onto the labels and the grid in one step, so the control
        /// matches them both after load and after DataLoadFinished.
        /// </summary>
        private void SetTheme()
        {
            // Shows Right, Miladi & Hijri Date
            lblMiladiDate.Visible = ShowMiladiDate;
            lblMiladi.Visible = ShowMiladiDate;
            lblHijriDate.Visible = ShowHijriDate;
            lblHijri.Visible = ShowHijriDate;
            
            // Show Header
            lblHeader.Visible = ShowHeader;

            // Set Styles
            lblHeader.Font = HeaderFont;
            lblHijriDate.Font = DateFont;
            lblHijri.Font = DateFont;
            lblShamsiDate.Font = DateFont;
            lblShamsi.Font = DateFont;
            lblMiladiDate.Font = DateFont;
            lblMiladi.Font = DateFont;
            // Cells & Headers Back Color
            dgvCalandar.ColumnHeadersDefaultCellStyle.BackColor = DaysOfWeekColor;
            dgvCalandar.RowsDefaultCellStyle.BackColor = CalendarColor;
            dgvCalandar.RowsDefaultCellStyle.SelectionBackColor = SelectDayColor;
        }

        /// <summary>
        /// Draws each day cell by hand from _dictionary. The default cell is painted first, then up
        /// to three lines at 0, _height/3 and 2*_height/3, which is 0, 16 and 32 pixels when
        /// _height is 50. Line one has the Persian day on the left and the event text in a
        /// rectangle that starts _height/3 in; line two has the Gregorian day and line three the
        /// Hijri day, each when its Show property is set.
        /// </summary>
        private void dgvCalander_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.ClipBounds, e.PaintParts);

            // Weekday header cells keep their default painting.
            if (e.RowIndex < 0)
                return;

            Rectangle myRectangle = dgvCalandar.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Font myFont = new Font("Thaoma", 11, FontStyle.Bold);
            if (TypeDisplay != 2)
            {
                Font eventFont = new Font("Thaoma", 10, FontStyle.Regular);
            }
            
            for (int i = 0; i < 3; i++)
            {
                // A cell with no day returns before e.Handled is set, so the grid's own painting
                // also runs and the cell shows only its background.
                if (!_dictionary.ContainsKey(((e.RowIndex * 7) + e.ColumnIndex)))
                {
                    return;
                }

                CellInfo objInfo = new CellInfo();
                string text = "";
                string cellEvent = "";
                bool dayOff = false;

                if (i == 0)
                {
                    // DirectionRightToLeft lays out the event text from the right edge of its
                    // rectangle.
                    StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                    SolidBrush brush = new SolidBrush(EventColor);

                    text = "";
                    if (_dictionary.TryGetValue(((e.RowIndex * 7) + e.ColumnIndex), out objInfo))
                    {
                        text = ToPersianNumber(objInfo.shamsiDay);
                        cellEvent = objInfo.eventDay;
                        dayOff = objInfo.dayOffs;
                    }
                    RectangleF rec = new RectangleF(myRectangle.X + (_height / 3), myRectangle.Y + ((_height / 3) * i), _width - (_height / 3), _height);
                    e.Graphics.DrawString(cellEvent, EventFont, brush, rec, format);
                    // Friday (column 6) and day-off numbers are drawn in red, and other Persian
                    // day numbers in green.
                    if (e.ColumnIndex == 6 || dayOff)
                    {
                        e.Graphics.DrawString(text, myFont, new SolidBrush(Color.Red), myRectangle.X, myRectangle.Y + ((_height / 3) * i));
                    }
                    else
                    {
                        e.Graphics.DrawString(text, myFont, new SolidBrush(Color.Green), myRectangle.X, myRectangle.Y + ((_height / 3) * i));
                    }

                }
                else if (i == 1 && ShowMiladiDate)
                {
                    text = "";

                    if (_dictionary.TryGetValue(((e.RowIndex * 7) + e.ColumnIndex), out objInfo))
                    {
                        text = objInfo.miladiDay;
                        dayOff = objInfo.dayOffs;
                    }
                    // The Gregorian and Hijri lines turn red only on Fridays; a day off doesn't
                    // change their color.
                    if (e.ColumnIndex == 6)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, new SolidBrush(Color.Red), myRectangle.X, myRectangle.Y + ((_height / 3) * i));
                    }
                    else
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, new SolidBrush(Color.Black), myRectangle.X, myRectangle.Y + ((_height / 3) * i));
                    }

                }
                else if (i == 2 && ShowHijriDate)
                {
                    text = "";
                    if (_dictionary.TryGetValue(((e.RowIndex * 7) + e.ColumnIndex), out objInfo))
                    {
                        text = ToPersianNumber(objInfo.hijriDay);
                        dayOff = objInfo.dayOffs;
                    }

                    if (e.ColumnIndex == 6)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, new SolidBrush(Color.Red), myRectangle.X, myRectangle.Y + ((_height / 3) * i));
                    }
                    else
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, new SolidBrush(Color.Blue), myRectangle.X, myRectangle.Y + ((_height / 3) * i));
                    }
                }


            }

            // Setting Handled stops the grid from painting over the custom text.
            e.Handled = true;
        }

        /// <summary>
        /// The grid has already moved its current cell when this runs, so FindCurrentCell reads the
        /// clicked day; header clicks are ignored.
        /// </summary>
        private void dgvCalander_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            else
                FindCurrentCell();
        }

        /// <summary>
        /// Lists the events for the day that the preceding click selected through FindCurrentCell,
        /// given as yyyy-MM-dd, or as "" when the cell holds no day. EventTable is cleared and
        /// filled with every column before ShowEventDay, which is given this widget, is shown.
        /// </summary>
        private void dgvCalander_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            else
            {
                EventTable.Clear();
                StringBuilder strConnection = new StringBuilder(256);
                DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(strConnection);
                string connection = strConnection.ToString().Replace("Provider=SQLOLEDB;", "");


                using (SqlConnection cn = new SqlConnection(connection))
                {
                    cn.Open();

                    // Selects every column the function returns for that day, whereas GetEvent
                    // selects only the strType expression.
                    string strSql = string.Format("SELECT * FROM {0} (@EventDate,@FPId,@UserId) tbl", QuoteFunctionName(FunctionName));

                    using (SqlDataAdapter adapter = new SqlDataAdapter(strSql, cn))
                    {
                        adapter.SelectCommand.Parameters.AddWithValue("@EventDate", selectedDay == 0 ? "" : selectedMiladiDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                        adapter.SelectCommand.Parameters.AddWithValue("@FPId", strFPId);
                        adapter.SelectCommand.Parameters.AddWithValue("@UserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                        adapter.Fill(EventTable);

                        // ShowDialog blocks until the dialog closes, and the connection stays open
                        // until then. The dialog title shows the date as lblShamsi holds it, in
                        // Persian digits.
                        ShowEventDay showEventDay = new ShowEventDay(this);
                        showEventDay.Text = "رویدادهای روز : " + lblShamsi.Text;
                        showEventDay.ShowDialog();
                    }
                }


            }
        }

        /// <summary>
        /// Divides the grid area into 5 rows and 7 columns and stores the cell size for painting.
        /// For example, the designer size of 728 by 248, less the 25-pixel header, gives rows of
        /// 223 / 5 = 44 pixels and columns of 728 / 7 = 104 pixels; integer division drops the
        /// remainder. Sizes below MinimumSize (70 by 100) are ignored and leave the cell size
        /// unchanged.
        /// </summary>
        private void dgvCalander_SizeChanged(object sender, EventArgs e)
        {
            if (dgvCalandar.Size.Width < dgvCalandar.MinimumSize.Width)
                return;
            if (dgvCalandar.Size.Height < dgvCalandar.MinimumSize.Height)
                return;

            int newWidth = dgvCalandar.Size.Width;
            int newHeight = dgvCalandar.Size.Height;

            newHeight -= dgvCalandar.ColumnHeadersHeight;

            int newRowCount = 5;
            int newColumnCount = 7;

            _height = newHeight / newRowCount;
            _width = newWidth / newColumnCount;


            // If the grid has no rows yet, five are created so that the loop below can index rows
            // 0 to 4.
            if (dgvCalandar.Rows.Count == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    dgvCalandar.Rows.Add();
                }
            }

            for (int i = 0; i < newRowCount; i++)
            {
                dgvCalandar.Rows[i].Height = newHeight / newRowCount;

                for (int j = 0; j < newColumnCount; j++)
                {
                    DataGridViewColumn col = dgvCalandar.Columns[j];
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    dgvCalandar.Columns[j].Width = newWidth / newColumnCount;
                }
            }
        }
        /// <summary>
        /// Disposes the designer container when it is set and disposing is true, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. The grid starts with no rows, and users can't add, delete or resize
        /// rows or columns; it is read-only, with single selection and no scroll bars. Columns c0
        /// to c6 carry the Saturday through Friday headers in the order that FillCalander's column
        /// numbers and FindCurrentDate's "c" + column lookups rely on. The buttons, the grid's
        /// click, double-click, paint and size events, and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calendar));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnNextY = new System.Windows.Forms.Button();
            this.btnNextM = new System.Windows.Forms.Button();
            this.btnPrevY = new System.Windows.Forms.Button();
            this.btnPrevM = new System.Windows.Forms.Button();
            this.lblShamsi = new System.Windows.Forms.Label();
            this.lblShamsiDate = new System.Windows.Forms.Label();
            this.lblMiladi = new System.Windows.Forms.Label();
            this.lblMiladiDate = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.btnToday = new System.Windows.Forms.Button();
            this.lblMounth = new System.Windows.Forms.Label();
            this.lblHijri = new System.Windows.Forms.Label();
            this.lblHijriDate = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgvCalandar = new System.Windows.Forms.DataGridView();
            this.c0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalandar)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNextY
            // 
            this.btnNextY.BackColor = System.Drawing.Color.Transparent;
            this.btnNextY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextY.FlatAppearance.BorderSize = 0;
            this.btnNextY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNextY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNextY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextY.Image = ((System.Drawing.Image)(resources.GetObject("btnNextY.Image")));
            this.btnNextY.Location = new System.Drawing.Point(8, 7);
            this.btnNextY.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnNextY.Name = "btnNextY";
            this.btnNextY.Size = new System.Drawing.Size(30, 27);
            this.btnNextY.TabIndex = 18;
            this.btnNextY.UseVisualStyleBackColor = false;
            this.btnNextY.Click += new System.EventHandler(this.btnNextY_Click);
            // 
            // btnNextM
            // 
            this.btnNextM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextM.BackColor = System.Drawing.Color.Transparent;
            this.btnNextM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextM.FlatAppearance.BorderSize = 0;
            this.btnNextM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNextM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNextM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextM.Image = ((System.Drawing.Image)(resources.GetObject("btnNextM.Image")));
            this.btnNextM.Location = new System.Drawing.Point(616, 7);
            this.btnNextM.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnNextM.Name = "btnNextM";
            this.btnNextM.Size = new System.Drawing.Size(30, 27);
            this.btnNextM.TabIndex = 19;
            this.btnNextM.UseVisualStyleBackColor = false;
            this.btnNextM.Click += new System.EventHandler(this.btnNextM_Click);
            // 
            // btnPrevY
            // 
            this.btnPrevY.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevY.FlatAppearance.BorderSize = 0;
            this.btnPrevY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrevY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrevY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevY.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevY.Image")));
            this.btnPrevY.Location = new System.Drawing.Point(88, 7);
            this.btnPrevY.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnPrevY.Name = "btnPrevY";
            this.btnPrevY.Size = new System.Drawing.Size(30, 27);
            this.btnPrevY.TabIndex = 20;
            this.btnPrevY.UseVisualStyleBackColor = false;
            this.btnPrevY.Click += new System.EventHandler(this.btnPrevY_Click);
            // 
            // btnPrevM
            // 
            this.btnPrevM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevM.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevM.FlatAppearance.BorderSize = 0;
            this.btnPrevM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrevM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrevM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevM.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevM.Image")));
            this.btnPrevM.Location = new System.Drawing.Point(706, 7);
            this.btnPrevM.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnPrevM.Name = "btnPrevM";
            this.btnPrevM.Size = new System.Drawing.Size(30, 27);
            this.btnPrevM.TabIndex = 21;
            this.btnPrevM.UseVisualStyleBackColor = false;
            this.btnPrevM.Click += new System.EventHandler(this.btnPrevM_Click);
            // 
            // lblShamsi
            // 
            this.lblShamsi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShamsi.BackColor = System.Drawing.Color.Transparent;
            this.lblShamsi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblShamsi.Location = new System.Drawing.Point(538, 354);
            this.lblShamsi.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblShamsi.Name = "lblShamsi";
            this.lblShamsi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblShamsi.Size = new System.Drawing.Size(93, 22);
            this.lblShamsi.TabIndex = 25;
            this.lblShamsi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShamsiDate
            // 
            this.lblShamsiDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShamsiDate.BackColor = System.Drawing.Color.Transparent;
            this.lblShamsiDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblShamsiDate.Location = new System.Drawing.Point(640, 354);
            this.lblShamsiDate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblShamsiDate.Name = "lblShamsiDate";
            this.lblShamsiDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblShamsiDate.Size = new System.Drawing.Size(99, 22);
            this.lblShamsiDate.TabIndex = 26;
            this.lblShamsiDate.Text = "تاریخ شمسی:";
            this.lblShamsiDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMiladi
            // 
            this.lblMiladi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMiladi.BackColor = System.Drawing.Color.Transparent;
            this.lblMiladi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblMiladi.Location = new System.Drawing.Point(305, 354);
            this.lblMiladi.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblMiladi.Name = "lblMiladi";
            this.lblMiladi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMiladi.Size = new System.Drawing.Size(96, 22);
            this.lblMiladi.TabIndex = 27;
            this.lblMiladi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMiladiDate
            // 
            this.lblMiladiDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMiladiDate.BackColor = System.Drawing.Color.Transparent;
            this.lblMiladiDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblMiladiDate.Location = new System.Drawing.Point(408, 354);
            this.lblMiladiDate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblMiladiDate.Name = "lblMiladiDate";
            this.lblMiladiDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMiladiDate.Size = new System.Drawing.Size(108, 22);
            this.lblMiladiDate.TabIndex = 28;
            this.lblMiladiDate.Text = "تاریخ میلادی:";
            this.lblMiladiDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYear
            // 
            this.lblYear.BackColor = System.Drawing.Color.Transparent;
            this.lblYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblYear.Enabled = false;
            this.lblYear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblYear.Location = new System.Drawing.Point(41, 10);
            this.lblYear.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(45, 24);
            this.lblYear.TabIndex = 23;
            this.lblYear.Text = "1395";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnToday
            // 
            this.btnToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToday.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnToday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToday.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnToday.Location = new System.Drawing.Point(8, 350);
            this.btnToday.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(52, 30);
            this.btnToday.TabIndex = 30;
            this.btnToday.Text = "امروز";
            this.btnToday.UseVisualStyleBackColor = false;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // lblMounth
            // 
            this.lblMounth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMounth.BackColor = System.Drawing.Color.Transparent;
            this.lblMounth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMounth.Enabled = false;
            this.lblMounth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblMounth.Location = new System.Drawing.Point(641, 10);
            this.lblMounth.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblMounth.Name = "lblMounth";
            this.lblMounth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMounth.Size = new System.Drawing.Size(71, 22);
            this.lblMounth.TabIndex = 24;
            this.lblMounth.Text = "آذر";
            this.lblMounth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHijri
            // 
            this.lblHijri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHijri.BackColor = System.Drawing.Color.Transparent;
            this.lblHijri.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblHijri.Location = new System.Drawing.Point(93, 354);
            this.lblHijri.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHijri.Name = "lblHijri";
            this.lblHijri.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblHijri.Size = new System.Drawing.Size(96, 22);
            this.lblHijri.TabIndex = 31;
            this.lblHijri.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHijriDate
            // 
            this.lblHijriDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHijriDate.BackColor = System.Drawing.Color.Transparent;
            this.lblHijriDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblHijriDate.Location = new System.Drawing.Point(199, 354);
            this.lblHijriDate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHijriDate.Name = "lblHijriDate";
            this.lblHijriDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblHijriDate.Size = new System.Drawing.Size(85, 22);
            this.lblHijriDate.TabIndex = 32;
            this.lblHijriDate.Text = "تاریخ قمری:";
            this.lblHijriDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblHeader.Location = new System.Drawing.Point(187, 47);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblHeader.Size = new System.Drawing.Size(370, 29);
            this.lblHeader.TabIndex = 33;
            this.lblHeader.Text = "قرارهای تقویم";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvCalandar
            // 
            this.dgvCalandar.AllowUserToAddRows = false;
            this.dgvCalandar.AllowUserToDeleteRows = false;
            this.dgvCalandar.AllowUserToResizeColumns = false;
            this.dgvCalandar.AllowUserToResizeRows = false;
            this.dgvCalandar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCalandar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCalandar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCalandar.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgvCalandar.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalandar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvCalandar.ColumnHeadersHeight = 25;
            this.dgvCalandar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCalandar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c0,
            this.c1,
            this.c2,
            this.c3,
            this.c4,
            this.c5,
            this.c6});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalandar.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvCalandar.Location = new System.Drawing.Point(8, 89);
            this.dgvCalandar.MinimumSize = new System.Drawing.Size(70, 100);
            this.dgvCalandar.MultiSelect = false;
            this.dgvCalandar.Name = "dgvCalandar";
            this.dgvCalandar.ReadOnly = true;
            this.dgvCalandar.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalandar.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvCalandar.RowHeadersVisible = false;
            this.dgvCalandar.RowHeadersWidth = 25;
            this.dgvCalandar.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCalandar.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvCalandar.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCalandar.RowTemplate.Height = 25;
            this.dgvCalandar.RowTemplate.ReadOnly = true;
            this.dgvCalandar.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalandar.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvCalandar.ShowCellErrors = false;
            this.dgvCalandar.ShowCellToolTips = false;
            this.dgvCalandar.ShowEditingIcon = false;
            this.dgvCalandar.ShowRowErrors = false;
            this.dgvCalandar.Size = new System.Drawing.Size(728, 248);
            this.dgvCalandar.TabIndex = 34;
            this.dgvCalandar.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCalander_CellClick);
            this.dgvCalandar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCalander_CellDoubleClick);
            this.dgvCalandar.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvCalander_CellPainting);
            this.dgvCalandar.SizeChanged += new System.EventHandler(this.dgvCalander_SizeChanged);
            // 
            // c0
            // 
            this.c0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c0.DefaultCellStyle = dataGridViewCellStyle1;
            this.c0.FillWeight = 1F;
            this.c0.HeaderText = "شنبه";
            this.c0.MaxInputLength = 1000;
            this.c0.MinimumWidth = 25;
            this.c0.Name = "c0";
            this.c0.ReadOnly = true;
            this.c0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // c1
            // 
            this.c1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c1.DefaultCellStyle = dataGridViewCellStyle2;
            this.c1.FillWeight = 1F;
            this.c1.HeaderText = "یکشنبه";
            this.c1.MinimumWidth = 25;
            this.c1.Name = "c1";
            this.c1.ReadOnly = true;
            this.c1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // c2
            // 
            this.c2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c2.DefaultCellStyle = dataGridViewCellStyle3;
            this.c2.FillWeight = 1F;
            this.c2.HeaderText = "دوشنبه";
            this.c2.MinimumWidth = 25;
            this.c2.Name = "c2";
            this.c2.ReadOnly = true;
            this.c2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // c3
            // 
            this.c3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c3.DefaultCellStyle = dataGridViewCellStyle4;
            this.c3.FillWeight = 1F;
            this.c3.HeaderText = "سه شنبه";
            this.c3.MinimumWidth = 25;
            this.c3.Name = "c3";
            this.c3.ReadOnly = true;
            this.c3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // c4
            // 
            this.c4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c4.DefaultCellStyle = dataGridViewCellStyle5;
            this.c4.FillWeight = 1F;
            this.c4.HeaderText = "چهارشنبه";
            this.c4.MinimumWidth = 25;
            this.c4.Name = "c4";
            this.c4.ReadOnly = true;
            this.c4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // c5
            // 
            this.c5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c5.DefaultCellStyle = dataGridViewCellStyle6;
            this.c5.FillWeight = 1F;
            this.c5.HeaderText = "پنجشنبه";
            this.c5.MinimumWidth = 25;
            this.c5.Name = "c5";
            this.c5.ReadOnly = true;
            this.c5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // c6
            // 
            this.c6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.c6.DefaultCellStyle = dataGridViewCellStyle7;
            this.c6.FillWeight = 1F;
            this.c6.HeaderText = "جمعه";
            this.c6.MinimumWidth = 25;
            this.c6.Name = "c6";
            this.c6.ReadOnly = true;
            this.c6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Calendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.dgvCalandar);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblHijri);
            this.Controls.Add(this.lblHijriDate);
            this.Controls.Add(this.btnNextY);
            this.Controls.Add(this.btnNextM);
            this.Controls.Add(this.btnPrevY);
            this.Controls.Add(this.btnPrevM);
            this.Controls.Add(this.lblShamsi);
            this.Controls.Add(this.lblShamsiDate);
            this.Controls.Add(this.lblMiladi);
            this.Controls.Add(this.lblMiladiDate);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.btnToday);
            this.Controls.Add(this.lblMounth);
            this.DoubleBuffered = true;
            this.Name = "Calendar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(748, 398);
            this.Load += new System.EventHandler(this.Calendar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalandar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
