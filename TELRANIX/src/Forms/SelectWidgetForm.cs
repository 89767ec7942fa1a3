/*
 * Dialog showing the given grid rows as a checklist of widget names and returning the checked
 * rows; item i stands for row i of the list passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELRANIX.Forms
{
    /// <summary>
    /// انتخاب ابزارکهایی که با ابزارک مرجع تراز می‌شوند
    /// </summary>
    public class SelectWidgetForm : Form
    {
        private const int CLMN_WIDGET_NAME = 1;

        private Label lblWidgets;
        private CheckedListBox lstWidgets;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The caller's list is kept, not copied, so checked indices match rows only while it stays
        /// unchanged.
        /// </summary>
        private List<DataGridViewRow> _Rows;

        /// <param name="rows">ردیفهای ابزارکهای برگه در فرم پیکربندی برگه‌ها</param>
        public SelectWidgetForm(List<DataGridViewRow> rows)
        {
            InitializeComponent();
            _Rows = rows;
            // Names come from column 1 of each row; list items follow row order.
            foreach (DataGridViewRow row in rows)
                lstWidgets.Items.Add(row.Cells[CLMN_WIDGET_NAME].Value);
        }

        public List<DataGridViewRow> SelectedRows
        {
            get
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                // CheckedIndices yields ascending indices, so rows come back in list order.
                foreach (int index in lstWidgets.CheckedIndices)
                    rows.Add(_Rows[index]);
                return rows;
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
            this.lblWidgets = new System.Windows.Forms.Label();
            this.lstWidgets = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWidgets
            // 
            this.lblWidgets.Location = new System.Drawing.Point(12, 9);
            this.lblWidgets.Name = "lblWidgets";
            this.lblWidgets.Size = new System.Drawing.Size(336, 18);
            this.lblWidgets.Text = "ابزارکهایی که تراز می‌شوند:";
            // 
            // lstWidgets
            // 
            this.lstWidgets.CheckOnClick = true;
            this.lstWidgets.Location = new System.Drawing.Point(12, 30);
            this.lstWidgets.Name = "lstWidgets";
            this.lstWidgets.Size = new System.Drawing.Size(336, 196);
            this.lstWidgets.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(273, 235);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectWidgetForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 270);
            this.Controls.Add(this.lblWidgets);
            this.Controls.Add(this.lstWidgets);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectWidgetForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تراز کردن";
            this.ResumeLayout(false);
        }
    }
}
