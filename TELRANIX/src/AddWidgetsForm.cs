/*
 * Lists the widget types the current user has a right to in a single-column grid and shows the
 * image, description and library of the current row. Load fills the rows and keeps each widget's
 * Type in the row Tag. ShowCurrentRow and SelectedWidgets read those Tags back, so the Tag is the
 * only link between a row and its widget.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DotNetPluginCommon;

namespace TELRANIX
{
    public partial class AddWidgetsForm : Form
    {
        #region "Constructor"

        public AddWidgetsForm()
        {
            InitializeComponent();
        }

        #endregion

        #region "Control Event Handlers"

        private void AddWidgetsForm_Load(object sender, EventArgs e)
        {
            WidgetManager.MakeSureAllWidgetsAreLoaded();

            foreach (int key in WidgetManager.Widgets.Keys)
            {
                // A key for which SEC_GetRight returns false gets no row.
                if (!LanlafenAPI.SEC_GetRight(1000, key, 0))
                    continue;

                Type widget = WidgetManager.Widgets[key];
                // Keys whose Type is null are skipped, so every row's Tag holds a non-null Type.
                if (widget != null)
                {
                    int rowIndex = grdWidgets.Rows.Add();
                    grdWidgets.Rows[rowIndex].Cells[CLMN_WDGT].Value =
                        WidgetManager.GetWidgetName(widget);
                    grdWidgets.Rows[rowIndex].Tag = widget;
                }
            }

            // Shows details for whichever row is current after filling; with no rows the image and
            // labels stay empty.
            ShowCurrentRow();
        }

        private void grdWidgets_CurrentCellChanged(object sender, EventArgs e)
        {
            ShowCurrentRow();
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Returns one Type per selected row, or an empty array when nothing is selected; the
        /// caller reads this after the dialog closes with OK.
        /// </summary>
        public Type[] SelectedWidgets
        {
            get
            {
                List<Type> widgets = new List<Type>();
                foreach (DataGridViewRow row in grdWidgets.SelectedRows)
                {
                    widgets.Add(row.Tag as Type);
                }

                return widgets.ToArray();
            }
        }

        #endregion

        #region "Private Helper Methods"

        private void ShowCurrentRow()
        {
            // With no current row the previous image and texts are left as they were rather than
            // cleared.
            if (grdWidgets.CurrentRow != null)
            {
                Type widget = grdWidgets.CurrentRow.Tag as Type;
                if (widget != null)
                {
                    pbxWidgetImage.Image = WidgetManager.GetWidgetImage(widget);
                    lblWidgetDesc.Text = WidgetManager.GetWidgetDescription(widget);
                    lblLibName.Text = WidgetManager.GetWidgetLibrary(widget);
                }
            }
        }

        #endregion
    }
}
