/*
 * Dialog listing installable widget types from one library, or from every installed library when
 * the name is empty, one checkbox row per widget. Each row keeps its Type in Tag and its library
 * in the third column, and SelectedWidgets maps each still-checked type to its library.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELRANIX
{
    /// <summary>
    /// انتخاب ابزارکهای نصب نشدۀ یک کتابخانه، یا همۀ کتابخانه‌های نصب شده، برای نصب
    /// </summary>
    public class InstallWidgetsForm : Form
    {
        /// <summary>
        /// Column indices must follow the order the three columns are added to the grid.
        /// </summary>
        private const int CLMN_INSTALL = 0;
        private const int CLMN_NAME = 1;
        private const int CLMN_LIB = 2;

        private DataGridView grdWidgets;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <param name="libName">نام فایل کتابخانه؛ رشتۀ خالی یعنی همۀ کتابخانه‌های نصب شده</param>
        public InstallWidgetsForm(string libName)
        {
            InitializeComponent();

            // Null is treated like empty, since IsNullOrEmpty tests both.
            string[] libs = string.IsNullOrEmpty(libName) ? WidgetManager.InstalledLibraries : new string[] { libName };
            foreach (string lib in libs)
            {
                foreach (Type widget in WidgetManager.InstallableWidgets(lib))
                {
                    // Rows start checked, so everything is installed unless the user unticks it;
                    // Add returns the new row's index for tagging.
                    int idx = grdWidgets.Rows.Add(true, WidgetManager.GetWidgetName(widget), lib);
                    grdWidgets.Rows[idx].Tag = widget;
                }
            }
        }

        /// <summary>
        /// Checked widget types, each with the library file it comes from.
        /// </summary>
        public IDictionary<Type, string> SelectedWidgets
        {
            get
            {
                Dictionary<Type, string> widgets = new Dictionary<Type, string>();
                // Each row was added with true, so the checkbox value is a bool to cast.
                foreach (DataGridViewRow row in grdWidgets.Rows)
                    if ((bool)row.Cells[CLMN_INSTALL].Value)
                        widgets.Add(row.Tag as Type, row.Cells[CLMN_LIB].Value.ToString());
                return widgets;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdWidgets = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).BeginInit();
            this.SuspendLayout();
            // 
            // grdWidgets
            // 
            this.grdWidgets.AllowUserToAddRows = false;
            this.grdWidgets.AllowUserToDeleteRows = false;
            this.grdWidgets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdWidgets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdWidgets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.grdWidgets.Location = new System.Drawing.Point(12, 12);
            this.grdWidgets.Name = "grdWidgets";
            this.grdWidgets.RowHeadersVisible = false;
            this.grdWidgets.Size = new System.Drawing.Size(456, 246);
            this.grdWidgets.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "نصب";
            this.Column1.Name = "Column1";
            this.Column1.Width = 40;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "ابزارک";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column3.HeaderText = "کتابخانه";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(393, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(312, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // InstallWidgetsForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.grdWidgets);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "InstallWidgetsForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "نصب ابزارک";
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
