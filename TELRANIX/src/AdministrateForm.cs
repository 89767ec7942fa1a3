/*
 * Administers installed dashboard widgets: a grid lists every loaded widget's code, name and
 * library, and toolbar buttons install or remove libraries and widgets, reinstall selected
 * widgets, or open the access-rights form. LoadWidgets rebuilds the grid from
 * WidgetManager.Widgets at load and after each change. The window's bounds and maximized state are
 * read from WidgetOptionsAPI on load and written back on closing, both keyed by the form's type
 * name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DotNetPluginCommon;

namespace TELRANIX
{
    public partial class AdministrateForm : Form
    {
        /// <summary>
        /// These indexes address both the values array in LoadWidgets and the bound grid columns,
        /// so they must follow the order in which LoadWidgets adds the DataTable columns;
        /// CLMN_COUNT sizes that array.
        /// </summary>
        private const int CLMN_CODE = 0;
        private const int CLMN_NAME = 1;
        private const int CLMN_LIB = 2;
        private const int CLMN_COUNT = 3;

        #region "Constructor"

        public AdministrateForm()
        {
            InitializeComponent();
        }

        #endregion

        #region "Control Event Handlers"

        private void AdministrateForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // DoEvents lets the wait cursor be painted before the loading work blocks the UI
            // thread.
            Application.DoEvents();

            RetrieveWindowPosition();
            LoadWidgets();

            Cursor.Current = Cursors.Default;
        }

        private void AdministrateForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches this handler even when the grid
            // has focus.
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }

        private void AdministrateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including one started by Escape, so the last bounds are always
            // saved.
            SaveWindowPosition();
        }

        #endregion

        #region "Button Event Handlers"

        /// <summary>
        /// Each chosen file is first installed as a library; only on success is the widget
        /// selection dialog opened for that file, so a failed library is reported and the loop
        /// moves to the next file.
        /// </summary>
        private void btnInstallLibrary_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            using (InstallWidgetLibForm DLL = new InstallWidgetLibForm(WidgetManager.InstallableLibraries, false))
            {
                if (DLL.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string file in DLL.SelectedFiles)
                    {                       
                        if (!WidgetManager.InstallLibrary(file))
                        {
                            LanlafenMessageBox.Show("نصب کتابخانه با خطا مواجه شد.", "خطا");
                            continue;
                        }

                        DoInstallWidget(file);
                    }
                }
            }

            Cursor = Cursors.Default;
        }

        private void btnInstallWidget_Click(object sender, EventArgs e)
        {
            DoInstallWidget(string.Empty);
        }

        private void btnReInstallWidgets_Click(object sender, EventArgs e)
        {
            // Answering No returns before any widget is touched.
            if (LanlafenMessageBox.Show("نصب مجدد ابزارکها تنها برای اعمال تغییرات در مدیریت گروهها و دسترسیها لازم می شود" + "\n"
                 + "و بر نحوۀ عملکرد آنها تأثیر ندارد." + "\n"
                 + "آیا ادامه می دهید؟", "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            bool reinstalled = false;
            // Each selected row is reinstalled by the code in its first column; a failure shows
            // that row's name and the loop continues. Example: three rows selected and one fails
            // gives one error box and then the success notice.
            foreach (DataGridViewRow row in grdWidgets.SelectedRows)
            {
                if (!WidgetManager.ReInstallWidget((int)row.Cells[CLMN_CODE].Value))
                {
                    LanlafenMessageBox.Show(string.Format("نصب مجدد ابزارک {0} با خطا مواجه شد.",
                        row.Cells[CLMN_NAME].Value.ToString()), "خطا");
                }
                else
                {
                    reinstalled = true;
                }
            }

            if (reinstalled)
                LanlafenMessageBox.Show("نصب مجدد ابزارکهای انتخاب شده با موفقیت انجام شد.", "اعلان");
        }

        private void btnUninstallLibrary_Click(object sender, EventArgs e)
        {
            using (InstallWidgetLibForm DLL = new InstallWidgetLibForm(WidgetManager.InstalledLibraries, true))
            {
                if (DLL.ShowDialog(this) == DialogResult.OK)
                {
                    // Answering No returns from inside the using block, so the LoadWidgets call at
                    // the end is skipped; a cancelled file dialog still reloads the grid.
                    if (LanlafenMessageBox.Show("حذف یک کتابخانه باعث از کار افتادن تمام ابزارکهای داخل آن برای تمام کاربران می‌شود." + "\n"
                         + "آیا از این کار اطمینان دارید؟", "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    bool removed = false;
                    foreach (string file in DLL.SelectedFiles)
                    {
                        if (!WidgetManager.UnInstallLibrary(file))
                        {
                            LanlafenMessageBox.Show(string.Format("حذف کتابخانه {0} با خطا مواجه شد.", file), "خطا");
                        }
                        else
                        {
                            removed = true;
                        }
                    }

                    // The notice is shown once however many libraries were removed, and only if at
                    // least one removal succeeded.
                    if (removed)
                        LanlafenMessageBox.Show("نمونه\u200Cهای احتمالی از کتابخانه\u200Cها و ابزارکهای حذف شده روی برگه\u200Cها در اجرای بعدی برنامه ظاهر نخواهند شد.", "اعلان");
                }
            }

            LoadWidgets();
        }

        private void btnUnInstallWidget_Click(object sender, EventArgs e)
        {
            if (LanlafenMessageBox.Show("حذف یک ابزارک باعث از کار افتادن تمام نمونه‌های آن برای تمام کاربران می‌شود." + "\n"
                 + "آیا از این کار اطمینان دارید؟", "تأییدیه", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            bool removed = false;
            // Rows are removed one by one; failures are reported by name without stopping the
            // rest, and the grid is reloaded afterwards even if every removal failed.
            foreach (DataGridViewRow row in grdWidgets.SelectedRows)
            {
                if (!WidgetManager.UnInstallWidget((int)row.Cells[CLMN_CODE].Value))
                {
                    LanlafenMessageBox.Show(string.Format("حذف ابزارک {0} با خطا مواجه شد.",
                        row.Cells[CLMN_NAME].Value.ToString()), "خطا");
                }
                else
                {
                    removed = true;
                }
            }

            if (removed)
                LanlafenMessageBox.Show("نمونه\u200Cهای احتمالی از کتابخانه\u200Cها و ابزارکهای حذف شده روی برگه\u200Cها در اجرای بعدی برنامه ظاهر نخواهند شد.", "اعلان");

            LoadWidgets();
        }

        private void btnAccessRights_Click(object sender, EventArgs e)
        {
            LanlafenAPI.DoShowForm(LanlafenSubsystem.None, LanlafenForm.AccessLevel, 0, 0, null);
        }

        #endregion

        #region "Private Helper Methods"

        /// <summary>
        /// Builds a new DataTable on every call and replaces the grid's DataSource, so the previous
        /// selection is lost. A key whose Type is null still gets a row with its code only, leaving
        /// name and library empty, unlike AddWidgetsForm, which skips such keys.
        /// </summary>
        private void LoadWidgets()
        {
            DataTable widgets = new DataTable();
            widgets.BeginInit();
            widgets.Columns.Add("کد", typeof(int));
            widgets.Columns.Add("نام", typeof(string));
            widgets.Columns.Add("کتابخانه", typeof(string));          
            widgets.EndInit();

            // BeginLoadData suspends notifications and constraint checks while the rows are added;
            // EndLoadData restores them.
            widgets.BeginLoadData();

            WidgetManager.MakeSureAllWidgetsAreLoaded();

            foreach (int key in WidgetManager.Widgets.Keys)
            {
                DataRow dataRow = widgets.NewRow();
                object[] values = new object[CLMN_COUNT];
                values[CLMN_CODE] = key;

                Type widget = WidgetManager.Widgets[key];
                if (widget != null)
                {
                    values[CLMN_LIB] = WidgetManager.GetWidgetLibrary(widget);
                    values[CLMN_NAME] = WidgetManager.GetWidgetName(widget);
                }

                dataRow.ItemArray = values;

                widgets.Rows.Add(dataRow);
            }
            widgets.EndLoadData();

            grdWidgets.DataSource = widgets;

            // The grid columns are generated by the DataSource binding, so their widths and size
            // modes can only be set after binding.
            grdWidgets.Columns[CLMN_CODE].Width = 50;
            grdWidgets.Columns[CLMN_CODE].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            grdWidgets.Columns[CLMN_NAME].Width = 100;
            grdWidgets.Columns[CLMN_NAME].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdWidgets.Columns[CLMN_LIB].Width = 100;
            grdWidgets.Columns[CLMN_LIB].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        /// <summary>
        /// SelectedWidgets maps each chosen Type to the value passed with it to InstallWidget. The
        /// grid reloads only if at least one install succeeds; for example, two selected with one
        /// success gives result 1 and a reload.
        /// </summary>
        private void DoInstallWidget(string libName)
        {
            using (InstallWidgetsForm widgets = new InstallWidgetsForm(libName))
            {
                if (widgets.ShowDialog(this) == DialogResult.OK)
                {
                    int result = 0;
                    foreach (Type widget in widgets.SelectedWidgets.Keys)
                    {
                        if (WidgetManager.InstallWidget(widgets.SelectedWidgets[widget], widget))
                            result++;
                    }

                    if (result > 0)
                        LoadWidgets();
                }
            }
        }

        private void RetrieveWindowPosition()
        {
            WidgetOptionsAPI options = new WidgetOptionsAPI(GetType().Name, true, true);
            int x = options.GetIntegerOptionValue("LocationX", -1000);
            // -1000 marks a missing LocationX, meaning no bounds were saved yet, so the form stays
            // centered. Otherwise the saved location is used, with size defaults of 700 by 500 for
            // missing values.
            if (x == -1000)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                int y = options.GetIntegerOptionValue("LocationY", 0);
                Location = new System.Drawing.Point(x, y);


                Size = new System.Drawing.Size(
                    options.GetIntegerOptionValue("SizeWidth", 700),
                    options.GetIntegerOptionValue("SizeHeight", 500));
            }

            // The maximized state is applied whether or not bounds were found.
            WindowState = options.GetBooleanOptionValue("Maximized", false)
                ? FormWindowState.Maximized
                : FormWindowState.Normal;
        }

        private void SaveWindowPosition()
        {
            // Uses the same type-name key as RetrieveWindowPosition, so both methods read and
            // write one set of options.
            WidgetOptionsAPI options = new WidgetOptionsAPI(GetType().Name, true, true);

            // Bounds are stored only in the normal state, so maximized or minimized bounds never
            // overwrite the last normal bounds.
            if (WindowState == FormWindowState.Normal)
            {
                options.UpdateOptionValue("LocationX", Location.X);
                options.UpdateOptionValue("LocationY", Location.Y);
                options.UpdateOptionValue("SizeWidth", Size.Width);
                options.UpdateOptionValue("SizeHeight", Size.Height);
            }

            // Written on every close, so closing while minimized stores false and the form next
            // opens in the normal state.
            options.UpdateOptionValue("Maximized", (WindowState == FormWindowState.Maximized));
        }
        #endregion
    }
}
