// Stands in for DevExpress.XtraGrid (the DevExpress grid), which is not served here. Only the types and members
// that the project's code uses. GridControl shows its DataSource in a read-only DataGridView.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            // The grid stays read-only whatever the GridView's OptionsBehavior says, whereas in
            // DevExpress Editable and ReadOnly decide whether cells can be edited.
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            Controls.Add(grid);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                GridView view = value as GridView;
                if (view != null)
                    view.GridControl = this;
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; grid.DataSource = value; }
        }

        public void BeginUpdate()
        {
            grid.SuspendLayout();
        }

        public void EndUpdate()
        {
            grid.ResumeLayout();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public int LeftCoord { get; set; }
        public GridControl GridControl { get; set; }
        public string GroupPanelText { get; set; }
        public string Name { get; set; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        // One column per column of the DataTable bound to the grid, named "col" + the column name.
        public void PopulateColumns()
        {
            Columns.Clear();
            // Any DataSource other than a DataTable leaves no columns in this stub, whereas
            // DevExpress also builds columns from other lists and binding sources.
            DataTable table = GridControl == null ? null : GridControl.DataSource as DataTable;
            if (table == null)
                return;
            foreach (DataColumn column in table.Columns)
                Columns.Add(new GridColumn(this, "col" + column.ColumnName, Columns.Count));
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoUpdateTotalSummary { get; set; }
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly GridView view;

        internal GridColumn(GridView view, string name, int visibleIndex)
        {
            this.view = view;
            Name = name;
            VisibleIndex = visibleIndex;
        }

        public string Name { get; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public int GroupIndex { get; set; } = -1;

        // Groups by this column at the next free grouping level.
        public void Group()
        {
            // Only GroupIndex changes in this stub and the DataGridView shows no groups, whereas
            // DevExpress groups the rows by this column.
            if (GroupIndex >= 0)
                return;
            int level = 0;
            foreach (GridColumn column in view.Columns)
                if (column.GroupIndex >= 0)
                    level++;
            GroupIndex = level;
        }
    }
}
