using System;
using System.Windows.Forms;

namespace ExampleHost
{
    /// <summary>
    /// The host's part and no more: a window that embeds TELRANIX.Dashboard, hands it its handle,
    /// brings it up, offers each of its COM methods from a menu, and saves and disposes it on close.
    /// </summary>
    public class HostForm : Form
    {
        private TELRANIX.Dashboard _Dashboard;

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
            mnuDashboard.DropDownItems.Add("SwitchPage", null, delegate { _Dashboard.SwitchPage(); });
            mnuDashboard.DropDownItems.Add("RefreshAllWidgets", null, delegate { _Dashboard.RefreshAllWidgets(); });
            mnuDashboard.DropDownItems.Add("SendControlTab", null, delegate { _Dashboard.SendControlTab(); });
            mnuDashboard.DropDownItems.Add("PreFetchInstallWidgets", null, delegate { _Dashboard.PreFetchInstallWidgets(); });
            mnuDashboard.DropDownItems.Add("CreateShowToolbar", null, delegate { _Dashboard.CreateShowToolbar(); });
            mnuDashboard.DropDownItems.Add("CreateShowPagebar", null, delegate { _Dashboard.CreateShowPagebar(); });
            menu.Items.Add(mnuDashboard);
            Controls.Add(menu);
            MainMenuStrip = menu;

            Load += delegate
            {
                _Dashboard.ParentHandle = (uint)Handle.ToInt64();
                _Dashboard.InitializePages();
            };
            FormClosing += delegate
            {
                _Dashboard.StoreLayout();
                _Dashboard.DoDispose();
            };
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm());
        }
    }
}
