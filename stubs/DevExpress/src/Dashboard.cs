// Stands in for DevExpress.DashboardCommon and DevExpress.XtraDashboard (the DevExpress dashboard and its WinForms
// viewer), which are not served here. Only the types and members that the project's code uses.
// A dashboard is kept as XML of this stand-in's own form:
//   <Dashboard Title="...">
//     <DataSource ComponentName="dataSource1">
//       <MsSqlConnection ServerName="..." DatabaseName="..." UserName="..." />   (optional; the password is not kept)
//       <Query>SELECT ...</Query>   (optional; the SQL text run over that connection for the source's rows)
//     </DataSource>
//     <Pie Name="..." DataSource="dataSource1" LabelContentType="Argument" TooltipContentType="Value"
//          ContentLineCount="3" ShowCaption="true">
//       <Value DataMember="..." /> <Argument DataMember="..." /> <SeriesDimension DataMember="..." GroupInterval="None" />
//     </Pie>
//   </Dashboard>
// The viewer asks for each data source's data (ConfigureDataConnection for one with connection parameters, then runs
// its query through System.Data.SqlClient, then DataLoading) when it is given a dashboard or ReloadData is called,
// and paints the title, the items and the rows, or the error of a failed connection or query in their place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.DashboardCommon;
using DevExpress.Utils;

namespace DevExpress.DashboardCommon
{
    public enum PieValueType { Argument, Value }

    public enum TextGroupInterval { None }

    public delegate void ConfigureDataConnectionEventHandler(object sender, ConfigureDataConnectionEventArgs e);

    public class ConfigureDataConnectionEventArgs : EventArgs
    {
        internal ConfigureDataConnectionEventArgs(DataConnectionParametersBase connectionParameters)
        {
            ConnectionParameters = connectionParameters;
        }

        public DataConnectionParametersBase ConnectionParameters { get; }
    }

    public abstract class DataConnectionParametersBase
    {
    }

    public class MsSqlConnectionParameters : DataConnectionParametersBase
    {
        /// <summary>
        /// ServerName and DatabaseName are internal fields in this stub, so only this assembly's
        /// loader can set them; DevExpress's MsSqlConnectionParameters exposes both as public
        /// settable properties next to UserName and Password.
        /// </summary>
        internal string ServerName, DatabaseName;

        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class DataSource
    {
        internal string ComponentName;
        internal MsSqlConnectionParameters ConnectionParameters;
        internal string Query;
        internal object Data;

        internal DataSource()
        {
        }

        public DataSource(DataTable data)
        {
            Data = data;
        }
    }

    // Names each data source added without a name "dataSource" + the first free number.
    public class DataSourceCollection : Collection<DataSource>
    {
        protected override void InsertItem(int index, DataSource item)
        {
            if (item.ComponentName == null)
                for (int n = 1; item.ComponentName == null; n++)
                    if (Find("dataSource" + n) == null)
                        item.ComponentName = "dataSource" + n;
            base.InsertItem(index, item);
        }

        internal DataSource Find(string componentName)
        {
            foreach (DataSource ds in this)
                if (ds.ComponentName == componentName)
                    return ds;
            return null;
        }
    }

    public class Measure
    {
        /// <summary>
        /// DataMember is an internal field in this stub, while the DevExpress Measure exposes
        /// DataMember as a public property.
        /// </summary>
        internal readonly string DataMember;

        public Measure(string dataMember)
        {
            DataMember = dataMember;
        }
    }

    public class Dimension
    {
        /// <summary>
        /// As with Measure, DataMember here is internal, whereas the DevExpress Dimension exposes
        /// it as a public property.
        /// </summary>
        internal readonly string DataMember;
        internal readonly TextGroupInterval GroupInterval;

        public Dimension(string dataMember)
        {
            DataMember = dataMember;
        }

        public Dimension(string dataMember, TextGroupInterval groupInterval)
        {
            DataMember = dataMember;
            GroupInterval = groupInterval;
        }
    }

    public class PieDashboardItem
    {
        public DataSource DataSource { get; set; }
        public List<Measure> Values { get; } = new List<Measure>();
        public List<Dimension> Arguments { get; } = new List<Dimension>();
        public List<Dimension> SeriesDimensions { get; } = new List<Dimension>();
        public string Name { get; set; }
        public PieValueType LabelContentType { get; set; }
        public PieValueType TooltipContentType { get; set; }
        public int ContentLineCount { get; set; }
        public bool ShowCaption { get; set; }
    }

    public class Dashboard
    {
        internal string Title;
        internal readonly List<PieDashboardItem> Items = new List<PieDashboardItem>();

        public DataSourceCollection DataSources { get; } = new DataSourceCollection();

        public void LoadFromXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            Load(doc);
        }

        internal void LoadFromXml(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            Load(doc);
        }

        // Title and items become those of the XML; a data source of the XML replaces the one of the same name.
        private void Load(XmlDocument doc)
        {
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "Dashboard")
                throw new XmlException("Not a dashboard.");
            Title = root.HasAttribute("Title") ? root.GetAttribute("Title") : null;
            foreach (XmlElement e in root.SelectNodes("DataSource"))
            {
                DataSource ds = new DataSource();
                ds.ComponentName = e.GetAttribute("ComponentName");
                XmlElement c = e["MsSqlConnection"];
                if (c != null)
                    ds.ConnectionParameters = new MsSqlConnectionParameters { ServerName = c.GetAttribute("ServerName"), DatabaseName = c.GetAttribute("DatabaseName"), UserName = c.GetAttribute("UserName") };
                if (e["Query"] != null)
                    ds.Query = e["Query"].InnerText;
                DataSource old = DataSources.Find(ds.ComponentName);
                if (old != null)
                    DataSources.Remove(old);
                DataSources.Add(ds);
            }
            Items.Clear();
            foreach (XmlElement e in root.SelectNodes("Pie"))
            {
                PieDashboardItem item = new PieDashboardItem();
                item.Name = e.GetAttribute("Name");
                item.DataSource = DataSources.Find(e.GetAttribute("DataSource"));
                item.LabelContentType = (PieValueType)Enum.Parse(typeof(PieValueType), e.GetAttribute("LabelContentType"));
                item.TooltipContentType = (PieValueType)Enum.Parse(typeof(PieValueType), e.GetAttribute("TooltipContentType"));
                item.ContentLineCount = XmlConvert.ToInt32(e.GetAttribute("ContentLineCount"));
                item.ShowCaption = XmlConvert.ToBoolean(e.GetAttribute("ShowCaption"));
                foreach (XmlElement m in e.SelectNodes("Value"))
                    item.Values.Add(new Measure(m.GetAttribute("DataMember")));
                foreach (XmlElement d in e.SelectNodes("Argument"))
                    item.Arguments.Add(new Dimension(d.GetAttribute("DataMember")));
                foreach (XmlElement d in e.SelectNodes("SeriesDimension"))
                    item.SeriesDimensions.Add(new Dimension(d.GetAttribute("DataMember"), (TextGroupInterval)Enum.Parse(typeof(TextGroupInterval), d.GetAttribute("GroupInterval"))));
                Items.Add(item);
            }
        }

        public void SaveToXml(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Dashboard");
            doc.AppendChild(root);
            if (Title != null)
                root.SetAttribute("Title", Title);
            foreach (DataSource ds in DataSources)
            {
                XmlElement e = Add(root, "DataSource");
                e.SetAttribute("ComponentName", ds.ComponentName);
                if (ds.ConnectionParameters != null)
                {
                    XmlElement c = Add(e, "MsSqlConnection");
                    c.SetAttribute("ServerName", ds.ConnectionParameters.ServerName ?? "");
                    c.SetAttribute("DatabaseName", ds.ConnectionParameters.DatabaseName ?? "");
                    c.SetAttribute("UserName", ds.ConnectionParameters.UserName ?? "");
                }
                if (ds.Query != null)
                    Add(e, "Query").InnerText = ds.Query;
            }
            foreach (PieDashboardItem item in Items)
            {
                XmlElement e = Add(root, "Pie");
                e.SetAttribute("Name", item.Name ?? "");
                e.SetAttribute("DataSource", item.DataSource == null ? "" : item.DataSource.ComponentName);
                e.SetAttribute("LabelContentType", item.LabelContentType.ToString());
                e.SetAttribute("TooltipContentType", item.TooltipContentType.ToString());
                e.SetAttribute("ContentLineCount", XmlConvert.ToString(item.ContentLineCount));
                e.SetAttribute("ShowCaption", XmlConvert.ToString(item.ShowCaption));
                foreach (Measure m in item.Values)
                    Add(e, "Value").SetAttribute("DataMember", m.DataMember);
                foreach (Dimension d in item.Arguments)
                    Add(e, "Argument").SetAttribute("DataMember", d.DataMember);
                foreach (Dimension d in item.SeriesDimensions)
                {
                    XmlElement x = Add(e, "SeriesDimension");
                    x.SetAttribute("DataMember", d.DataMember);
                    x.SetAttribute("GroupInterval", d.GroupInterval.ToString());
                }
            }
            doc.Save(stream);
        }

        private static XmlElement Add(XmlElement parent, string name)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(e);
            return e;
        }
    }
}

namespace DevExpress.XtraDashboard
{
    public delegate void DataLoadingEventHandler(object sender, DataLoadingEventArgs e);

    public class DataLoadingEventArgs : EventArgs
    {
        internal DataLoadingEventArgs(string dataSourceComponentName, object data)
        {
            DataSourceComponentName = dataSourceComponentName;
            Data = data;
        }

        public string DataSourceComponentName { get; }
        public object Data { get; set; }
    }

    public class DashboardViewer : UserControl, ISupportInitialize
    {
        private Dashboard dashboard;

        // Adds itself to the container, so that it is disposed with it.
        public DashboardViewer(IContainer container)
        {
            if (container != null)
                container.Add(this);
            ResizeRedraw = true;
        }

        public event DataLoadingEventHandler DataLoading;
        public event ConfigureDataConnectionEventHandler ConfigureDataConnection;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public Dashboard Dashboard
        {
            get { return dashboard; }
            set { dashboard = value; ReloadData(); }
        }

        public void LoadDashboard(Stream stream)
        {
            Dashboard loaded = new Dashboard();
            loaded.LoadFromXml(stream);
            Dashboard = loaded;
        }

        // Asks for the data of every data source of the dashboard, synchronously, then repaints.
        public void ReloadData()
        {
            if (dashboard != null)
                foreach (DataSource ds in dashboard.DataSources)
                {
                    if (ds.ConnectionParameters != null && ConfigureDataConnection != null)
                        ConfigureDataConnection(this, new ConfigureDataConnectionEventArgs(ds.ConnectionParameters));
                    if (ds.ConnectionParameters != null && ds.Query != null)
                        ds.Data = Query(ds.ConnectionParameters, ds.Query);
                    DataLoadingEventArgs e = new DataLoadingEventArgs(ds.ComponentName, ds.Data);
                    if (DataLoading != null)
                        DataLoading(this, e);
                    ds.Data = e.Data;
                }
            Invalidate();
        }

        // The rows of the query, or its error message as the only row.
        private static object Query(MsSqlConnectionParameters c, string query)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = c.ServerName ?? "";
            builder.InitialCatalog = c.DatabaseName ?? "";
            builder.UserID = c.UserName ?? "";
            builder.Password = c.Password ?? "";
            try
            {
                DataTable table = new DataTable();
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, builder.ConnectionString))
                    adapter.Fill(table);
                return table;
            }
            catch (Exception ex)
            {
                return new[] { ex.Message };
            }
        }

        /// <summary>
        /// This stub paints everything as plain text: the title, one line per pie naming its
        /// members, and each source's rows below it. The DevExpress viewer draws the pie charts
        /// themselves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseBackColor)
                e.Graphics.Clear(Appearance.BackColor);
            base.OnPaint(e);
            if (dashboard == null)
                return;
            Graphics g = e.Graphics;
            float y = 2;
            using (Brush brush = new SolidBrush(ForeColor))
            {
                if (!string.IsNullOrEmpty(dashboard.Title))
                    y = PlainText.Draw(g, dashboard.Title, Font, brush, y);
                foreach (PieDashboardItem item in dashboard.Items)
                    y = PlainText.Draw(g, "Pie " + item.Name + " (" + (item.DataSource == null ? "" : item.DataSource.ComponentName) + "): "
                        + Members(item.Values.ConvertAll(m => m.DataMember)) + " by " + Members(item.Arguments.ConvertAll(d => d.DataMember))
                        + " / " + Members(item.SeriesDimensions.ConvertAll(d => d.DataMember)), Font, brush, y);
                foreach (DataSource ds in dashboard.DataSources)
                {
                    MsSqlConnectionParameters c = ds.ConnectionParameters;
                    y = PlainText.Draw(g, ds.ComponentName + (c == null ? "" : " (" + c.ServerName + ", " + c.DatabaseName + ", " + c.UserName + ")"), Font, brush, y);
                    foreach (string row in Rows(ds.Data))
                        y = PlainText.Draw(g, row, Font, brush, y, 1);
                }
            }
        }

        private static string Members(List<string> names)
        {
            return string.Join(", ", names.ToArray());
        }

        private static IEnumerable<string> Rows(object data)
        {
            DataTable table = data as DataTable;
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                    yield return string.Join(" | ", Array.ConvertAll(row.ItemArray, Convert.ToString));
            }
            else if (data is IEnumerable && !(data is string))
            {
                foreach (object o in (IEnumerable)data)
                    yield return Convert.ToString(o);
            }
        }
    }
}
