/*
 * Hosts a DevExpress dashboard viewer that fills the widget, and stores its layout as dashboard
 * XML bytes: Serialize writes them and Deserialize reads them back. DoConfigDialog opens a
 * configuration dialog linked to this widget. When the viewer opens a data connection, the SQL
 * Server user name and password are taken from the application's connection string.
 */
namespace SubDashboard {
    using DevExpress.DashboardCommon;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    [Description("ابزارک داشبورد پیشرفته"), TELRANIX.Attributes.DefaultWidth(0x1db), TELRANIX.Attributes.DefaultHeight(0x181), TELRANIX.WidgetIsFinal(true), TELRANIX.WidgetName("داشبورد پیشرفته")]
    public class DevDashboard : TELRANIX.Widget {
        private DevExpress.XtraDashboard.DashboardViewer dashboardViewer;
        private IContainer components = null;

        public DevDashboard() {
            this.InitializeComponent();
        }

        public override void BeginLoadData() {
        }

        /// <summary>
        /// Any exception from LoadDashboard is caught and ignored, so true is returned whether or
        /// not the bytes held a loadable dashboard.
        /// </summary>
        public override bool Deserialize(byte[] serializationInfo) {
            using (MemoryStream stream = new MemoryStream(serializationInfo)) {
                try {
                    this.DashboardViewer.LoadDashboard(stream);
                }
                catch {
                }
            }
            return true;
        }

        public override void DataLoadFinished() {
            base.DataLoadFinished();
        }

        private void dashboardViewer_ConfigureDataConnection(object sender, ConfigureDataConnectionEventArgs e) {
            // The cast expects SQL Server connection parameters. Only the user name and password
            // are overwritten; the server and database stay as stored in the dashboard.
            MsSqlConnectionParameters connectionParameters = (MsSqlConnectionParameters) e.ConnectionParameters;
            System.Data.SqlClient.SqlConnectionStringBuilder builder1 = new System.Data.SqlClient.SqlConnectionStringBuilder();
            builder1.ConnectionString = TELRANIX.TadbirDBConnection.ConnectionString;
            connectionParameters.UserName = builder1.UserID;
            connectionParameters.Password = builder1.Password;
        }

        /// <summary>
        /// The dialog gets this widget as its owner. True is returned whatever the dialog result.
        /// </summary>
        public override bool DoConfigDialog() {
            using (DevDashboardConfig config = new DevDashboardConfig()) {
                config.OwnerWidget = this;
                config.ShowDialog();
            }
            return true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dashboardViewer = new DevExpress.XtraDashboard.DashboardViewer(this.components);
            ((ISupportInitialize) this.dashboardViewer).BeginInit();
            base.SuspendLayout();
            this.dashboardViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer.Name = "dashboardViewer";
            this.dashboardViewer.Size = new System.Drawing.Size(0x20f, 0x15a);
            this.dashboardViewer.TabIndex = 0;
            this.dashboardViewer.ConfigureDataConnection += new DevExpress.DashboardCommon.ConfigureDataConnectionEventHandler(this.dashboardViewer_ConfigureDataConnection);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.Controls.Add(this.dashboardViewer);
            base.Name = "DevDashboard";
            base.Size = new System.Drawing.Size(0x20f, 0x15a);
            ((ISupportInitialize) this.dashboardViewer).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Produces the XML bytes that Deserialize passes to LoadDashboard.
        /// </summary>
        public override byte[] Serialize() {
            using (MemoryStream stream = new MemoryStream()) {
                this.DashboardViewer.Dashboard.SaveToXml(stream);
                return stream.ToArray();
            }
        }

        public DevExpress.XtraDashboard.DashboardViewer DashboardViewer {
            get {
                return this.dashboardViewer;
            }
        }
    }
}
