/*
 * Hosts a user's dashboard as a COM-visible Windows Forms control built on MultiPageControl, with
 * each stored page shown as a tab panel of widget containers. InitializePages reads the user's
 * page ids and widget ids through LanlafenAPI, adds a panel per page with LoadPage, and places a
 * WidgetContainer per widget with LoadWidget. LoadWidget either builds the widget at once or
 * queues it in _LoadingQueue, which a BackgroundWorker empties through DRY_LoadWidget; that method
 * sends every UI step back to the container's thread with Invoke. A toolbar and a page bar are
 * rebuilt from stored options, and DispId members let the host add, delete, switch and store
 * pages. The Sharepage region copies page and widget rows directly in the __DashboardPage__ and
 * __DashboardPageWidget__ tables over SqlClient and loads the copy as a new tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace TELRANIX
{
    /// <summary>
    /// The fixed Guid and ProgId identify this class to COM clients. AutoDual exposes a dual class
    /// interface, and the DispId attributes on the public members fix the dispatch ids that a
    /// scripting host calls.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("E0178D8E-5543-4E6D-A41C-347241117F57")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ProgId("TELRANIX.Dashboard")]
    public class Dashboard : TELRANIX.MultiPageControl
    {
        #region COM Registration
        /// <summary>
        /// Runs when the assembly is registered for COM and receives the full registry path of the
        /// class key. It adds an empty "Control" subkey under that key and writes this assembly's
        /// CodeBase under InprocServer32 so the runtime can find the assembly file.
        /// </summary>
        [System.Runtime.InteropServices.ComRegisterFunction]
        public static void RegisterClass(string key)
        {
            // Registry.ClassesRoot.OpenSubKey takes a path relative to the hive, so the
            // "HKEY_CLASSES_ROOT\" prefix is removed from the key before it is opened.
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");
            //open subkey path
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            //set a new name to the key
            Microsoft.Win32.RegistryKey regKeyNew = regKey.CreateSubKey("Control");
            // Only the existence of the "Control" key matters, so the handle is closed at once
            // without adding values.
            regKeyNew.Close();
            // OpenSubKey returns null when the subkey is absent, so this line depends on
            // InprocServer32 already being present under the class key when the function runs.
            Microsoft.Win32.RegistryKey regInProcServer =regKey.OpenSubKey("InprocServer32",true);
            regInProcServer.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);
            regInProcServer.Close();
            regKey.Close();
        }
        
        // If a new key created by the previous function does not contain any subkey 
        // nor values ,you can unregister the control otherwise you got an error and 
        // registry is not restored properly
        [System.Runtime.InteropServices.ComUnregisterFunction()]
        public static void UnregisterClass(string key)
        {
            // Undoes RegisterClass. The false arguments to DeleteSubKey and DeleteValue mean that
            // an absent "Control" key or CodeBase value is not treated as an error.
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");
            //open subkey path
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            //remove the subkey created by the control registering
            regKey.DeleteSubKey("Control", false);
            //get an instance for subkey
            Microsoft.Win32.RegistryKey regInProcServer = regKey.OpenSubKey("InprocServer32", true);
            regInProcServer.DeleteValue("CodeBase", false);
            regInProcServer.Close();
            regKey.Close();
        }
        #endregion
        /// <summary>
        /// _pagebar is the top-docked strip with one button per page, and it is null while the page
        /// bar is hidden. The SelectedIndex setter keeps its check marks in step with the selected
        /// tab.
        /// </summary>
        private ToolStrip _pagebar= null;
        /// <summary>
        /// _toolbar is the right-docked command strip, and it is null while hidden. ManagePages
        /// compares whether it is null with the ShowToolbar option to decide whether to rebuild it.
        /// </summary>
        private ToolStrip _toolbar = null;

        /// <summary>
        /// _LoggedOnUserId is set in InitializePages. It is used to fetch the user's pages and for
        /// the admin check in AdministrateWidgets.
        /// </summary>
        int _LoggedOnUserId;
        bool _SystemReady;
        /// <summary>
        /// _LoadInThread is read from the LoadInThread option. When it is true, new widgets go into
        /// _LoadingQueue for the background worker instead of being built during LoadWidget.
        /// </summary>
        bool _LoadInThread;

        /// <summary>
        /// _RunningLoadWidgetsQueue is set when RunLoadWidgetsQueue starts a worker and cleared in
        /// bkWorker_RunWorkerCompleted. While it is set, further start requests return at once.
        /// </summary>
        bool _RunningLoadWidgetsQueue = false;
        /// <summary>
        /// _LoadingQueue holds pending widget loads and also serves as the lock object for every
        /// enqueue, dequeue and clear.
        /// </summary>
        Queue<LoadingWidgetInfo> _LoadingQueue = new Queue<LoadingWidgetInfo>();

        /// <summary>
        /// _SwitchPageForm refers to the dialog only while SwitchPage has it open. SendControlTab
        /// forwards tab steps to it and does nothing when it is null.
        /// </summary>
        SwitchPageForm _SwitchPageForm = null;
        /// <summary>
        /// _ParentHandle is the host window set through ParentHandle. While it is non-zero,
        /// OnMouseDown sends right-clicks to that window instead of handling them here.
        /// </summary>
        IntPtr _ParentHandle = IntPtr.Zero;

        /// <summary>
        /// Sets right-to-left layout and a centered help image that shows until pages cover the
        /// control. It uses 10-point Tahoma when that family is installed with a Regular style;
        /// otherwise the inherited font stays.
        /// </summary>
        public Dashboard()
        {
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            BackgroundImage = Properties.Resources.help1;
            BackgroundImageLayout = ImageLayout.Center;
            
            // Scans every installed font family, and the break stops at the first Tahoma that
            // qualifies.
            foreach (FontFamily family in FontFamily.Families)
            {
                if (family.Name.Equals("Tahoma"))
                    if (family.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                    {
                        Font = new System.Drawing.Font(family, 10F, System.Drawing.FontStyle.Regular);
                        break;
                    }
            }
        }

        /// <summary>
        /// The host's first call after creating the control. It returns false, after showing a
        /// message, only when LanlafenAPI reports the dashboard system as unavailable. With zero
        /// pages it skips clearing and page building and only builds the two bars, then returns
        /// true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x100)]
        public bool InitializePages()
        {
            _LoggedOnUserId = DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId();
            _SystemReady = DotNetPluginCommon.LanlafenAPI.IsDashboardSystemAvailable();
            if (!_SystemReady)
            {
                DotNetPluginCommon.LanlafenMessageBox.Show("سیستم داشبورد به درستی در تدبیر شما تعریف نشده.", "خطا");
                return false;
            }

            // Each option read uses a fresh WidgetOptionsAPI. LoadInThread defaults to true and
            // DefaultPage to 0 when they are not stored.
            _LoadInThread =  new WidgetOptionsAPI("", true, true).
                        GetBooleanOptionValue("LoadInThread", true);

            int nDefaultPage = new WidgetOptionsAPI("", true, true).
                        GetIntegerOptionValue("DefaultPage", 0);

            // The count is fetched first because Dashboard_GetUserPages fills a caller-allocated
            // array sized by that count.
            int numPages = DotNetPluginCommon.LanlafenAPI.Dashboard_GetUserPageCount(_LoggedOnUserId);
            
            if (numPages > 0)
            {
                // ClearTabs disposes the page panels and all other child controls from an earlier
                // call, so calling InitializePages again does not duplicate tabs.
                ClearTabs();

                int[] pageIds = new int[numPages];
                DotNetPluginCommon.LanlafenAPI.Dashboard_GetUserPages(_LoggedOnUserId, pageIds);

                if (TabPages != null)
                    TabPages.Clear();

                // TabTitles is emptied so that the titles LoadPage adds line up index by index
                // with TabPages, which CreateShowPagebar depends on.
                if (TabTitles != null)
                    TabTitles.Clear();

                // Layout is suspended while every page and its containers are added, so the
                // control is laid out once at ResumeLayout rather than once per added control.
                SuspendLayout();
                // With _LoadInThread set, each widget is only queued here, and the widgets are
                // built later by the worker started below.
                foreach (int pageId in pageIds)
                    DRY_LoadPage(pageId);

                ResumeLayout();

                // Example: a stored -1 becomes 0 and selects the first tab. A stored 5 with only 3
                // pages becomes -1, which leaves no tab selected.
                if (nDefaultPage == -1)
                    nDefaultPage = 0;

                if (nDefaultPage >= pageIds.Length)
                    nDefaultPage = -1;

                SelectedIndex = nDefaultPage;
                // The worker starts only after all pages are queued. When LoadInThread is false
                // the queue is empty, so the worker finds nothing and ends.
                RunLoadWidgetsQueue();
            }

            // The bars are built last so that the page bar lists every loaded page and checks the
            // selected one.
            CreateShowToolbar();
            CreateShowPagebar();

            return true;
        }

        /// <summary>
        /// Appends one tab for PageId and one container for each widget id stored for that page,
        /// following _LoadInThread. It does not start the queue itself; InitializePages does that
        /// after all pages are loaded.
        /// </summary>
        public void DRY_LoadPage(int PageId)
        {
            Panel newPage = LoadPage(PageId);
               
            newPage.SuspendLayout(); // When you use the SuspendLayout method, use the ResumeLayout method to resume the layout logic. The most that can occur during the intervening time is that the LayoutStarted event of the Panel is raised if the PerformLayout method is called.
            // Widget ids are fetched the same way as page ids: first the count, then an array of
            // that size for the API to fill.
            int numWidgets = DotNetPluginCommon.LanlafenAPI.Dashboard_GetPageWidgetsCount(PageId);
            int[] widgetIds = new int[numWidgets];
            
            DotNetPluginCommon.LanlafenAPI.Dashboard_GetPageWidgets(PageId, widgetIds);
            foreach (int widgetId in widgetIds)
                LoadWidget(newPage, widgetId, _LoadInThread, null);

            // Sends mouse-downs on the panel's empty area through Dashboard_MouseDown to this
            // control's OnMouseDown, where right-clicks can be forwarded to the host.
            newPage.MouseDown += new System.Windows.Forms.MouseEventHandler(Dashboard_MouseDown);

            newPage.ResumeLayout();
        }

        /// <summary>
        /// Used by CopySharePage after the copied rows are inserted. It matches DRY_LoadPage except
        /// that widgets are always built synchronously, and then it selects the new tab and
        /// rebuilds the page bar.
        /// </summary>
        public void DRY_LoadPageCopy(int PageId)
        {
            Panel newPage = LoadPage(PageId);
            newPage.SuspendLayout(); // When you use the SuspendLayout method, use the ResumeLayout method to resume the layout logic. The most that can occur during the intervening time is that the LayoutStarted event of the Panel is raised if the PerformLayout method is called.
            int numWidgets = DotNetPluginCommon.LanlafenAPI.Dashboard_GetPageWidgetsCount(PageId);
            int[] widgetIds = new int[numWidgets];
            
            DotNetPluginCommon.LanlafenAPI.Dashboard_GetPageWidgets(PageId, widgetIds);
            foreach (int widgetId in widgetIds)
                LoadWidget(newPage, widgetId, false,null);

            newPage.MouseDown += new System.Windows.Forms.MouseEventHandler(Dashboard_MouseDown);
            newPage.ResumeLayout();

            // The tab is selected before CreateShowPagebar runs, so the rebuilt bar checks the new
            // page's button.
            SelectedTab = newPage;
            CreateShowPagebar();
            // Nothing was queued above. The worker only picks up items that other calls left in
            // the queue, and it ends at once if there are none.
            RunLoadWidgetsQueue();
        }

        /// <summary>
        /// Removes and disposes every page panel and then every remaining child control, which
        /// includes the toolbar and page bar.
        /// </summary>
        public void ClearTabs()
        {
            foreach (Panel pnl in TabPages)
            {
                this.Controls.Remove(pnl);

                pnl.Dispose();
            }

            foreach (Control ctrl in Controls)
            {
                Controls.Remove(ctrl);
                ctrl.Dispose();
            }

            // _toolbar is reset because its strip has just been disposed with the other controls;
            // CreateShowToolbar would otherwise try to remove it again.
            _toolbar = null;
            // TabPages is cleared only after the first loop has finished iterating it.
            TabPages.Clear();
        }

        /// <summary>
        /// After the user confirms, stores ShowPagebar as false. CreateShowPagebar then removes the
        /// bar, reads false and does not rebuild it. Answering No changes nothing.
        /// </summary>
        private void mnuShowPagebar_Click(object sender, EventArgs e)
        {
            if (DotNetPluginCommon.LanlafenMessageBox.Show("نوار برگه‌ها را می‌توان از پیکربندی برگه‌ها مجدداً فعال کرد.\nاز عدم نمایش نوار برگه‌ها اطمینان دارید؟",
                "تأییدیه", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                new WidgetOptionsAPI("", true, true).UpdateOptionValue("ShowPagebar", false);
                CreateShowPagebar();
            }
        }

        /// <summary>
        /// After the base changes the selection, each page-bar button is checked only when its Tag
        /// is the same Panel object as SelectedTab. This is a reference comparison against the
        /// panel stored by CreateShowPagebar.
        /// </summary>
        public override int SelectedIndex
        {
            get
            {
                return base.SelectedIndex;
            }
            set
            {
                base.SelectedIndex = value;

                if (_pagebar != null)
                {
                    // The explicit ToolStripButton type in foreach casts each item.
                    // CreateShowPagebar adds only buttons to this strip, and any other item type
                    // would throw InvalidCastException here.
                    foreach (ToolStripButton btn in _pagebar.Items)
                        btn.Checked = btn.Tag == SelectedTab;
                }
            }
        }

        /// <summary>
        /// Page-bar buttons carry their page Panel in Tag. The type checks make clicks from any
        /// other sender, or from a button without a Panel tag, do nothing.
        /// </summary>
        void btnPage_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                ToolStripButton btn = sender as ToolStripButton;
                if (btn.Tag != null)
                {
                    if (btn.Tag is Panel)
                    {
                        SelectedTab = (btn.Tag as Panel);
                    }
                }
            }
        }

        void btnNewWidget_Click(object sender, EventArgs e)
        {
            // Passing false places the new widgets at the selected tab's Left and Top rather than
            // at the mouse position.
            AddWidget(false);
        }

        void btnNewPage_Click(object sender, EventArgs e)
        {
            AddPage();
        }

        void btnCurPage_Click(object sender, EventArgs e)
        {
            SwitchPage();
        }

        void btnCfgPage_Click(object sender, EventArgs e)
        {
            ManagePages();
        }

        void btnCfgLibs_Click(object sender, EventArgs e)
        {
            AdministrateWidgets();
        }

        /// <summary>
        /// The toolbar counterpart of mnuShowPagebar_Click: after confirmation, stores ShowToolbar
        /// as false, and CreateShowToolbar then removes the strip without rebuilding it.
        /// </summary>
        void mnuShowToolbar_Click(object sender, EventArgs e)
        {
            if (DotNetPluginCommon.LanlafenMessageBox.Show("نوار ابزار پیش فرض را می‌توان از پیکربندی برگه‌ها مجدداً فعال کرد.\nاز عدم نمایش نوار ابزار پیش فرض اطمینان دارید؟",
                "تأییدیه", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                new WidgetOptionsAPI("", true, true).UpdateOptionValue("ShowToolbar", false);
                CreateShowToolbar();
            }
        }

        #region Page
        /// <summary>
        /// Calls the base AddPage overload that takes a title, which appends a panel, then takes
        /// the last panel as the new page. The page id is stored in Tag as a boxed int, which other
        /// methods read back with (int)Tag. The help2 image shows until LoadWidget clears it, and
        /// DelWidget restores it when a page becomes empty.
        /// </summary>
        public Panel LoadPage(int PageId)
        {
            AddPage(TadbirAPIWrapper.GetPageTitle(PageId));
            Panel newPage = TabPages[TabPages.Count - 1];
            newPage.Tag = PageId;
            newPage.BackgroundImageLayout = ImageLayout.Center;
            newPage.BackgroundImage = Properties.Resources.help2;
            return newPage;
        }
        #endregion

        #region Widget
        /// <summary>
        /// Reads the stored bounds, title-bar flag and dock type of page-widget row DWidgetId. It
        /// grows the page to fit, then either creates and places a new container or reuses the cnt
        /// passed in, sets docking and adds a loading label. It returns null when the widget is
        /// queued or fails to load, and otherwise the built widget.
        /// </summary>
        public Widget LoadWidget(Panel newPage, int DWidgetId, bool bRunInThread, WidgetContainer cnt=null)
        {
            
            Rectangle rc;
            bool showTitlebar;
            int dockType;

            // These are working variables for FindLocation. LastNewY starts at 25 to match the
            // default y it looks for.
            int xx = 0;
            int yy = 25;

            int NewX = 0;
            int LastNewX = xx;
            int LastNewY = yy;

            Rectangle NewRc;


            rc = new Rectangle();
            NewRc = new Rectangle();

            DotNetPluginCommon.LanlafenAPI.Dashboard_GetPageWidgetRect(DWidgetId, ref rc, out showTitlebar, out dockType);

            // Example: a widget whose Right is 900 on an 800-wide page widens the page to 900. The
            // height grows the same way from Bottom.
            if (rc.Right > newPage.Width) newPage.Width = rc.Right;
            if (rc.Bottom > newPage.Height) newPage.Height = rc.Bottom;

            // The page now holds a widget, so its empty-page help image is removed.
            newPage.BackgroundImage = null;

            // NewRc starts at the stored location. FindLocation moves it only when that location
            // is exactly (0,25).
            NewRc.Location = rc.Location;

            bool find = true;

            int flagx = 0;
                       
            

            if (cnt == null)
            {
                
                // Only a newly created container goes through FindLocation. It is not yet in
                // page.Controls at that point, so the search does not test it against itself.
                cnt = new WidgetContainer(DWidgetId);

                FindLocation(newPage, ref xx, ref yy, ref NewX, ref LastNewX, ref LastNewY, ref NewRc, find, ref flagx);

                cnt.Size = rc.Size;
                cnt.Location = NewRc.Location;
                cnt.BackColor = newPage.BackColor;
                cnt.ShowTitlebar = showTitlebar;
                cnt.Dock = DockStyle.None;
                newPage.Controls.Add(cnt);
            }
            
            // DockTypeValue is kept on the container so StoreLayout can write it back along with
            // the bounds.
            cnt.DockTypeValue = dockType;
            
            // Dock type 1 is Fill, 2 Top, 3 Bottom, 4 Left and 5 Right, each with all four
            // anchors. Any other value, including 0, leaves a new container at DockStyle.None with
            // its absolute bounds.
            if (dockType == 1)
            {
                cnt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                cnt.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            else if (dockType == 2)
            {
                cnt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                cnt.Dock = System.Windows.Forms.DockStyle.Top;
            }
            else if (dockType == 3)
            {
                cnt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                cnt.Dock = System.Windows.Forms.DockStyle.Bottom;
            }
            else if (dockType == 4)
            {
                cnt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                cnt.Dock = System.Windows.Forms.DockStyle.Left;
            }
            else if (dockType == 5)
            {
                cnt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                cnt.Dock = System.Windows.Forms.DockStyle.Right;
            }


            // The black loading label fills MainPanel until DRY_LoadWidget removes it or writes an
            // error into it. Its reference travels with the queue item so the worker removes the
            // right label.
            System.Windows.Forms.Label lblLoading = new System.Windows.Forms.Label();
            cnt.MainPanel.Controls.Add(lblLoading);
            lblLoading.AutoSize = false;
            lblLoading.Dock = DockStyle.Fill;
            lblLoading.BackColor = Color.Black;
            lblLoading.ForeColor = Color.White;
            lblLoading.Text = "بارگذاری ...";
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;

            // The queued item holds everything DRY_LoadWidget needs. The caller must start
            // RunLoadWidgetsQueue afterwards, as InitializePages, AddWidget and WidgetCopy do.
            if (bRunInThread)
            {
                lock (_LoadingQueue)
                    _LoadingQueue.Enqueue(new LoadingWidgetInfo()
                    {
                        OwnerPage = newPage,
                        PageWidgetId = DWidgetId,
                        WidgetBounds = rc,
                        WidgetContainer = cnt,
                        LoadingWidgetLabel = lblLoading
                    });
            }
            else
            {
                // On this path DRY_LoadWidget runs on the caller's thread, where InvokeRequired is
                // normally false and the direct branches are taken.
                return DRY_LoadWidget(newPage, DWidgetId, rc, cnt, lblLoading);
            }
            
            // The queued path returns null, so only the synchronous path gives the caller the
            // widget instance.
            return null;
           
            
        }

        /// <summary>
        /// Only acts when NewRc sits at the default (0,25). It walks the containers on the page being
        /// filled, moves right past each one that covers the probe point (NewX+100, LastY+100), wraps
        /// to a new row once within 200 pixels of the right edge, and goes back to (0,25) once
        /// within 200 pixels of the bottom.
        /// </summary>
        private void FindLocation(Panel page, ref int x, ref int y, ref int NewX, ref int LastX, ref int LastY,
            ref Rectangle NewRc, bool Find, ref int flagx)
        {
            // Ids records the containers already stepped past in this search, so each container
            // can push NewX to the right only once.
            List<int> Ids = new List<int>(); //ذخیره کردن آیدی های نتیجه جستجو
            if ((NewRc.Location.X == 0)&&(NewRc.Location.Y == 25))
            if (page != null)
                if (page.Controls != null)
                {
                    // x and y become the page's own Left and Top within its parent, and NewX
                    // starts from that Left.
                    x = page.Left;
                    y = page.Top;

                    NewX = x;

                    // Every pass rescans the page's containers. A pass that finds a new covering
                    // container sets flagx to 1 and starts another pass; a pass with no new hit
                    // ends the loop below.
                    while (Find)
                    {
                        foreach (Control cnts in page.Controls)
                        {
                            if (cnts is WidgetContainer)
                            {
                                WidgetContainer t = cnts as WidgetContainer;
                                // flagx is reset for every container examined, so after the
                                // foreach it is 1 only if the pass ended on a hit.
                                flagx = 0;
                                if (!Ids.Contains(t.DWidgetId))
                                    if (ComparePoint(cnts, new Point(NewX + 100, LastY + 100)) &&
                                        (x < page.Width - 200))
                                    {
                                        Ids.Add(t.DWidgetId);
                                        flagx += 1;

                                        NewX = NewX + cnts.Width;
                                        LastX = NewX;

                                        break;
                                    }
                                // Row wrap: once NewX passes Width-200, the column returns to 0
                                // and the row moves down by the height of the container just
                                // examined.
                                if (NewX > page.Width - 200)
                                {
                                    NewX = 0;
                                    LastX = NewX;
                                    LastY = LastY + cnts.Height;
                                }
                                // Once the row is within 200 pixels of the bottom, the search
                                // restarts at the top row (0,25) and this pass ends.
                                if (LastY > page.Height - 200)
                                {
                                    LastX = 0;
                                    flagx = 0;
                                    LastY = 25;
                                    break;
                                }
                            }
                        }
                        if ((flagx == 0) || (flagx == 100))
                        {
                            if (flagx == 100)
                            {
                                NewRc.Location = new Point(0, 25);
                                break;
                            }
                            else
                            {
                                // A pass with no new hit places the container at the last column
                                // and row reached.
                                NewRc.Location = new Point(LastX, LastY);
                                break;
                            }
                        }
                    }
                } ;
        }

        /// <summary>
        /// An inclusive bounds test: a point on the Right or Bottom edge counts as inside. Example:
        /// a control at Left 0 with Width 300 has Right 300, so X 300 is a hit.
        /// </summary>
        public bool ComparePoint(Control cnts, Point Current)
        {
            
            
            if ((Current.X >= cnts.Left) && (Current.X <= cnts.Right) &&
                   (Current.Y >= cnts.Top) && (Current.Y <= cnts.Bottom))
            {
                return true;
            }
            return false;

        }


        /// <summary>
        /// One worker at a time empties the queue; a call while it runs leaves the new items to it.
        /// </summary>
        private void RunLoadWidgetsQueue()
        {
            if (_RunningLoadWidgetsQueue) return;
            _RunningLoadWidgetsQueue = true;

            // DoEvents handles pending window messages, such as the paint of the new containers
            // and loading labels, before the worker starts.
            Application.DoEvents();
            // A new worker and new handler subscriptions are created on every run; the previous
            // worker is not reused.
            System.ComponentModel.BackgroundWorker bkWorker = new System.ComponentModel.BackgroundWorker();
            bkWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bkWorker_DoWork);
            bkWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bkWorker_RunWorkerCompleted);
            bkWorker.RunWorkerAsync();
        }

        void bkWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Queue<T> is not thread-safe, and it is filled and cleared on the UI thread while this
            // worker dequeues from it, so each of them takes the queue's lock.
            while (_LoadingQueue.Count > 0)
            {
                LoadingWidgetInfo wdgtInfo;
                lock (_LoadingQueue)
                    wdgtInfo = _LoadingQueue.Count > 0 ? _LoadingQueue.Dequeue() : null;
                if (wdgtInfo != null)
                {
                    // This call runs on the worker thread, so DRY_LoadWidget takes its Invoke
                    // branches for every step that touches a control.
                    DRY_LoadWidget(wdgtInfo.OwnerPage, wdgtInfo.PageWidgetId, wdgtInfo.WidgetBounds, wdgtInfo.WidgetContainer, wdgtInfo.LoadingWidgetLabel);
                }
            }
        }

        /// <summary>
        /// Clears the flag and then restarts if items were queued while the worker was finishing.
        /// For example, an AddWidget whose RunLoadWidgetsQueue call returned early because the flag
        /// was still set.
        /// </summary>
        void bkWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _RunningLoadWidgetsQueue = false;
            if (_LoadingQueue.Count > 0)
                RunLoadWidgetsQueue();
        }

        /// <summary>
        /// Builds one widget into an existing container from either thread; each UI step is written
        /// twice, once inside Invoke and once direct. The steps are: stop if the container is
        /// disposed, check the access right, find and construct the type, add it, deserialize, show
        /// it and add title-bar buttons. It returns the widget only when every step succeeds.
        /// </summary>
        private Widget DRY_LoadWidget(Panel ownerPage, int DWidgetId, Rectangle rc, WidgetContainer cnt, Label lbl)
        {
            bool disposed = false;
            if (cnt.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the delegate, so disposed holds the
                // container's real state before the test below.
                cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    disposed = cnt.IsDisposed;
                });
            }
            else
            {
                disposed = cnt.IsDisposed;
            }

            // A container disposed before its turn, for example because its page was cleared while
            // the item waited in the queue, is skipped without touching any UI.
            if (disposed)
                return null;

            int WidgetId;
            // DWidgetId identifies the widget's row on a page. The WidgetId read from it is what
            // the rights check and the type lookup use.
            WidgetId = DotNetPluginCommon.LanlafenAPI.Dashboard_GetPageWidgetWidgetId(DWidgetId);

            // When SEC_GetRight denies access, the container shows a no-access state: a title
            // text, a light-yellow panel with the noaccess image, and the loading label removed
            // and disposed.
            if (!DotNetPluginCommon.LanlafenAPI.SEC_GetRight(1000, WidgetId, 0))
            {
                if (cnt.InvokeRequired)
                {
                    cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        cnt.TitleLabel.Text = "خطای دسترسی";
                        cnt.MainPanel.BackColor = Color.LightYellow;
                        cnt.MainPanel.BackgroundImage = TELRANIX.Properties.Resources.noaccess;
                        cnt.MainPanel.BackgroundImageLayout = ImageLayout.Center;
                        cnt.MainPanel.Controls.Remove(lbl);
                        lbl.Dispose();
                    });
                }
                else
                {
                    cnt.TitleLabel.Text = "خطای دسترسی";
                    cnt.MainPanel.BackColor = Color.LightYellow;
                    cnt.MainPanel.BackgroundImage = TELRANIX.Properties.Resources.noaccess;
                    cnt.MainPanel.BackgroundImageLayout = ImageLayout.Center;
                    cnt.MainPanel.Controls.Remove(lbl);
                    lbl.Dispose();
                }
                return null;
            }

            // After access is granted, the panel background is cleared and the loading label turns
            // dark blue while the widget is built.
            if (cnt.InvokeRequired)
            {
                cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    cnt.MainPanel.BackgroundImage = null;
                    lbl.BackColor = Color.DarkBlue;
                });
            }
            else
            {
                cnt.MainPanel.BackgroundImage = null;
                lbl.BackColor = Color.DarkBlue;
            }

            // A null type means no installed widget matches WidgetId. The else branch at the end
            // then shows a not-installed message in the label.
            Type type = WidgetManager.GetWidgetTypeById(WidgetId);
            if (type != null)
            {
                Widget widget = null;
                try
                {   
                    // Only a public parameterless constructor is accepted. Without one, a message
                    // box names the type and the container keeps its loading label.
                    ConstructorInfo constructorInfo = type.GetConstructor(new Type[] { });
                    if (constructorInfo == null)
                    {
                        DotNetPluginCommon.LanlafenMessageBox.Show("Constrcutor is null for " + type.ToString());
                        return null;
                    }

                    try
                    {
                        // ConstructorInfo.Invoke wraps exceptions thrown by the constructor in
                        // TargetInvocationException. Its full text is shown in the label, the
                        // title bar is forced on and ExceptionOccured is set.
                        widget = (Widget)constructorInfo.Invoke(new object[] { });
                    }
                    catch (Exception expConstrcution)
                    {
                        if (cnt.InvokeRequired)
                        {
                            
                            cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                            {
                                if (lbl != null)
                                    lbl.Text = expConstrcution.ToString();
                                cnt.ShowTitlebar = true;
                                cnt.ExceptionOccured = true;
                            });
                        }
                        else
                        {
                            if (lbl != null)
                                lbl.Text = expConstrcution.ToString();
                            cnt.ShowTitlebar = true;
                            cnt.ExceptionOccured = true;
                        }

                        return null;
                    }

                    
                    // PageWidgetId lets StoreLayout write the container's bounds back to this row.
                    // The widget stays hidden until its data is loaded.
                    widget.PageWidgetId = DWidgetId;
                    widget.Visible = false;
                    if (cnt.InvokeRequired)
                    {
                        cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                        {
                            cnt.MainPanel.Controls.Add(widget);
                            // The widget takes the page's back colour and fills MainPanel. Size
                            // and Location are set before Dock takes over.
                            widget.BackColor = ownerPage.BackColor;
                            widget.Size = rc.Size;
                            widget.Location = new Point(0, 0);
                            widget.Dock = DockStyle.Fill;
                        });
                    }
                    else
                    {
                        cnt.MainPanel.Controls.Add(widget);
                        widget.BackColor = ownerPage.BackColor;
                        widget.Size = rc.Size;
                        widget.Location = new Point(0, 0);
                        widget.Dock = DockStyle.Fill;    
                    }
                   
                    // The order is BeginLoadData, then DeserializeWidget with the saved state,
                    // then DataLoadFinished. Only after these is the title copied, the label
                    // removed, the widget shown and its buttons added.
                    if (cnt.InvokeRequired)
                    {
                        cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                        {
                            widget.BeginLoadData();
                            WidgetSerializer.DeserializeWidget(widget);
                            widget.DataLoadFinished();
                            cnt.TitleLabel.Text = widget.Title;
                            cnt.MainPanel.Controls.Remove(lbl);
                            lbl.Dispose();
                            widget.Visible = true;
                            GetButtonInformation(cnt, widget); 
                        });
                    }
                    else
                    {
                        widget.BeginLoadData();
                        WidgetSerializer.DeserializeWidget(widget);
                        widget.DataLoadFinished();
                        cnt.TitleLabel.Text = widget.Title;
                        cnt.MainPanel.Controls.Remove(lbl);
                        lbl.Dispose();
                        widget.Visible = true;
                        GetButtonInformation(cnt, widget);
                    }                    
                    lbl = null;
                    return widget;
                }
                catch (Exception exp)
                {
                    // Catches any exception from adding, deserializing or showing the widget,
                    // including ones raised through Invoke. It marks the container as failed and
                    // shows the text in the label if the label is still referenced.
                    if (cnt.InvokeRequired)
                    {
                        cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                        {
                            cnt.ShowTitlebar = true;
                            cnt.ExceptionOccured = true;
                            if (lbl != null)
                               lbl.Text = exp.ToString();
                        });
                    }
                    else
                    {
                        cnt.ShowTitlebar = true;
                        cnt.ExceptionOccured = true;
                        if (lbl != null)
                           lbl.Text = exp.ToString();
                    }

                    return null;
                }
            }
            else
            {
                if (cnt.InvokeRequired)
                {
                    cnt.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        cnt.ShowTitlebar = true;
                        cnt.ExceptionOccured = true;
                        if (lbl != null)
                           lbl.Text = "ابزارک نصب نیست.";
                    });
                }
                else
                {
                    cnt.ShowTitlebar = true;
                    cnt.ExceptionOccured = true;
                    if (lbl != null)
                       lbl.Text = "ابزارک نصب نیست.";
                }
            }

            return null;
        }

        /// <summary>
        /// گرفتن اطلاعات دکمه های ورودی ویجت
        /// </summary>
        private static void GetButtonInformation(WidgetContainer cnt ,Widget wdgt)
        {
            // Buttons are 23-pixel squares starting at x 116+23 = 139, and each one shrinks the
            // title label by 23 and moves it right by 23. Example: two buttons sit at x 139 and
            // 162, and the title becomes 46 pixels narrower and shifted 46 to the right.
            const int width = 23;
            int x = 116;

            Image img=null;
            string text;
            EventHandler eh;
            ContextMenuStrip cmenu;
            int i = 0;
            // GetButtonInfo is asked for index 0, 1, 2 and so on until it returns false, and each
            // index becomes the button's Name.
            while (wdgt.GetButtonInfo(i, out img, out text, out eh, out cmenu))
            {
                Button button = new Button();
                if (img != null) button.Image = img;
                button.Name = i.ToString();
                button.Location = new Point(x+width, 2);
                cnt.lblTitleWidth.Width = cnt.lblTitleWidth.Width - width;
                cnt.lblTitleWidth.Location = new Point(cnt.lblTitleWidth.Location.X + width, cnt.lblTitleWidth.Location.Y);
                button.Size = new Size(width, width);
                button.TabIndex = 2;
                cnt._ToolTip.SetToolTip(button, text);
                button.UseVisualStyleBackColor = true;
                if (eh != null) button.Click += eh;

                cnt.pnlTitle.Controls.Add(button);
                // When a menu is supplied it is kept in Tag and ContextMenuEvent is added after
                // any handler from the widget, so one click runs both handlers in that order.
                if (cmenu != null)
                {
                    button.Tag = cmenu;
                    button.Click += new EventHandler(ContextMenuEvent);
                }

                x += width;
                i += 1;
            }
        }

        /// <summary>
        /// Shows the menu held in the button's Tag at (69, button height) relative to the button,
        /// which is just under its bottom edge. It is attached only to buttons whose Tag was given
        /// a menu.
        /// </summary>
        public static void ContextMenuEvent(object sender, EventArgs e)
        {
            if (!(sender is Button)) return;
            Button btn = sender as Button;
            
            ContextMenuStrip menu = btn.Tag as ContextMenuStrip;
            menu.Show(btn, new Point(69, btn.Height));
        }
        #endregion
               

        #region Commands
        /// <summary>
        /// Removes and disposes one container and restores the help image once the page has no
        /// controls left. It returns false for a null container or when removal or disposal throws,
        /// and the cursor is reset on both paths.
        /// </summary>
        public bool DelWidget(Panel page, WidgetContainer wdgtContainer)
        {
            if (wdgtContainer == null) return false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                page.Controls.Remove(wdgtContainer);

                wdgtContainer.Dispose();

                if (page.Controls.Count == 0)
                {
                    page.BackgroundImage = Properties.Resources.help2;
                }

                Cursor.Current = Cursors.Default;
                return true;
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// Only users for whom IsAdmin returns true get the modal AdministrateForm. Other users see
        /// a message instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x101)]
        public void AdministrateWidgets()
        {
            if (!DotNetPluginCommon.LanlafenAPI.IsAdmin(_LoggedOnUserId))
            {
                DotNetPluginCommon.LanlafenMessageBox.Show("جهت اجرای این فرمان نیاز به دسترسی مدیر سیستمی دارید.");
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                // DoEvents lets the wait cursor appear before the form is built.
                System.Windows.Forms.Application.DoEvents();

                using (AdministrateForm frm = new AdministrateForm())
                {
                    frm.ShowDialog();
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// After the modal dialog closes, both bar options are read again, and a bar is rebuilt
        /// only when its option disagrees with whether it exists. Example: ShowToolbar true with
        /// _toolbar null builds the toolbar, while true with an existing toolbar leaves it
        /// untouched.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x102)]
        public void ManagePages()
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            using (ManagePagesForm frm = new ManagePagesForm(this))
            {
                frm.ShowDialog();
            }

            Cursor.Current = Cursors.Default;

            bool bNewShowToolbar = new WidgetOptionsAPI("", true, true).
                                    GetBooleanOptionValue("ShowToolbar", true);

            if ((bNewShowToolbar && _toolbar == null) ||
                (!bNewShowToolbar && _toolbar != null))
            {
                CreateShowToolbar();
            }

            bool bNewShowPagebar = new WidgetOptionsAPI("", true, true).
                                    GetBooleanOptionValue("ShowPagebar", true);

            if ((bNewShowPagebar && _pagebar == null) ||
                (!bNewShowPagebar && _pagebar != null))
            {
                CreateShowPagebar();
            }
        }

        /// <summary>
        /// For each container on every page whose Widget is not null, writes its current bounds,
        /// title-bar flag and dock type under the widget's PageWidgetId, then serializes the
        /// widget. Containers with a null Widget are skipped. Finally it saves SelectedIndex as
        /// DefaultPage, which InitializePages reads back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x103)]
        public void StoreLayout()
        {
            foreach (Panel page in TabPages)
            {
                foreach (System.Windows.Forms.Control ctrl in page.Controls)
                {
                    if (ctrl is WidgetContainer)
                    {
                        Widget wdgt = (ctrl as WidgetContainer).Widget;

                        WidgetContainer wdgtContainer = ctrl as WidgetContainer;

                        if (wdgt != null)
                        {
                            DotNetPluginCommon.LanlafenAPI.Dashboard_SetPageWidgetRect(wdgt.PageWidgetId, ctrl.Left, ctrl.Top, ctrl.Width, ctrl.Height, (ctrl as WidgetContainer).ShowTitlebar, (ctrl as WidgetContainer).DockTypeValue);

                            WidgetSerializer.SerializeWidget(wdgt);
                        }
                    }
                }
            }

            new WidgetOptionsAPI("", true, true).UpdateOptionValue("DefaultPage", SelectedIndex);
        }

        [System.Runtime.InteropServices.DispId(0x104)]
        public void DoDispose()
        {
            // Clearing under the lock stops the worker from taking further items before the
            // control is disposed.
            lock (_LoadingQueue)
                _LoadingQueue.Clear();

            base.Dispose();
        }

        /// <summary>
        /// With bCurLocation true, the mouse position in this control's client coordinates is used;
        /// otherwise the selected tab's Left and Top. With no tab selected, it only offers to add a
        /// page. Each type chosen in AddWidgetsForm gets a new row at the type's default size and
        /// is then loaded.
        /// </summary>
        private void AddWidget(bool bCurLocation)
        {
            System.Drawing.Point ptMouse = PointToClient(Control.MousePosition);
            int x = ptMouse.X;
            int y = ptMouse.Y;
            if (SelectedIndex == -1)
            {
                if (DotNetPluginCommon.LanlafenMessageBox.Show("جهت اضافه کردن ابزارکها لازم است ابتدا برگه‌ای را اضافه کنید.\nآیا تمایل دارید این کار را هم‌اکنون انجام دهید؟",
                    "تأییدیه", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    AddPage();
                }
            }
            else
            {
                if (!bCurLocation)
                {
                    x = SelectedTab.Left;
                    y = SelectedTab.Top;
                }

                Cursor.Current = Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();

                // The tab's Tag holds the page id that LoadPage boxed into it.
                int pageId = (int)SelectedTab.Tag;

                using (AddWidgetsForm frm = new AddWidgetsForm())
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;
                        foreach (Type type in frm.SelectedWidgets)
                        {
                            int wdgtw = WidgetManager.GetWidgetWidth(type);
                            int wdgth = WidgetManager.GetWidgetHeight(type);
                            System.Drawing.Size size = new System.Drawing.Size(wdgtw, wdgth);
                            // The type's full name is stored as the widget class name, and the
                            // returned id is the new page-widget row passed to LoadWidget.
                            int wdgtid = DotNetPluginCommon.LanlafenAPI.
                                Dashboard_AddWidget(pageId, type.ToString(), x, y, size.Width, size.Height);

                            LoadWidget(SelectedTab, wdgtid, _LoadInThread);
                        }
                        Cursor = Cursors.Default;
                    }
                }

                Cursor.Current = Cursors.Default;
                // Starts the worker even when the dialog was cancelled; with an empty queue it
                // ends at once.
                RunLoadWidgetsQueue();        
            }
        }

        /// <summary>
        /// The host-facing command, which places the new widgets at the current mouse position.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x105)]
        public void AddWidgets()
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            AddWidget(true);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Asks for a title in a dialog that opens empty, creates the page for the logged-on user
        /// through TadbirAPIWrapper, and treats any id above 0 as success. It then adds and selects
        /// the tab and rebuilds the page bar. It returns false on cancel or a non-positive id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x106)]
        public bool AddPage()
        {
            using (PageTitleEditForm frm = new PageTitleEditForm(""))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string newTitle = frm.Title;
                    int newPageId = TadbirAPIWrapper.AddPage(DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId(), newTitle);

                    if (newPageId > 0)
                    {
                        Panel newPage = LoadPage(newPageId);

                        newPage.MouseDown += new System.Windows.Forms.MouseEventHandler(Dashboard_MouseDown);
                        SelectedTab = newPage;
                        CreateShowPagebar();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false with a message when no tab is selected, and false when the user answers
        /// No. The stored page is removed first, and the tab is removed only if that succeeds; the
        /// page bar is rebuilt only when both steps succeed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x107)]
        public bool DelCurrentPage()
        {
            if (SelectedIndex == -1)
            {
                DotNetPluginCommon.LanlafenMessageBox.Show("هنوز برگه‌ای ایجاد نشده است.", "خطا");
                return false;
            }

            if (DotNetPluginCommon.LanlafenMessageBox.Show("از حذف برگه جاری و تمام ابزارکهای روی آن اطمینان دارید؟",
                "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No)
                return false;

            int pageId = (int)SelectedTab.Tag;

            if (DotNetPluginCommon.LanlafenAPI.Dashboard_RemovePage(pageId))
            {
                if (RemovePage(pageId))
                {
                    CreateShowPagebar();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the same dialog as SwitchPage but does not store it in _SwitchPageForm, so
        /// SendControlTab has no effect while this one is open.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x108)]
        public void SelectCurrentPage()
        {
            using (SwitchPageForm frm = new SwitchPageForm(this))
            {
                frm.ShowDialog();
            }
        }

        [System.Runtime.InteropServices.DispId(0x109)]
        public void SwitchPage()
        {
            using (SwitchPageForm frm = new SwitchPageForm(this))
            {
                // The dialog is reachable through _SwitchPageForm only during ShowDialog, and the
                // field is cleared before the using block disposes the form.
                _SwitchPageForm = frm;
                frm.ShowDialog();
                _SwitchPageForm = null;
            }
        }

        /// <summary>
        /// Calls DataLoadFinished on every loaded widget on every page. It does not call
        /// BeginLoadData and does not deserialize again.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x10a)]
        public void RefreshAllWidgets()
        {
            foreach (Panel page in TabPages)
            {
                foreach (System.Windows.Forms.Control ctrl in page.Controls)
                {
                    if (ctrl is WidgetContainer)
                    {
                        WidgetContainer wdgtContainer = ctrl as WidgetContainer;
                        if (wdgtContainer.Widget != null)
                        {
                            wdgtContainer.Widget.DataLoadFinished();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The host calls this for Ctrl+Tab. With Shift held at call time the dialog steps back,
        /// otherwise forward, and nothing happens when no switch dialog is open.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x10b)]
        public void SendControlTab()
        {
            if (_SwitchPageForm != null)
            {
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    _SwitchPageForm.PreviousTab();
                }
                else
                {
                    _SwitchPageForm.NextTab();
                }
            }
        }

        [System.Runtime.InteropServices.DispId(0x10c)]
        public void PreFetchInstallWidgets()
        {
            WidgetManager.MakeSureAllWidgetsAreLoaded();
        }
        #endregion

        /// <summary>
        /// Any existing toolbar is removed and disposed first, so each call rebuilds the toolbar
        /// from scratch. When ShowToolbar is false it returns with _toolbar left null. The buttons
        /// are, in order: new widget, separator, current page, new page, page settings, separator,
        /// widget management.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x10d)]
        public void CreateShowToolbar()
        {
            if (_toolbar != null)
            {
                Controls.Remove(_toolbar);
                _toolbar.Dispose();
                _toolbar = null;
            }

            bool bShowToolbar = new WidgetOptionsAPI("", true, true).
                                    GetBooleanOptionValue("ShowToolbar", true);
            if (!bShowToolbar) return;

            _toolbar = new ToolStrip();
            _toolbar.Text = "نوار ابزار";
            _toolbar.Dock = DockStyle.Right;
            // The 48-by-48 scaling size matches the 48-pixel images used for the buttons.
            _toolbar.ImageScalingSize = new System.Drawing.Size(48, 48);
            _toolbar.GripStyle = ToolStripGripStyle.Visible;
            _toolbar.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            _toolbar.Font = new System.Drawing.Font("Tahoma",  8F);
            _toolbar.BackColor = BackColor;
                
            ToolStripButton btnWidget = new ToolStripButton();
            btnWidget.Text = "ابزارک جدید";
            btnWidget.Image = Properties.Resources.newWidget48;
            btnWidget.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnWidget.TextImageRelation = TextImageRelation.ImageAboveText;
            btnWidget.Click += new System.EventHandler(btnNewWidget_Click);
            _toolbar.Items.Add(btnWidget);

            ToolStripSeparator separator = new ToolStripSeparator();
            _toolbar.Items.Add(separator);
        
            ToolStripButton btnCurPage = new ToolStripButton();
            btnCurPage.Text = "برگۀ جاری";
            btnCurPage.Image = Properties.Resources.curPage48;
            btnCurPage.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnCurPage.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCurPage.Click += new System.EventHandler(btnCurPage_Click);
            _toolbar.Items.Add(btnCurPage);

            ToolStripButton btnNewPage = new ToolStripButton();
            btnNewPage.Text = "برگۀ جدید";
            btnNewPage.Image = Properties.Resources.newPage48;
            btnNewPage.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnNewPage.TextImageRelation = TextImageRelation.ImageAboveText;
            btnNewPage.Click += new System.EventHandler(btnNewPage_Click);
            _toolbar.Items.Add(btnNewPage);

            ToolStripButton btnCfgPages = new ToolStripButton();
            btnCfgPages.Text = "پیکربندی برگه‌ها";
            btnCfgPages.Image = Properties.Resources.cfgPages48;
            btnCfgPages.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnCfgPages.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCfgPages.Click += new System.EventHandler(btnCfgPage_Click);
            _toolbar.Items.Add(btnCfgPages);

            ToolStripSeparator separator2 = new ToolStripSeparator();
            _toolbar.Items.Add(separator2);

            ToolStripButton btnCfgWidgets = new ToolStripButton();
            btnCfgWidgets.Text = "مدیریت ابزارکها";
            btnCfgWidgets.Image = Properties.Resources.cfgWidgets48;
            btnCfgWidgets.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnCfgWidgets.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCfgWidgets.Click += new System.EventHandler(btnCfgLibs_Click);
            _toolbar.Items.Add(btnCfgWidgets);

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Font = _toolbar.Font;
            ToolStripMenuItem mnuShowToolbar = new ToolStripMenuItem();
            mnuShowToolbar.Text = "نمایش نوار ابزار";
            // The item is checked because the menu exists only while the bar is shown; clicking it
            // asks whether to hide the bar.
            mnuShowToolbar.Checked = true;
            mnuShowToolbar.Click += new System.EventHandler(mnuShowToolbar_Click);
            menu.Items.Add(mnuShowToolbar);
            _toolbar.ContextMenuStrip = menu;
            
            Controls.Add(_toolbar);
        }

        /// <summary>
        /// Rebuilds the top bar with one text button per page, or leaves _pagebar null when
        /// ShowPagebar is false. TabTitles[i] must belong to TabPages[i]. Each button's Tag holds
        /// its page Panel, which btnPage_Click and the SelectedIndex setter match by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x10e)]
        public void CreateShowPagebar()
        {
            if (_pagebar != null)
            {
                Controls.Remove(_pagebar);
                _pagebar.Dispose();
                _pagebar = null;
            }

            bool bShowPagebar = new WidgetOptionsAPI("", true, true).
                                    GetBooleanOptionValue("ShowPagebar", true);
            if (!bShowPagebar) return;

            _pagebar = new ToolStrip();
            _pagebar.Text = "نوار برگه‌ها";
            _pagebar.Dock = DockStyle.Top;
            _pagebar.ImageScalingSize = new System.Drawing.Size(48, 48);
            _pagebar.GripStyle = ToolStripGripStyle.Hidden;
            _pagebar.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            _pagebar.Font = new System.Drawing.Font("Tahoma", 8F);
            _pagebar.BackColor = BackColor;
            
            for (int i = 0; i < TabPages.Count; i++)
            {
                ToolStripButton btnPage = new ToolStripButton();
                btnPage.Text = TabTitles[i];
                btnPage.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btnPage.Tag = TabPages[i];
                btnPage.Checked = SelectedIndex == i; 
                btnPage.Click += new System.EventHandler(btnPage_Click);
                _pagebar.Items.Add(btnPage);
            }

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Font = _pagebar.Font;
            ToolStripMenuItem mnuShowPagebar = new ToolStripMenuItem();
            mnuShowPagebar.Text = "نمایش نوار برگه‌ها";
            mnuShowPagebar.Checked = true;
            mnuShowPagebar.Click += new System.EventHandler(mnuShowPagebar_Click);
            menu.Items.Add(mnuShowPagebar);
            _pagebar.ContextMenuStrip = menu;

            Controls.Add(_pagebar);
        }

        /// <summary>
        /// The host passes its window handle as an unsigned 32-bit value; a non-zero handle turns
        /// on right-click forwarding in OnMouseDown.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x01)]
        public UInt32 ParentHandle
        {
            get { return (uint)(int)(IntPtr)_ParentHandle; }
            set { _ParentHandle = (IntPtr)value; }
        }
     
        /// <summary>
        /// Attached to each page panel so that clicks on a panel go through this control's
        /// OnMouseDown. The event arguments keep the panel-relative coordinates.
        /// </summary>
        public void Dashboard_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        /// <summary>
        /// With a parent handle set and the right button pressed, it sends WM_RBUTTONDOWN to the
        /// host with wParam 0 and the packed cursor position. In that case the base handler, and so
        /// this control's MouseDown event, is skipped.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            const System.Int32 WM_RBUTTONDOWN = 0x0204;

            if (_ParentHandle != IntPtr.Zero &&
                e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                System.Int32 wparam;

                // Packs the screen cursor position as the message's lParam is read: X in the low
                // 16 bits, Y in the high 16 bits.
                wparam = System.Windows.Forms.Control.MousePosition.Y << 16;
                // Example: a cursor at (300,200) gives 200 << 16 = 13107200, and OR-ing in 300
                // gives 13107500.
                wparam |= System.Windows.Forms.Control.MousePosition.X & 0xFFFF;

                WindowsAPI.SendMessage(_ParentHandle, WM_RBUTTONDOWN, 0, wparam);
            }
            else
                base.OnMouseDown(e);
        }

        //Sharepage

        #region Sharepage
        private static string ConnectionString
        {
            get
            {
                // The connection string is fetched from the host on every read. The
                // "Provider=SQLOLEDB;" part is removed because SqlConnection does not accept the
                // OLE DB Provider keyword.
                StringBuilder connectionString = new StringBuilder(256);
                DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(connectionString);
                return connectionString.ToString().Replace("Provider=SQLOLEDB;", "");
            }
        }

        //Sharepage

        public void SharePage()
        {
            // With no page selected (SelectedTab is null) there is nothing to share. The page Tag
            // is unboxed as an int, so a Tag that is not an int throws.
            if (SelectedTab != null && !((int)SelectedTab.Tag == -1))
            {
                // After the user confirms, it proposes "title (user name)" as the shared title and
                // lets the user edit it. If the edited title is non-empty and a thumbnail was
                // produced, NewSharePage copies the selected page with target user 0, the given
                // title and the thumbnail.
                Panel pnlShare = null;
                pnlShare = SelectedTab;
                int ids = (int)SelectedTab.Tag;
                string pageTitles = TadbirAPIWrapper.GetPageTitle(ids);
                DialogResult result;
                result = DotNetPluginCommon.LanlafenMessageBox.Show("آیا از به اشتراک گذاشتن صفحه " + pageTitles + "  اطمینان دارید؟", pageTitles,
                    MessageBoxButtons.OKCancel);

                if (result == DialogResult.OK)
                {

                    StringBuilder share = new StringBuilder(1024);
                    DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserName(share);
                    string shares = pageTitles + " (" + share + ")";
                    // The thumbnail is captured before the title dialog opens, so it shows the
                    // page as it was when the user confirmed.
                    byte[] imgBuffer = ImageBinary(pnlShare);

                    using (TELRANIX.Forms.SharePageEditTitleForm frm = new TELRANIX.Forms.SharePageEditTitleForm(shares, pageTitles))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {

                            string PageTitles = frm.PageTitle;

                            if (!string.IsNullOrEmpty(PageTitles))
                            {
                                if (imgBuffer != null)
                                NewSharePage(ids, 0, PageTitles, imgBuffer);

                            }
                        }




                    }
                }
            }
            else
            {
                DotNetPluginCommon.LanlafenMessageBox.Show("هیچ صفحه ای برای به اشتراک گذاری وجود ندارد");
            }

        }

        /// <summary>
        /// The user picks a page in CopyLayoutForm. Its title is hex-encoded because stored
        /// PageTitle values use that form, as NewSharePage writes them. If the user already has a
        /// page with that encoded title, a new title is asked for; otherwise the source title is
        /// kept. The copy is then loaded as a tab.
        /// </summary>
        public void CopySharePage()
        {
            int Ids = -1;
            string ImageBinarys="";
            string PageTitles="";
            using (TELRANIX.Forms.CopyLayoutForm frm = new TELRANIX.Forms.CopyLayoutForm())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Ids = frm.SelectedPageId;
                    ImageBinarys = DotNetPluginCommon.LanlafenAPIExtender.EncodeStringToHex(frm.SelectedPage);
                    if (Ids != -1)
                    {
                        string query1 = "SELECT * FROM __DashboardPage__ WHERE UserId = @UserId AND PageTitle = @PageTitle";

                        using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
                        {
                            conn.Open();
                            using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(query1, conn))
                            {
                                da.SelectCommand.Parameters.AddWithValue("@UserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                                da.SelectCommand.Parameters.AddWithValue("@PageTitle", ImageBinarys);
                                System.Data.DataTable dataTable = new System.Data.DataTable();
                                da.Fill(dataTable);
                                if (dataTable.Rows.Count != 0)
                                {
                                    using (TELRANIX.Forms.ShowSharePageEditeTitleForm frm1 = new TELRANIX.Forms.ShowSharePageEditeTitleForm(DotNetPluginCommon.LanlafenAPIExtender.DecodeStringFromHex(ImageBinarys)))
                                    {
                                        if (frm1.ShowDialog() == DialogResult.OK)
                                        {
                                            PageTitles = frm1.EditPageTitle;
                                            // An empty new title cancels the copy. A non-empty one
                                            // is passed to NewSharePage, which hex-encodes it.
                                            if (PageTitles != "")
                                            {
                                                int NewId;
                                                NewId = NewSharePage(Ids, DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId(), PageTitles, null);
                                                DRY_LoadPageCopy(NewId);
                                            }
                                        }
                                    }
                                }
                                else
                                {                                   
                                    int NewId;
                                    // Passing "" makes NewSharePage keep the source row's stored
                                    // PageTitle unchanged, and null keeps its thumbnail.
                                    NewId = NewSharePage(Ids, DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId(), "", null);
                                    DRY_LoadPageCopy(NewId);
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the source page row and inserts a copy for nTargetUser with a new Id and
        /// PageOrder. The logged-on user is recorded as ShareUserId and ShareUserName, and the
        /// style columns are copied. PageWidget then copies the page's widget rows to the new id.
        /// It returns the new id, or 0 when no source row was found.
        /// </summary>
        public int NewSharePage(int nSrcPageId, int nTargetUser, string pagetitle, byte[] imgBuffer)
        {
            int MaxId = 0;
            int MaxIdx = 0;
            string share;
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                conn.Open();
                StringBuilder SHAREs = new StringBuilder(1024);
                DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserName(SHAREs);
                share = SHAREs.ToString();
                string query = "SELECT * FROM __DashboardPage__ WHERE Id = @Id";
                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(query, conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Id", nSrcPageId);
                    System.Data.DataTable dataTable = new System.Data.DataTable();
                    da.Fill(dataTable);

                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {
                        string pageTitle;
                        // An empty pagetitle keeps the source's stored title as is; any other
                        // title is hex-encoded to match how titles are stored.
                        if (pagetitle == "")
                        {
                            pageTitle = row["PageTitle"].ToString();
                        }
                        else
                        {
                            pageTitle = DotNetPluginCommon.LanlafenAPIExtender.EncodeStringToHex(pagetitle);
                        }

                        byte[] img = null;
                        // A null imgBuffer reuses the source row's Thumbnail; otherwise the given
                        // image is stored.
                        if (imgBuffer == null)
                        {
                            img = (byte[])row["Thumbnail"];
                        }
                        else
                        {
                            img = imgBuffer;
                        }

                        // Both values are one above the current maximum across the whole table,
                        // not per user. Example: a largest Id of 41 gives 42.
                        MaxId = NextValue("__DashboardPage__");
                        MaxIdx = NextPageOrder("__DashboardPage__");

                        System.Data.SqlClient.SqlCommand commInsert = new System.Data.SqlClient.SqlCommand(
@"
INSERT INTO __DashboardPage__ (Id,UserId,PageOrder,PageTitle,BackgroundStyle,BackColor1,BackColor2,
BackgroundImage,BackgroundImageStyle,Active,ShareUserId,ShareUserName,Thumbnail)
VALUES (@Id,@UserId,@PageOrder,@PageTitle,@BackgroundStyle,@BackColor1,@BackColor2,
@BackgroundImage,@BackgroundImageStyle,@Active,@ShareUserId,@ShareUserName,@Thumbnail)
", conn);

                        commInsert.Parameters.AddWithValue("@Id", MaxId);
                        commInsert.Parameters.AddWithValue("@UserId", nTargetUser);
                        commInsert.Parameters.AddWithValue("@PageOrder", MaxIdx);
                        commInsert.Parameters.AddWithValue("@PageTitle", pageTitle);
                        commInsert.Parameters.AddWithValue("@BackgroundStyle", row["BackgroundStyle"]);
                        commInsert.Parameters.AddWithValue("@BackColor1", row["BackColor1"]);
                        commInsert.Parameters.AddWithValue("@BackColor2", row["BackColor2"]);
                        commInsert.Parameters.AddWithValue("@BackgroundImage", row["BackgroundImage"]);
                        commInsert.Parameters.AddWithValue("@BackgroundImageStyle", row["BackgroundImageStyle"]);
                        commInsert.Parameters.AddWithValue("@Active", row["Active"]);
                        commInsert.Parameters.AddWithValue("@ShareUserId", DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId());
                        commInsert.Parameters.AddWithValue("@ShareUserName", share);
                        commInsert.Parameters.AddWithValue("@Thumbnail", img);
                        commInsert.ExecuteNonQuery();
                        PageWidget(row["Id"].ToString(), MaxId);
                    }
                }

            }
            GC.Collect();
            return MaxId;
        }

        /// <summary>
        /// Draws the panel at full size, scales the drawing to 400 pixels wide keeping its
        /// proportions, centres it vertically on a 400-by-300 canvas filled with the panel's back
        /// colour, and returns PNG bytes. A null panel gives null.
        /// </summary>
        private static byte[] ImageBinary(Panel pnlPage)
        {
            byte[] imagebinary = null;
            System.Drawing.Bitmap newImage;

            if (pnlPage != null)
            {
                newImage = new System.Drawing.Bitmap(pnlPage.Width, pnlPage.Height);
                pnlPage.DrawToBitmap(newImage, pnlPage.ClientRectangle);


                int width = 400;
                // The height is scaled for a 400-pixel-wide thumbnail.
                // Example: a 800x600 page gives 400*600/800 = 300, so the drawing fills the
                // 400x300 bitmap exactly.
                int height = (int)((float)(width * pnlPage.Height) / pnlPage.Width);

                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, 300))
                {
                    using (System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(bitmap))
                    {


                        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(pnlPage.BackColor))
                        {
                            graph.FillRectangle(brush, new System.Drawing.Rectangle(0, 0, width, 300));
                        }

                        // Example: a 1000-by-500 page scales to 400 by 200 and is drawn at y
                        // (300-200)/2 = 50, leaving 50-pixel bands of back colour above and below.
                        graph.DrawImage(newImage, 0f, (300 - height) / 2f, width, height);
                    }
                    MemoryStream m = new MemoryStream();
                    bitmap.Save(m, System.Drawing.Imaging.ImageFormat.Png);
                    imagebinary = m.GetBuffer();
                }
            }

            return imagebinary;
        }

        //Sharepage
        public void PageWidget(string pageid, int pageidnew)
        {
            // Copies each widget row of page pageid to pageidnew, keeping order, class name,
            // docking, title-bar flag, bounds and saved property values.
            string query = "SELECT * FROM __DashboardPageWidget__ WHERE PageId = @PageId";

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                conn.Open();
                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(query, conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@PageId", pageid);
                    System.Data.DataTable dataTable = new System.Data.DataTable();

                    da.Fill(dataTable);

                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {
                        System.Data.SqlClient.SqlCommand cmdInsert = new System.Data.SqlClient.SqlCommand(
@"
INSERT INTO __DashboardPageWidget__ (Id,PageId,WidgetOrder,WidgetClassName,Docking,ShowTitlebar,X,Y,W,H,PropertyValues)
VALUES(@Id,@PageId,@WidgetOrder,@WidgetClassName,@Docking,@ShowTitlebar,@X,@Y,@W,@H,@PropertyValues)
", conn);

                        // NextValue runs its own MAX query for every row, and each insert raises
                        // the maximum. Example: a largest Id of 100 gives the copies 101, 102 and
                        // so on.
                        cmdInsert.Parameters.AddWithValue("@Id", NextValue("__DashboardPageWidget__"));
                        cmdInsert.Parameters.AddWithValue("@PageId", pageidnew);
                        cmdInsert.Parameters.AddWithValue("@WidgetOrder", row["WidgetOrder"]);
                        cmdInsert.Parameters.AddWithValue("@WidgetClassName", row["WidgetClassName"]);
                        cmdInsert.Parameters.AddWithValue("@Docking", row["Docking"]);
                        cmdInsert.Parameters.AddWithValue("@ShowTitlebar", row["ShowTitlebar"]);
                        cmdInsert.Parameters.AddWithValue("@X", row["X"]);
                        cmdInsert.Parameters.AddWithValue("@Y", row["Y"]);
                        cmdInsert.Parameters.AddWithValue("@W", row["W"]);
                        cmdInsert.Parameters.AddWithValue("@H", row["H"]);
                        cmdInsert.Parameters.AddWithValue("@PropertyValues", row["PropertyValues"]);
                        cmdInsert.ExecuteNonQuery();

                    }
                }
            }

        }

        public int NextValue(string tablename)
        {
            // The table name is formatted into the query text; the callers shown pass only the two
            // fixed dashboard table names.
            string query = string.Format("SELECT MAX (Id) FROM {0}", tablename);
            int MaxId = 0;
            // Given a connection string instead of an open connection, the adapter opens and
            // closes its own connection inside Fill.
            using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(query, ConnectionString))
            {
                System.Data.DataTable dataTable = new System.Data.DataTable();

                da.Fill(dataTable);

                foreach (System.Data.DataRow row1 in dataTable.Rows)
                {
                    MaxId = row1[0] == DBNull.Value ? 0 : int.Parse(row1[0].ToString());
                    

                    // A NULL maximum from an empty table is read as 0 and becomes 1, so the first
                    // row gets Id 1; a maximum of 7 gives 8.
                    if (MaxId == 0)
                        MaxId = 1;
                    else
                        MaxId = MaxId + 1;
                }

            }
            return MaxId;
        }

        public int NextPageOrder(string tablename)
        {
            // Same rule as NextValue but on PageOrder across every user's pages, so a copied page
            // is ordered after all existing pages.
            string query = string.Format("SELECT MAX (PageOrder) FROM {0}", tablename);
            int MaxIdx = 0;

            using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(query, ConnectionString))
            {
                System.Data.DataTable dataTable = new System.Data.DataTable();

                da.Fill(dataTable);

                foreach (System.Data.DataRow row1 in dataTable.Rows)
                {
                    MaxIdx = row1[0] == DBNull.Value ? 0 : int.Parse(row1[0].ToString());

                    if (MaxIdx == 0)
                        MaxIdx = 1;
                    else
                        MaxIdx = MaxIdx + 1;
                }

            }
            return MaxIdx;
        }

        public void WidgetCopy(int widgetid, int pageid)
        {

            // The new Id is taken before the insert so the same value can be passed to LoadWidget
            // afterwards.
            int MaxId = NextValue("__DashboardPageWidget__");

            string query = "SELECT * FROM __DashboardPageWidget__ WHERE Id = @Id";

            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                conn.Open();
                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(query, conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Id", widgetid);
                    System.Data.DataTable dataTable = new System.Data.DataTable();

                    da.Fill(dataTable);

                    // Copies the single widget row into page pageid, keeping its X and Y, so
                    // LoadWidget moves it only if it was stored at (0,25).
                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {   
                        System.Data.SqlClient.SqlCommand cmdInsert = new System.Data.SqlClient.SqlCommand(
@"
INSERT INTO __DashboardPageWidget__ (Id,PageId,WidgetOrder,WidgetClassName,Docking,ShowTitlebar,X,Y,W,H,PropertyValues)
VALUES(@Id,@PageId,@WidgetOrder,@WidgetClassName,@Docking,@ShowTitlebar,@X,@Y,@W,@H,@PropertyValues)
", conn);
                        cmdInsert.Parameters.AddWithValue("@Id", MaxId);
                        cmdInsert.Parameters.AddWithValue("@PageId", pageid);
                        cmdInsert.Parameters.AddWithValue("@WidgetOrder", row["WidgetOrder"]);
                        cmdInsert.Parameters.AddWithValue("@WidgetClassName", row["WidgetClassName"]);
                        cmdInsert.Parameters.AddWithValue("@Docking", row["Docking"]);
                        cmdInsert.Parameters.AddWithValue("@ShowTitlebar", row["ShowTitlebar"]);
                        cmdInsert.Parameters.AddWithValue("@X", row["X"]);
                        cmdInsert.Parameters.AddWithValue("@Y", row["Y"]);
                        cmdInsert.Parameters.AddWithValue("@W", row["W"]);
                        cmdInsert.Parameters.AddWithValue("@H", row["H"]);
                        cmdInsert.Parameters.AddWithValue("@PropertyValues", row["PropertyValues"]);                                             
                        cmdInsert.ExecuteNonQuery();
                    }
                }

                Panel panelppage=null;
                // Finds the tab whose Tag holds pageid. Debug.Assert flags a missing tab in debug
                // builds, and the method then returns after the row has already been inserted.
                foreach (Panel page in TabPages)
                {
                    if ((int)page.Tag == pageid)
                    {
                        panelppage = page;
                        break;
                    }
                }

                System.Diagnostics.Debug.Assert(panelppage != null);

                if (panelppage == null)
                    return;

                // Loads the copy into the tab; when _LoadInThread is set the widget is only
                // queued, so the worker is started right after.
                LoadWidget(panelppage, MaxId, _LoadInThread);

                if (_LoadInThread)
                    RunLoadWidgetsQueue();
            }
        }
        #endregion
    }
}
