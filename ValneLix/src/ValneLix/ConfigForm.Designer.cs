namespace ValneLix
{
    partial class ConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblReport = new System.Windows.Forms.Label();
            this.txtUserReportName = new System.Windows.Forms.TextBox();
            this.btnSelectUserReport = new System.Windows.Forms.Button();
            this.btnParameterValues = new System.Windows.Forms.Button();
            this.chkUpdate = new System.Windows.Forms.CheckBox();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.numericUpdate = new System.Windows.Forms.NumericUpDown();
            this.lblMinute = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReport
            // 
            this.lblReport.AutoSize = true;
            this.lblReport.Location = new System.Drawing.Point(402, 15);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(41, 13);
            this.lblReport.TabIndex = 0;
            this.lblReport.Text = "گزارش:";
            // 
            // txtUserReportName
            // 
            this.txtUserReportName.Location = new System.Drawing.Point(46, 12);
            this.txtUserReportName.Name = "txtUserReportName";
            this.txtUserReportName.ReadOnly = true;
            this.txtUserReportName.Size = new System.Drawing.Size(345, 21);
            this.txtUserReportName.TabIndex = 1;
            // 
            // btnSelectUserReport
            // 
            this.btnSelectUserReport.Location = new System.Drawing.Point(6, 11);
            this.btnSelectUserReport.Name = "btnSelectUserReport";
            this.btnSelectUserReport.Size = new System.Drawing.Size(34, 23);
            this.btnSelectUserReport.TabIndex = 2;
            this.btnSelectUserReport.Text = "...";
            this.btnSelectUserReport.UseVisualStyleBackColor = true;
            this.btnSelectUserReport.Click += new System.EventHandler(this.btnSelectUserReport_Click);
            // 
            // btnParameterValues
            // 
            this.btnParameterValues.Location = new System.Drawing.Point(189, 42);
            this.btnParameterValues.Name = "btnParameterValues";
            this.btnParameterValues.Size = new System.Drawing.Size(202, 23);
            this.btnParameterValues.TabIndex = 3;
            this.btnParameterValues.Text = "مقادیر پارامترها";
            this.btnParameterValues.UseVisualStyleBackColor = true;
            this.btnParameterValues.Click += new System.EventHandler(this.btnParameterValues_Click);
            // 
            // chkUpdate
            // 
            this.chkUpdate.AutoSize = true;
            this.chkUpdate.Location = new System.Drawing.Point(325, 80);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new System.Drawing.Size(118, 17);
            this.chkUpdate.TabIndex = 4;
            this.chkUpdate.Text = "به روز رسانی خودکار";
            this.chkUpdate.UseVisualStyleBackColor = true;
            this.chkUpdate.CheckedChanged += new System.EventHandler(this.chkUpdate_CheckedChanged);
            // 
            // lblUpdate
            // 
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.Location = new System.Drawing.Point(226, 81);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(93, 13);
            this.lblUpdate.TabIndex = 5;
            this.lblUpdate.Text = "دوره به روز رسانی:";
            this.lblUpdate.Visible = false;
            // 
            // numericUpdate
            // 
            this.numericUpdate.Location = new System.Drawing.Point(130, 79);
            this.numericUpdate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpdate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpdate.Name = "numericUpdate";
            this.numericUpdate.Size = new System.Drawing.Size(92, 21);
            this.numericUpdate.TabIndex = 6;
            this.numericUpdate.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpdate.Visible = false;
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(93, 83);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(33, 13);
            this.lblMinute.TabIndex = 7;
            this.lblMinute.Text = "دقیقه";
            this.lblMinute.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(89, 121);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(8, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 152);
            this.Controls.Add(this.lblReport);
            this.Controls.Add(this.txtUserReportName);
            this.Controls.Add(this.btnSelectUserReport);
            this.Controls.Add(this.btnParameterValues);
            this.Controls.Add(this.chkUpdate);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.numericUpdate);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظیمات گزارش سفارشی کاربر";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblReport;
        private System.Windows.Forms.TextBox txtUserReportName;
        private System.Windows.Forms.Button btnSelectUserReport;
        private System.Windows.Forms.Button btnParameterValues;
        private System.Windows.Forms.CheckBox chkUpdate;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.NumericUpDown numericUpdate;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
