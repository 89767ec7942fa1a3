/*
 * Lets the user manage the logged-on user's dashboard pages and the widgets on them. A toolbar
 * combo lists the pages, and a read-only grid lists the widgets of the selected page. Page ids
 * from LanlafenAPI are mapped to combo indexes in _ComboIndexToId, and page and widget actions
 * read the selected id from that map. They call the persistence API first and then mirror the
 * change on the live Dashboard panels given to the constructor. Each grid row keeps its Widget in
 * Tag, and the widget's container is reached as its Parent.Parent. Load restores the saved window
 * bounds before filling the combo, and closing saves them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DotNetPluginCommon;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace TELRANIX
{
    public partial class ManagePagesForm : Form
    {
        /// <summary>
        /// Cell indexes into grdWidgets; they match the order in which Column1, Column2 and Column3
        /// are added in InitializeComponent.
        /// </summary>
        private const int CLMN_WIDGET_ID = 0;
        private const int CLMN_WIDGET_NAME = 1;
        private const int CLMN_WIDGET_LIB = 2;

        /// <summary>
        /// Option number read by GetLanlafenUserOption and written by SetLanlafenOption for the
        /// prefetch setting, stored as "1" or "0".
        /// </summary>
        private const int OPT_DASHBOARD_PREFETCHINSTALLEDWIDGETS = 651;

        private ToolStrip tblrPages;
        private ToolStripComboBox cmbPages;
        private ToolStripLabel lblPage;
        private ToolStripButton btnEditPageTitle;
        private ToolStripSeparator sep1;
        private ToolStripButton btnAddPage;
        private ToolStripButton btnDelPage;
        private StatusStrip sts;
        private ToolStripSeparator sep2;
        private DataGridView grdWidgets;
        private ToolStripButton btnAddWidget;
        private ToolStripButton btnDelWidget;
        private ToolStripButton btnConfigWidget;
        private ToolStripButton btnShowHideTitlebar;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private ToolStripButton btnPreFetchWidgets;

        /// <summary>
        /// Set by DoLoad and btnAddlayoutShare_Click, then used to query the user's pages and the
        /// prefetch option.
        /// </summary>
        private int _LoggedOnUserId;
        /// <summary>
        /// Holds the last persisted prefetch value, so btnPreFetchWidgets_Click can put the button
        /// back when the user declines the change.
        /// </summary>
        private bool _PreFetch = false;
        /// <summary>
        /// This flag and the two below mirror boolean options; each click handler flips one, writes
        /// it back and syncs the button's Checked state.
        /// </summary>
        private bool _ShowToolbar = false;
        private bool _ShowPagebar = false;
        private bool _LoadInThread = false;
        private ToolStripButton btnShowToolbar;
        private ToolStripButton btnShowPagebar;
        private ToolStripButton btnRunInThread;
        private ToolStripButton btnCopyPage;
        private ToolStripButton btnAddlayoutShare;
        private ToolStripButton btnCopyWidget;
        private ToolStripButton toolStripResetLocation;
        private ToolStripButton btnAlign;



        /// <summary>
        /// برای هر کام‌بوئکس مشخص می‌کند که یک آیتم انتخاب شده
        /// شامل چه برگه‌ای است
        /// </summary>
        private Dictionary<int, int> _ComboIndexToId;
        /// <summary>
        /// نمونه داشبوردی که این فرم به ازای آن حجاب روی آن قرار می‌گیرد
        /// </summary>
        private Dashboard _Dashboard;

        #region Constructor

        /// <summary>
        /// The given Dashboard is the one whose panels, titles and pagebar are edited; DoLoad reads
        /// its SelectedIndex, so it must be set before the form loads.
        /// </summary>
        public ManagePagesForm(Dashboard instance)
        {
            InitializeComponent();
            _Dashboard = instance;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Bounds are restored before DoLoad, so the form opens at its saved place with the page
        /// list already filled.
        /// </summary>
        private void ManagePagesForm_Load(object sender, EventArgs e)
        {
            RetrieveWindowPosition();
            DoLoad();
        }

        private void ManagePagesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveWindowPosition();
        }

        private void btnEditPageTitle_Click(object sender, EventArgs e)
        {
            DoPageTitleEdit();
        }

        private void cmbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoSelectPage();
        }

        private void btnAddWidget_Click(object sender, EventArgs e)
        {
            AddWidget();
        }

        private void btnDelWidget_Click(object sender, EventArgs e)
        {
            DelWidget();
        }

        private void btnShowHideTitlebar_Click(object sender, EventArgs e)
        {
            ShowHideTitlebarForWidget();
        }

        private void btnConfigWidget_Click(object sender, EventArgs e)
        {
            ConfigWidget();
        }

        private void btnAddPage_Click(object sender, EventArgs e)
        {
            AddPage();
        }

        private void btnDelPage_Click(object sender, EventArgs e)
        {
            DelPage();
        }

        /// <summary>
        /// btnPreFetchWidgets has CheckOnClick set, so Checked already holds the new state here
        /// while _PreFetch still holds the old one. The old value picks which confirmation text is
        /// shown.
        /// </summary>
        private void btnPreFetchWidgets_Click(object sender, EventArgs e)
        {
            bool doit = true;
            if (_PreFetch)
            {
                if (LanlafenMessageBox.Show("غیرفعال کردن این گزینه ممکن است باعث افزایش زمان انتظار در هنگام بارگذاری ابزارکها یا انتخاب ابزارکها\nجهت اضافه کردن به برگه ها شود.\nاز انجام این کار اطمینان دارید؟", "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    doit = false;
                }
            }
            else
            {
                if (LanlafenMessageBox.Show("فعال کردن این گزینه ممکن است باعث افزایش زمان انتظار در ابتدای شروع برنامه شود\nاز انجام این کار اطمینان دارید؟", "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    doit = false;
                }
            }
            // A declined change puts Checked back to the old value; an accepted one stores the new
            // value and persists it as "1" or "0".
            if (!doit)
            {
                btnPreFetchWidgets.Checked = _PreFetch;
            }
            else
            {
                _PreFetch = btnPreFetchWidgets.Checked;
                LanlafenAPI.SetLanlafenOption(OPT_DASHBOARD_PREFETCHINSTALLEDWIDGETS, (_PreFetch) ? "1" : "0");
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so keys reach this handler before the grid.
        /// Escape sets DialogResult to Cancel, which closes the form when it is shown modally.
        /// Alt+D, Alt+N and Alt+P run the same actions as the delete-widget, add-widget and
        /// add-page buttons, as their tooltips state; Alt+O does nothing.
        /// </summary>
        private void ManagePagesForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
            else
            {
                if (e.Modifiers == Keys.Alt)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.D:
                            DelWidget();
                            break;
                        case Keys.N:
                            AddWidget();
                            break;
                        case Keys.P:
                            AddPage();
                            break;
                        case Keys.O:
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the "ManagePages" option section. -1000 is the default returned when no LocationX
        /// is stored, and in that case the form is centered. Otherwise Y and the size are read,
        /// with a default size of 806x488. The maximized state is applied in both cases.
        /// </summary>
        private void RetrieveWindowPosition()
        {
            WidgetOptionsAPI api = new WidgetOptionsAPI("ManagePages", true, true);
            int x = api.GetIntegerOptionValue("LocationX", -1000);
            if (x == -1000)
                StartPosition = FormStartPosition.CenterScreen;
            else
            {
                int y = api.GetIntegerOptionValue("LocationY", 0);
                Location = new System.Drawing.Point(x, y);
                Size = new System.Drawing.Size(
                    api.GetIntegerOptionValue("SizeWidth", 806),
                    api.GetIntegerOptionValue("SizeHeight", 488));
            }
            WindowState = (api.GetBooleanOptionValue("Maximized", false)) ?
               FormWindowState.Maximized : FormWindowState.Normal;
        }

        private void SaveWindowPosition()
        {
            WidgetOptionsAPI api = new WidgetOptionsAPI("ManagePages", true, true);
            // Bounds are saved only in the normal state. This keeps the last restored size instead
            // of overwriting it with the maximized or minimized bounds.
            if (WindowState == FormWindowState.Normal)
            {
                api.UpdateOptionValue("LocationX", Location.X);
                api.UpdateOptionValue("LocationY", Location.Y);
                api.UpdateOptionValue("SizeWidth", Size.Width);
                api.UpdateOptionValue("SizeHeight", Size.Height);
            }
            // The maximized flag is saved on every close, so the next open can maximize while
            // still keeping the last normal bounds.
            api.UpdateOptionValue("Maximized", (WindowState == FormWindowState.Maximized));
        }

        /// <summary>
        /// Builds the page list. The page count sizes the array that Dashboard_GetUserPages fills.
        /// Items.Add returns the new item's index, so pages 12, 7 and 30 give the map {0:12, 1:7,
        /// 2:30}. DelPage calls this method again to rebuild the combo after a removal.
        /// </summary>
        private void DoLoad()
        {
            _LoggedOnUserId = LanlafenAPI.GetLoggedOnUserId();
            int count = LanlafenAPI.Dashboard_GetUserPageCount(_LoggedOnUserId);
            int[] PageIds = new int[count];
            LanlafenAPI.Dashboard_GetUserPages(_LoggedOnUserId, PageIds);
            cmbPages.Items.Clear();
            _ComboIndexToId = new Dictionary<int, int>();
            foreach (int pageId in PageIds)
                _ComboIndexToId.Add(cmbPages.Items.Add(TadbirAPIWrapper.GetPageTitle(pageId)), pageId);
            // The dashboard's current tab index picks the combo item, and any value outside the
            // list is clamped to 0. For example, 5 with three items becomes 0.
            int i = _Dashboard.SelectedIndex;
            if (i >= cmbPages.Items.Count || i < 0)
                i = 0;
            if (cmbPages.Items.Count > 0)
            {
                // Setting SelectedIndex fires cmbPages_SelectedIndexChanged, which also runs
                // DoSelectPage. DoSelectPage clears the grid first, so repeated calls never
                // duplicate rows.
                cmbPages.SelectedIndex = i;
                DoSelectPage();
            }

            // Any stored value other than "0" counts as prefetch enabled.
            StringBuilder stb = new StringBuilder(256);
            LanlafenAPI.GetLanlafenUserOption(OPT_DASHBOARD_PREFETCHINSTALLEDWIDGETS, _LoggedOnUserId, stb);
            _PreFetch = (stb.ToString() != "0");
            btnPreFetchWidgets.Checked = _PreFetch;
            
            // The empty section name reads dashboard-wide options; each of the three flags
            // defaults to true when nothing is stored.
            _ShowToolbar = new WidgetOptionsAPI("", true, true).GetBooleanOptionValue("ShowToolbar", true);
            btnShowToolbar.Checked = _ShowToolbar;

            _ShowPagebar = new WidgetOptionsAPI("", true, true).GetBooleanOptionValue("ShowPagebar", true);
            btnShowPagebar.Checked = _ShowPagebar;

            _LoadInThread = new WidgetOptionsAPI("", true, true).GetBooleanOptionValue("LoadInThread", true);
            btnRunInThread.Checked = _LoadInThread;
        }

        /// <summary>
        /// Does nothing without a selected page. The dialog opens with the current title. The new
        /// title is written through SetPageTitle first. Only on success are the dashboard tab
        /// title, the pagebar and the combo item updated, at the same index, which relies on combo
        /// order matching TabTitles order.
        /// </summary>
        private void DoPageTitleEdit()
        {
            if (cmbPages.SelectedIndex == -1) return;

            using (PageTitleEditForm frm = new PageTitleEditForm(cmbPages.Text))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string newTitle = frm.Title;
                    if (TadbirAPIWrapper.SetPageTitle(_ComboIndexToId[cmbPages.SelectedIndex], newTitle))
                    {
                        _Dashboard.TabTitles[cmbPages.SelectedIndex] = newTitle;
                        _Dashboard.CreateShowPagebar();
                        cmbPages.Items[cmbPages.SelectedIndex] = newTitle;
                    }
                }
            }
        }

        /// <summary>
        /// Searches the dashboard panels in order for the one whose Tag is the given page id;
        /// returns null when no panel matches.
        /// </summary>
        private Panel PageIdToTabPage(int PageId)
        {            
            Panel result = null;
            foreach (Panel pnl in _Dashboard.TabPages)
                if (pnl.Tag is int)
                if ((int)pnl.Tag == PageId)
                {
                    result = pnl;
                    break;
                }
            return result;
        }

        /// <summary>
        /// Rebuilds the grid for the selected page and makes that page's panel the dashboard's
        /// selected tab. Only children that are WidgetContainer are listed, through the Widget each
        /// one holds.
        /// </summary>
        private void DoSelectPage()
        {
            grdWidgets.Rows.Clear();
            int pageId = _ComboIndexToId[cmbPages.SelectedIndex];
            if (pageId != -1)
            {
                Panel pnl = PageIdToTabPage(pageId);
                _Dashboard.SelectedTab = pnl;

                foreach (Control ctrl in pnl.Controls)
                    if (ctrl is WidgetContainer)
                    {
                        AddWidgetToGrid((ctrl as WidgetContainer).Widget);
                    }
            }
        }

        /// <summary>
        /// Null widgets are skipped. The row's Tag keeps the widget, which later handlers read
        /// back. The name cell shows the type name, plus the title in parentheses when the title is
        /// non-empty and differs: type "X" titled "Y" shows "X (Y)", while a title equal to "X"
        /// shows just "X".
        /// </summary>
        private void AddWidgetToGrid(Widget PageWidget)
        {
            if (PageWidget == null) return;
            Type wt = PageWidget.GetType();
            int idx = grdWidgets.Rows.Add();
            grdWidgets.Rows[idx].Tag = PageWidget;
            grdWidgets.Rows[idx].Cells[CLMN_WIDGET_ID].Value = PageWidget.PageWidgetId;
            string wdgtName = WidgetManager.GetWidgetName(wt);
            if ((!string.IsNullOrEmpty(PageWidget.Title)) && (PageWidget.Title != wdgtName))
            {
                grdWidgets.Rows[idx].Cells[CLMN_WIDGET_NAME].Value =
                    WidgetManager.GetWidgetName(wt) + " (" + PageWidget.Title + ")";
            }
            else
                grdWidgets.Rows[idx].Cells[CLMN_WIDGET_NAME].Value = WidgetManager.GetWidgetName(wt);
            grdWidgets.Rows[idx].Cells[CLMN_WIDGET_LIB].Value = WidgetManager.GetWidgetLibrary(wt);
        }

        /// <summary>
        /// Needs a selected page. Each type chosen in AddWidgetsForm is stored with
        /// Dashboard_AddWidget at its default size, then loaded onto the page panel and added to
        /// the grid. When no panel matches the page, the record is still stored but not shown.
        /// </summary>
        private void AddWidget()
        {
            if (cmbPages.SelectedIndex == -1) return;
            using (AddWidgetsForm frm = new AddWidgetsForm())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // A wait cursor is shown while each widget is stored and loaded, and is reset
                    // once the loop ends.
                    Cursor = Cursors.WaitCursor;
                    int pageId = _ComboIndexToId[cmbPages.SelectedIndex];
                    int w = 0, h = 0;
                    foreach (Type t in frm.SelectedWidgets)
                    {
                        Size s = WidgetManager.GetWidgetDefaultSize(t);
                        int id = LanlafenAPI.Dashboard_AddWidget(pageId, t.ToString(), w, h, s.Width, s.Height);
                        Panel pnl = PageIdToTabPage(pageId);
                        if (pnl != null)
                        {
                            Widget PageWidget = _Dashboard.LoadWidget(pnl, id, false, null);
                            if (PageWidget != null) AddWidgetToGrid(PageWidget);
                        }
                        // Positions cascade: after a 200x100 widget placed at (0,0), the next one
                        // is placed at (200,100).
                        w += s.Width;
                        h += s.Height;
                    }
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Asks once for confirmation, then handles every selected row that carries a widget. The
        /// database removal comes first, and only on success is the row queued and the container
        /// taken off the dashboard.
        /// </summary>
        private void DelWidget()
        {
            if (cmbPages.SelectedIndex == -1) return;
            if (LanlafenMessageBox.Show("از حذف ابزارک ردیف جاری اطمینان دارید؟",
                 "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No) return;
            int pageId = _ComboIndexToId[cmbPages.SelectedIndex];
            Panel pnl = PageIdToTabPage(pageId);
            List<DataGridViewRow> rowsToRemove = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in grdWidgets.SelectedRows)
            {
                // حذف از پایگاه داده
                Widget w = row.Tag as Widget;
                if (w != null)
                {
                    if (LanlafenAPI.Dashboard_RemoveWidget(w.PageWidgetId))
                    {
                        rowsToRemove.Add(row);
                        // The widget's grandparent is its WidgetContainer on the page panel.
                        _Dashboard.DelWidget(pnl, (w.Parent.Parent) as WidgetContainer);
                    }
                }
            }
            // حذف از جدول جاری
            foreach (DataGridViewRow row in rowsToRemove)
                grdWidgets.Rows.Remove(row);
        }

        /// <summary>
        /// Requires exactly one selected row; the loop with break simply takes that row. The right
        /// is checked against the widget id looked up from the page widget id. When the dialog
        /// reports a change, SerializeWidget persists the widget's settings.
        /// </summary>
        private void ConfigWidget()
        {
            if (grdWidgets.SelectedRows.Count != 1)
            {
                LanlafenMessageBox.Show("لطفاً یک ردیف را انتخاب کنید.");
                return;
            }
            foreach (DataGridViewRow r in grdWidgets.SelectedRows)
            {
                Widget w = r.Tag as Widget;
                if (w != null)
                {
                    if (!LanlafenAPI.SEC_GetRight(1000,
                        LanlafenAPI.Dashboard_GetPageWidgetWidgetId(w.PageWidgetId), 1))
                    {
                        LanlafenMessageBox.Show("کاربر جاری دسترسی پیکربندی ابزارک جاری را ندارد.", "خطا");
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    if (w.DoConfigDialog())
                    {
                        WidgetSerializer.SerializeWidget(w);
                    }
                    Cursor.Current = Cursors.Default;
                }
                break;
            }
        }

        /// <summary>
        /// Toggles the title bar of the one selected widget's container. Only containers whose dock
        /// type is None or Treeview allow this; any other dock type shows a message and stops.
        /// </summary>
        private void ShowHideTitlebarForWidget()
        {
            if (grdWidgets.SelectedRows.Count != 1)
            {
                LanlafenMessageBox.Show("لطفاً یک ردیف را انتخاب کنید.");
                return;
            }
            foreach (DataGridViewRow r in grdWidgets.SelectedRows)
            {
                Widget w = r.Tag as Widget;
                if (w != null)
                {
                    int dockType = ((WidgetContainer)(w.Parent.Parent)).DockTypeValue;
                    if (dockType != (int)DockType.None &&
                        dockType != (int)DockType.Treeview)
                    {
                        LanlafenMessageBox.Show("در این حالت امکان حذف نوار عنوان وجود ندارد");
                        return;
                    }
                    // Confirmation is asked only when hiding a shown title bar. Declining skips
                    // the toggle, and the loop then ends because there is only one row.
                    if (((WidgetContainer)((w.Parent.Parent))).ShowTitlebar &&
                        LanlafenMessageBox.Show("از عدم نمایش نوار عنوان اطمینان دارید؟",
                        "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No)
                        continue;

                    ((WidgetContainer)((w.Parent.Parent))).ShowTitlebar = !((WidgetContainer)((w.Parent.Parent))).ShowTitlebar;
                }
                break;
            }
        }

        /// <summary>
        /// Reads the workspace connection string into a 256-character buffer and strips the
        /// "Provider=SQLOLEDB;" part, because SqlClient's SqlConnection rejects a Provider keyword.
        /// </summary>
        private static string ConnectionString
        {
            get
            {
                StringBuilder connStr = new StringBuilder(256);
                LanlafenAPI.GetWorkspaceConnectionStr(connStr);
                return connStr.ToString().Replace("Provider=SQLOLEDB;", "");
            }
        }

        /// <summary>
        /// The dialog starts with an empty title. AddPage returns a page id greater than zero on
        /// success. The new panel is loaded, the pagebar rebuilt, the dashboard's MouseDown handler
        /// attached and the tab selected, and then the page is added to the combo.
        /// </summary>
        private void AddPage()
        {
            using (PageTitleEditForm frm = new PageTitleEditForm(""))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string Title = frm.Title;
                    int PageId = TadbirAPIWrapper.AddPage(
                        LanlafenAPI.GetLoggedOnUserId(), Title);
                    if (PageId > 0)
                    {
                        Panel p = _Dashboard.LoadPage(PageId);
                        _Dashboard.CreateShowPagebar();
                        p.MouseDown += new MouseEventHandler(_Dashboard.Dashboard_MouseDown);
                        _Dashboard.SelectedTab = p;
                        int idx = cmbPages.Items.Add(frm.Title);
                        // The map entry has to exist before SelectedIndex is set, because the
                        // SelectedIndexChanged handler looks the new index up in _ComboIndexToId.
                        _ComboIndexToId.Add(idx, PageId);
                        cmbPages.SelectedIndex = idx;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, removes the page in the database and then from the dashboard, and
        /// rebuilds the pagebar.
        /// </summary>
        private void DelPage()
        {
            if (cmbPages.SelectedIndex == -1) return;
            if (LanlafenMessageBox.Show("از حذف برگه و تمام ابزارکهای روی آن اطمینان دارید؟",
                 "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No) return;
            int pageId = _ComboIndexToId[cmbPages.SelectedIndex];
            if (LanlafenAPI.Dashboard_RemovePage(pageId))
            {
                _Dashboard.RemovePage(pageId);
                _Dashboard.CreateShowPagebar();
                // The whole list is reloaded, because every combo index after the deleted page
                // shifts down by one and the map would no longer match.
                DoLoad();
            }
        }

        #endregion

        /// <summary>
        /// These toggle buttons have no CheckOnClick, so Checked is set here after the flipped
        /// value is persisted.
        /// </summary>
        private void btnShowToolbar_Click(object sender, EventArgs e)
        {
            _ShowToolbar = !_ShowToolbar;
            new WidgetOptionsAPI("", true, true).UpdateOptionValue("ShowToolbar", _ShowToolbar);
            btnShowToolbar.Checked = _ShowToolbar;
        }

        private void btnShowPagebar_Click(object sender, EventArgs e)
        {
            _ShowPagebar = !_ShowPagebar;
            new WidgetOptionsAPI("", true, true).UpdateOptionValue("ShowPagebar", _ShowPagebar);
            btnShowPagebar.Checked = _ShowPagebar;
        }

        private void btnRunInThread_Click(object sender, EventArgs e)
        {
            _LoadInThread = !_LoadInThread;
            new WidgetOptionsAPI("", true, true).UpdateOptionValue("LoadInThread", _LoadInThread);
            btnRunInThread.Checked = _LoadInThread;
        }

        /// <summary>
        /// Calls SharePage only when a page is selected and the map is not empty; with no
        /// selection, a message says there is no page to share.
        /// </summary>
        private void btnCopyPage_Click(object sender, EventArgs e)
        {
            if (cmbPages.SelectedIndex != -1)
            {
                if (_ComboIndexToId.Count != 0)
                {
                    _Dashboard.SharePage();
                    
                }
                
            }
            else
            {
                LanlafenMessageBox.Show("هیچ صفحه ای برای به اشتراک گذاری وجود ندارد");
            }
        }

        /// <summary>
        /// After CopySharePage, the page list and map are rebuilt with the same steps DoLoad uses,
        /// but the option buttons are not read again.
        /// </summary>
        private void btnAddlayoutShare_Click(object sender, EventArgs e)
        {
            _Dashboard.CopySharePage();
            _LoggedOnUserId = LanlafenAPI.GetLoggedOnUserId();
            int count = LanlafenAPI.Dashboard_GetUserPageCount(_LoggedOnUserId);
            int[] PageIds = new int[count];
            LanlafenAPI.Dashboard_GetUserPages(_LoggedOnUserId, PageIds);
            cmbPages.Items.Clear();
            _ComboIndexToId = new Dictionary<int, int>();
            foreach (int pageId in PageIds)
                _ComboIndexToId.Add(cmbPages.Items.Add(TadbirAPIWrapper.GetPageTitle(pageId)), pageId);
            int i = _Dashboard.SelectedIndex;
            if (i >= cmbPages.Items.Count || i < 0)
                i = 0;
            if (cmbPages.Items.Count > 0)
            {
                cmbPages.SelectedIndex = i;
                DoSelectPage();
            }

        }

        /// <summary>
        /// Needs a selected dashboard tab, whose int Tag is the source page id given to
        /// SelectPageTitleForm. -1 stays when the dialog is not confirmed, and then nothing is
        /// copied. Otherwise every selected row's widget is copied to the chosen page by its page
        /// widget id.
        /// </summary>
        private void btnCopyWidget_Click(object sender, EventArgs e)
        {
            int selectedPage = -1;
            if (_Dashboard.SelectedTab != null)
            {
                
                using (TELRANIX.Forms.SelectPageTitleForm frm = new TELRANIX.Forms.SelectPageTitleForm((int)_Dashboard.SelectedTab.Tag))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        selectedPage = frm.SelectedPage;
                    }
                }
                if (selectedPage != -1)
                {
                    foreach (DataGridViewRow row in grdWidgets.SelectedRows)
                    {
                        Widget w = row.Tag as Widget;
                        if (w != null)
                        {
                            int pageWidgetID = w.PageWidgetId;
                            if (selectedPage != -1)
                                _Dashboard.WidgetCopy(pageWidgetID, selectedPage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For exactly one selected row, the widget's container is moved to (0,25), undocked,
        /// unanchored and resized to the width and height WidgetManager gives for its type.
        /// </summary>
        private void toolStripResetLocation_Click(object sender, EventArgs e)
        {
            if (grdWidgets.SelectedRows.Count != 1)
            {
                LanlafenMessageBox.Show("لطفاً یک ردیف را انتخاب کنید.");
                return;
            }
            foreach (DataGridViewRow r in grdWidgets.SelectedRows)
            {
                Widget w = r.Tag as Widget;
                if (w != null)
                {
                    Type t = w.GetType();
                    int _widgetWidth = WidgetManager.GetWidgetWidth(t);
                    int _widgetHeight = WidgetManager.GetWidgetHeight(t);
                    ((w.Parent.Parent) as WidgetContainer).Location = new Point(0, 25);
                    ((w.Parent.Parent) as WidgetContainer).Dock = DockStyle.None;
                    ((w.Parent.Parent) as WidgetContainer).Anchor = AnchorStyles.None;
                    ((w.Parent.Parent) as WidgetContainer).Size = new Size(_widgetWidth, _widgetHeight);

                }
                break;
            }
        }

        /// <summary>
        /// Exactly one selected row gives the base widget. Every other grid row with a different
        /// page widget id is offered in SelectWidgetForm. SelectAlignTypeForm then picks the kind
        /// of alignment, and AlignWidget applies it to the rows chosen against the base.
        /// </summary>
        private void btnAlign_Click(object sender, EventArgs e)
        {
            if (grdWidgets.SelectedRows.Count != 1)
                return;
            int pageWidgetId = -1;
            Widget BaseWidget = null;
            foreach (DataGridViewRow r in grdWidgets.SelectedRows)
            {
                BaseWidget = r.Tag as Widget;
                if (BaseWidget != null)
                {
                    pageWidgetId = BaseWidget.PageWidgetId;
                }
            }
            if (BaseWidget == null)
                return;

            List<DataGridViewRow> NewSource = new List<DataGridViewRow>();
            int typeIndex = -1;
            foreach (DataGridViewRow r in grdWidgets.Rows)
            {
                Widget w = r.Tag as Widget;
                if (w != null)
                {
                    if (pageWidgetId != w.PageWidgetId)
                        NewSource.Add(r);
                }
            }
            if (NewSource.Count != 0)
            {
                using (TELRANIX.Forms.SelectWidgetForm frm2 = new TELRANIX.Forms.SelectWidgetForm(NewSource))
                {
                    if (frm2.ShowDialog() == DialogResult.OK)
                    {
                        List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
                        if (frm2.SelectedRows != null && frm2.SelectedRows.Count != 0)
                        {
                            selectedRows = frm2.SelectedRows;
                            using (TELRANIX.Forms.SelectAlignTypeForm frm = new TELRANIX.Forms.SelectAlignTypeForm())
                            {
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    typeIndex = frm.TypeIndex;
                                    AlignWidget(selectedRows, typeIndex, BaseWidget);
                                }

                            }
                        }
                    }
                }


            }

        }
        /// <summary>
        /// Moves or resizes the container of each chosen row against the container of wdgt.
        /// typeIndex 0 copies the width, 1 lines up the right edges, 2 copies Left, 3 copies Top
        /// and 4 lines up the bottom edges. Any other value changes nothing. Each chosen row's Tag
        /// is expected to hold a widget.
        /// </summary>
        public void AlignWidget(List<DataGridViewRow> selectedRows, int typeIndex, Widget wdgt)
        {
            //عرض برابر
            if (typeIndex == 0)
            {
                if (selectedRows.Count != 0 && typeIndex != -1)
                {
                    foreach (DataGridViewRow r in selectedRows)
                    {
                        Widget w = r.Tag as Widget;
                        ((w.Parent.Parent) as WidgetContainer).Width = ((wdgt.Parent.Parent) as WidgetContainer).Width;
                    }
                }
            }
            //چپ چین
            if (typeIndex == 1)
            {
                if (selectedRows.Count != 0 && typeIndex != -1)
                {
                    foreach (DataGridViewRow r in selectedRows)
                    {
                        Widget w = r.Tag as Widget;
                        // The right edges line up: with a base Right of 500 and a width of 120,
                        // Left becomes 380.
                        int left = ((wdgt.Parent.Parent) as WidgetContainer).Right - ((w.Parent.Parent) as WidgetContainer).Width;
                        ((w.Parent.Parent) as WidgetContainer).Left = left;
                    }
                }
            }
            //راست چین
            if (typeIndex == 2)
            {
                if (selectedRows.Count != 0 && typeIndex != -1)
                {
                    foreach (DataGridViewRow r in selectedRows)
                    {
                        Widget w = r.Tag as Widget;
                        ((w.Parent.Parent) as WidgetContainer).Left = ((wdgt.Parent.Parent) as WidgetContainer).Left;
                    }
                }
            }
            //بالاچین
            if (typeIndex == 3)
            {
                if (selectedRows.Count != 0 && typeIndex != -1)
                {
                    foreach (DataGridViewRow r in selectedRows)
                    {
                        Widget w = r.Tag as Widget;
                        ((w.Parent.Parent) as WidgetContainer).Top = ((wdgt.Parent.Parent) as WidgetContainer).Top;
                    }
                }
            }
            //پائین چین
            if (typeIndex == 4)
            {
                if (selectedRows.Count != 0 && typeIndex != -1)
                {
                    foreach (DataGridViewRow r in selectedRows)
                    {
                        Widget w = r.Tag as Widget;
                        // The bottom edges line up: with a base Bottom of 300 and a height of 80,
                        // Top becomes 220.
                        int top = ((wdgt.Parent.Parent) as WidgetContainer).Bottom - ((w.Parent.Parent) as WidgetContainer).Height;
                        ((w.Parent.Parent) as WidgetContainer).Top = top;
                    }
                }
            }

        }

    }

    #region Components

    partial class ManagePagesForm : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePagesForm));

			this.tblrPages = new ToolStrip();
			this.lblPage = new ToolStripLabel();
			this.cmbPages = new ToolStripComboBox();
			this.sep1 = new ToolStripSeparator();
			this.sep2 = new ToolStripSeparator();
			this.sts = new StatusStrip();
			this.grdWidgets = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.btnEditPageTitle = new ToolStripButton();
			this.btnAddPage = new ToolStripButton();
			this.btnCopyPage = new ToolStripButton();
			this.btnDelPage = new ToolStripButton();
			this.btnAddWidget = new ToolStripButton();
			this.btnConfigWidget = new ToolStripButton();
			this.btnDelWidget = new ToolStripButton();
			this.btnShowHideTitlebar = new ToolStripButton();
			this.btnPreFetchWidgets = new ToolStripButton();
			this.btnShowToolbar = new ToolStripButton();
			this.btnShowPagebar = new ToolStripButton();
			this.btnRunInThread = new ToolStripButton();
			this.btnAddlayoutShare = new ToolStripButton();
			this.btnCopyWidget = new ToolStripButton();
			this.toolStripResetLocation = new ToolStripButton();
			this.btnAlign = new ToolStripButton();


            this.tblrPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).BeginInit();
            this.SuspendLayout();
            // 
            // tblrPages
            // 
            this.tblrPages.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblrPages.GripStyle = ToolStripGripStyle.Hidden;
            this.tblrPages.Items.AddRange(new ToolStripItem[] {
            this.lblPage,
            this.cmbPages,
            this.btnEditPageTitle,
            this.sep1,
            this.btnAddPage,
            this.btnCopyPage,
            this.btnDelPage,
            this.sep2,
            this.btnAddWidget,
            this.btnConfigWidget,
            this.btnDelWidget,
            this.btnShowHideTitlebar,
            this.btnPreFetchWidgets,
            this.btnShowToolbar,
            this.btnShowPagebar,
            this.btnRunInThread,
            this.btnAddlayoutShare,
            this.btnCopyWidget,
            this.toolStripResetLocation,
            this.btnAlign
            });
            this.tblrPages.Location = new System.Drawing.Point(0, 0);
            this.tblrPages.Name = "tblrPages";
            this.tblrPages.Size = new System.Drawing.Size(867, 25);
            this.tblrPages.TabIndex = 0;
            this.tblrPages.Text = "نوار ابزار مدیریت برگه‌ها";
            // 
            // lblPage
            // 
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(32, 22);
            this.lblPage.Text = "برگه:";
            // 
            // cmbPages
            // 
            this.cmbPages.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPages.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Size = new System.Drawing.Size(200, 25);
            this.cmbPages.SelectedIndexChanged += new System.EventHandler(this.cmbPages_SelectedIndexChanged);
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 25);
            // 
            // sep2
            // 
            this.sep2.Name = "sep2";
            this.sep2.Size = new System.Drawing.Size(6, 25);
            // 
            // sts
            // 
            this.sts.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sts.Location = new System.Drawing.Point(0, 454);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(867, 22);
            this.sts.TabIndex = 1;
            this.sts.Text = "نوار ابزار";
            // 
            // grdWidgets
            // 
            this.grdWidgets.AllowUserToAddRows = false;
            this.grdWidgets.AllowUserToDeleteRows = false;
            this.grdWidgets.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdWidgets.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.grdWidgets.Dock = DockStyle.Fill;
            this.grdWidgets.Location = new System.Drawing.Point(0, 25);
            this.grdWidgets.Name = "grdWidgets";
            this.grdWidgets.ReadOnly = true;
            this.grdWidgets.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdWidgets.Size = new System.Drawing.Size(867, 429);
            this.grdWidgets.TabIndex = 2;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.FillWeight = 50F;
            this.Column1.HeaderText = "کد ابزارک";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 74;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "نام ابزارک";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Column3.HeaderText = "کتابخانه";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 66;
            // 
            // btnEditPageTitle
            // 
            this.btnEditPageTitle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnEditPageTitle.Image = global::TELRANIX.Properties.Resources.pageedt16;
            this.btnEditPageTitle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditPageTitle.Name = "btnEditPageTitle";
            this.btnEditPageTitle.Size = new System.Drawing.Size(23, 22);
            this.btnEditPageTitle.Text = "اصلاح عنوان برگه";
            this.btnEditPageTitle.Click += new System.EventHandler(this.btnEditPageTitle_Click);
            // 
            // btnAddPage
            // 
            this.btnAddPage.Image = global::TELRANIX.Properties.Resources.pageadd16;
            this.btnAddPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddPage.Name = "btnAddPage";
            this.btnAddPage.Size = new System.Drawing.Size(84, 22);
            this.btnAddPage.Text = "افزودن برگه";
            this.btnAddPage.ToolTipText = "افزودن برگه (Alt+P)";
            this.btnAddPage.Click += new System.EventHandler(this.btnAddPage_Click);
            // 
            // btnCopyPage
            // 
            this.btnCopyPage.Image = global::TELRANIX.Properties.Resources.Share;
            this.btnCopyPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyPage.Name = "btnCopyPage";
            this.btnCopyPage.Size = new System.Drawing.Size(113, 22);
            this.btnCopyPage.Text = "به اشتراک گذاری";
            this.btnCopyPage.ToolTipText = "به اشتراک گذاری";
            this.btnCopyPage.Click += new System.EventHandler(this.btnCopyPage_Click);
            // 
            // btnDelPage
            // 
            this.btnDelPage.Image = global::TELRANIX.Properties.Resources.pagedel16;
            this.btnDelPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelPage.Name = "btnDelPage";
            this.btnDelPage.Size = new System.Drawing.Size(77, 22);
            this.btnDelPage.Text = "حذف برگه";
            this.btnDelPage.Click += new System.EventHandler(this.btnDelPage_Click);
            // 
            // btnAddWidget
            // 
            this.btnAddWidget.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAddWidget.Image = global::TELRANIX.Properties.Resources.wdgtadd16;
            this.btnAddWidget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddWidget.Name = "btnAddWidget";
            this.btnAddWidget.Size = new System.Drawing.Size(23, 22);
            this.btnAddWidget.Text = "افرودن ابزارک";
            this.btnAddWidget.ToolTipText = "افرودن ابزارک (Alt+N)";
            this.btnAddWidget.Click += new System.EventHandler(this.btnAddWidget_Click);
            // 
            // btnConfigWidget
            // 
            this.btnConfigWidget.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnConfigWidget.Image = global::TELRANIX.Properties.Resources.configw;
            this.btnConfigWidget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfigWidget.Name = "btnConfigWidget";
            this.btnConfigWidget.Size = new System.Drawing.Size(23, 22);
            this.btnConfigWidget.Text = "پیکربندی ابزارک";
            this.btnConfigWidget.Click += new System.EventHandler(this.btnConfigWidget_Click);
            // 
            // btnDelWidget
            // 
            this.btnDelWidget.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDelWidget.Image = global::TELRANIX.Properties.Resources.wdgtdel16;
            this.btnDelWidget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelWidget.Name = "btnDelWidget";
            this.btnDelWidget.Size = new System.Drawing.Size(23, 22);
            this.btnDelWidget.Text = "حذف ابزارک";
            this.btnDelWidget.ToolTipText = "زدودن ابزارک (Alt+D)";
            this.btnDelWidget.Click += new System.EventHandler(this.btnDelWidget_Click);
            // 
            // btnShowHideTitlebar
            // 
            this.btnShowHideTitlebar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnShowHideTitlebar.Image = global::TELRANIX.Properties.Resources.nowin16;
            this.btnShowHideTitlebar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowHideTitlebar.Name = "btnShowHideTitlebar";
            this.btnShowHideTitlebar.Size = new System.Drawing.Size(23, 22);
            this.btnShowHideTitlebar.Text = "نمایش یا عدم نمایش نوار عنوان";
            this.btnShowHideTitlebar.Click += new System.EventHandler(this.btnShowHideTitlebar_Click);
            // 
            // btnPreFetchWidgets
            // 
            this.btnPreFetchWidgets.Alignment = ToolStripItemAlignment.Right;
            this.btnPreFetchWidgets.CheckOnClick = true;
            this.btnPreFetchWidgets.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnPreFetchWidgets.Image = global::TELRANIX.Properties.Resources.time16;
            this.btnPreFetchWidgets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreFetchWidgets.Name = "btnPreFetchWidgets";
            this.btnPreFetchWidgets.Size = new System.Drawing.Size(23, 22);
            this.btnPreFetchWidgets.Text = "پیش بارگذاری ابزارکهای نصب شده در هنگام شروع برنامه";
            this.btnPreFetchWidgets.Click += new System.EventHandler(this.btnPreFetchWidgets_Click);

            // 
            // btnShowToolbar
            // 
            this.btnShowToolbar.Alignment = ToolStripItemAlignment.Right;
            this.btnShowToolbar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnShowToolbar.Image = global::TELRANIX.Properties.Resources.toolbar16;
            this.btnShowToolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowToolbar.Name = "btnShowToolbar";
            this.btnShowToolbar.Size = new System.Drawing.Size(23, 22);
            this.btnShowToolbar.Text = "نمایش نوار ابزار روی برگه‌ها";
            this.btnShowToolbar.Click += new System.EventHandler(this.btnShowToolbar_Click);
            // 
            // btnShowPagebar
            // 
            this.btnShowPagebar.Alignment = ToolStripItemAlignment.Right;
            this.btnShowPagebar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnShowPagebar.Image = global::TELRANIX.Properties.Resources.showpagebar;
            this.btnShowPagebar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowPagebar.Name = "btnShowPagebar";
            this.btnShowPagebar.Size = new System.Drawing.Size(23, 22);
            this.btnShowPagebar.Text = "نمایش نوار برگه‌ها";
            this.btnShowPagebar.Click += new System.EventHandler(this.btnShowPagebar_Click);
            // 
            // btnRunInThread
            // 
            this.btnRunInThread.Alignment = ToolStripItemAlignment.Right;
            this.btnRunInThread.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnRunInThread.Image = global::TELRANIX.Properties.Resources.loadinthread;
            this.btnRunInThread.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRunInThread.Name = "btnRunInThread";
            this.btnRunInThread.Size = new System.Drawing.Size(23, 22);
            this.btnRunInThread.Text = "بارگذاری در ریسمان جداگانه";
            this.btnRunInThread.Click += new System.EventHandler(this.btnRunInThread_Click);
            // 
            // btnAddlayoutShare
            // 
            this.btnAddlayoutShare.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnAddlayoutShare.Image = global::TELRANIX.Properties.Resources.Share;
            this.btnAddlayoutShare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddlayoutShare.Name = "btnAddlayoutShare";
            this.btnAddlayoutShare.Size = new System.Drawing.Size(23, 22);
            this.btnAddlayoutShare.Text = "toolStripButton1";
            this.btnAddlayoutShare.ToolTipText = "افزودن برگه از اشتراک ها";
            this.btnAddlayoutShare.Click += new System.EventHandler(this.btnAddlayoutShare_Click);
            // 
            // btnCopyWidget
            // 
            this.btnCopyWidget.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnCopyWidget.Image = global::TELRANIX.Properties.Resources.Copy;
            this.btnCopyWidget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyWidget.Name = "btnCopyWidget";
            this.btnCopyWidget.Size = new System.Drawing.Size(23, 22);
            this.btnCopyWidget.Text = "کپی ابزارک ها";
            this.btnCopyWidget.Click += new System.EventHandler(this.btnCopyWidget_Click);
            // 
            // toolStripResetLocation
            // 
            this.toolStripResetLocation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripResetLocation.Image = global::TELRANIX.Properties.Resources.Reset;
            this.toolStripResetLocation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripResetLocation.Name = "toolStripResetLocation";
            this.toolStripResetLocation.Size = new System.Drawing.Size(23, 22);
            this.toolStripResetLocation.Text = "ریست کردن موقعیت";
            this.toolStripResetLocation.Click += new System.EventHandler(this.toolStripResetLocation_Click);
            // 
            // btnAlign
            // 
            this.btnAlign.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnAlign.Image = global::TELRANIX.Properties.Resources.AlignIcon;
            this.btnAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlign.Name = "btnAlign";
            this.btnAlign.Size = new System.Drawing.Size(23, 22);
            this.btnAlign.Text = "تراز کردن";
            this.btnAlign.Click += new System.EventHandler(this.btnAlign_Click);
            
            // 
            // ManagePagesForm
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(867, 476);
            this.Controls.Add(this.grdWidgets);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.tblrPages);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ManagePagesForm";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "پیکربندی برگه‌های داشبورد";
            this.FormClosing += new FormClosingEventHandler(this.ManagePagesForm_FormClosing);
            this.Load += new System.EventHandler(this.ManagePagesForm_Load);
            this.KeyDown += new KeyEventHandler(this.ManagePagesForm_KeyDown);
            this.tblrPages.ResumeLayout(false);
            this.tblrPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
