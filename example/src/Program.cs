using System;
using System.Text;
using System.Windows.Forms;

namespace ExampleHost
{
    /// <summary>
    /// The host's part and no more: a window that embeds TELRANIX.Dashboard, hands it its handle,
    /// brings it up, offers each of its COM methods from a menu, and saves and disposes it on close.
    /// Ctrl+Tab opens the page switcher and steps through it; at start the installed widget
    /// libraries are pre-fetched when the user's option 651 is 1.
    /// </summary>
    public class HostForm : Form, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int OPT_DASHBOARD_PREFETCHINSTALLEDWIDGETS = 651;

        private TELRANIX.Dashboard _Dashboard;
        private bool _Switching = false;

        public HostForm()
        {
            Text = "Lanlafen";
            Size = new System.Drawing.Size(1024, 768);

            _Dashboard = new TELRANIX.Dashboard();
            _Dashboard.Dock = DockStyle.Fill;
            Controls.Add(_Dashboard);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem mnuDashboard = new ToolStripMenuItem("Dashboard");
            mnuDashboard.DropDownItems.Add("InitializePages", null, delegate { _Dashboard.InitializePages(); });
            mnuDashboard.DropDownItems.Add("AdministrateWidgets", null, delegate { _Dashboard.AdministrateWidgets(); });
            mnuDashboard.DropDownItems.Add("ManagePages", null, delegate { _Dashboard.ManagePages(); });
            mnuDashboard.DropDownItems.Add("StoreLayout", null, delegate { _Dashboard.StoreLayout(); });
            mnuDashboard.DropDownItems.Add("AddWidgets", null, delegate { _Dashboard.AddWidgets(); });
            mnuDashboard.DropDownItems.Add("AddPage", null, delegate { _Dashboard.AddPage(); });
            mnuDashboard.DropDownItems.Add("DelCurrentPage", null, delegate { _Dashboard.DelCurrentPage(); });
            mnuDashboard.DropDownItems.Add("SelectCurrentPage", null, delegate { _Dashboard.SelectCurrentPage(); });
            mnuDashboard.DropDownItems.Add("SwitchPage", null, delegate { SwitchPage(); });
            mnuDashboard.DropDownItems.Add("RefreshAllWidgets", null, delegate { _Dashboard.RefreshAllWidgets(); });
            mnuDashboard.DropDownItems.Add("SendControlTab", null, delegate { _Dashboard.SendControlTab(); });
            mnuDashboard.DropDownItems.Add("PreFetchInstallWidgets", null, delegate { _Dashboard.PreFetchInstallWidgets(); });
            mnuDashboard.DropDownItems.Add("CreateShowToolbar", null, delegate { _Dashboard.CreateShowToolbar(); });
            mnuDashboard.DropDownItems.Add("CreateShowPagebar", null, delegate { _Dashboard.CreateShowPagebar(); });
            menu.Items.Add(mnuDashboard);
            Controls.Add(menu);
            MainMenuStrip = menu;

            Application.AddMessageFilter(this);
            Load += delegate
            {
                StringBuilder preFetch = new StringBuilder(256);
                DotNetPluginCommon.LanlafenAPI.GetLanlafenUserOption(OPT_DASHBOARD_PREFETCHINSTALLEDWIDGETS, DotNetPluginCommon.LanlafenAPI.GetLoggedOnUserId(), preFetch);
                if (preFetch.ToString() == "1")
                    _Dashboard.PreFetchInstallWidgets();
                _Dashboard.ParentHandle = (uint)Handle.ToInt64();
                _Dashboard.InitializePages();
            };
            FormClosing += delegate
            {
                _Dashboard.StoreLayout();
                _Dashboard.DoDispose();
            };
        }

        /// <summary>
        /// Opens the page switcher; it is modal, so this returns when it closes.
        /// </summary>
        private void SwitchPage()
        {
            _Switching = true;
            _Dashboard.SwitchPage();
            _Switching = false;
        }

        /// <summary>
        /// Ctrl+Tab opens the page switcher, or while it is shown steps through it (Ctrl+Shift+Tab back).
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN || (Keys)(int)m.WParam != Keys.Tab || (ModifierKeys & Keys.Control) != Keys.Control)
                return false;
            if (_Switching)
                _Dashboard.SendControlTab();
            else
                SwitchPage();
            return true;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm());
        }
    }
}
