/*
 * Shows the owner calendar's EventTable in a read-only grid. It copies the columns and rows into a
 * new local table, passing every string cell through GetUnicodeString, and the column headers too
 * in Latin mode only.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Calendar
{
    /// <summary>
    /// Read-only list of the double-clicked day's events: every column of the owner's EventTable.
    /// Text cells are shown as the grid shows event titles, through GetUnicodeString.
    /// </summary>
    public class ShowEventDay : Form
    {
        private Calendar _Owner;
        private DataGridView dgvEvents;
        private Button btnClose;

        public ShowEventDay(Calendar owner)
        {
            _Owner = owner;
            InitializeComponent();

            DataTable table = new DataTable();
            // The mode is read once, so every header follows the same choice.
            bool latin = DotNetPluginCommon.LanlafenAPI.IsLanlafenInLatinMode();
            foreach (DataColumn column in _Owner.EventTable.Columns)
                table.Columns.Add(latin ? RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString(column.ColumnName) : column.ColumnName,
                    column.DataType);
            foreach (DataRow row in _Owner.EventTable.Rows)
            {
                object[] values = row.ItemArray;
                for (int i = 0; i < values.Length; i++)
                    if (values[i] is string)
                        values[i] = RenvolioStringUtility.RenvolioStringUtility.GetUnicodeString((string)values[i]);
                // ItemArray returns a separate array of the row's values, so converting it changes
                // only the copy shown here.
                table.Rows.Add(values);
            }
            dgvEvents.DataSource = table;
        }

        private void InitializeComponent()
        {
            this.dgvEvents = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEvents
            // 
            this.dgvEvents.AllowUserToAddRows = false;
            this.dgvEvents.AllowUserToDeleteRows = false;
            this.dgvEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEvents.Location = new System.Drawing.Point(12, 12);
            this.dgvEvents.Name = "dgvEvents";
            this.dgvEvents.ReadOnly = true;
            this.dgvEvents.RowHeadersVisible = false;
            this.dgvEvents.Size = new System.Drawing.Size(460, 210);
            this.dgvEvents.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(12, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "بستن";
            // 
            // ShowEventDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 265);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvEvents);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowEventDay";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvents)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
