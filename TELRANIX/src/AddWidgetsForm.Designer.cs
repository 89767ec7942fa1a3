namespace TELRANIX
{
    partial class AddWidgetsForm
    {
        private System.Windows.Forms.DataGridView grdWidgets;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlWidgets;
        private System.Windows.Forms.PictureBox pbxWidgetImage;
        private System.Windows.Forms.Label lblWidgetDesc;
        private System.Windows.Forms.Label lblLibName;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdWidgets = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlWidgets = new System.Windows.Forms.Panel();
            this.lblLibName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pbxWidgetImage = new System.Windows.Forms.PictureBox();
            this.lblWidgetDesc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).BeginInit();
            this.pnlWidgets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWidgetImage)).BeginInit();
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
            this.Column2});
            this.grdWidgets.Location = new System.Drawing.Point(384, 0);
            this.grdWidgets.Name = "grdWidgets";
            this.grdWidgets.ReadOnly = true;
            this.grdWidgets.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.grdWidgets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdWidgets.Size = new System.Drawing.Size(368, 398);
            this.grdWidgets.TabIndex = 5;
            this.grdWidgets.CurrentCellChanged += new System.EventHandler(this.grdWidgets_CurrentCellChanged);
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "ابزارک";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(586, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlWidgets
            // 
            this.pnlWidgets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWidgets.Controls.Add(this.lblLibName);
            this.pnlWidgets.Controls.Add(this.btnCancel);
            this.pnlWidgets.Controls.Add(this.btnOK);
            this.pnlWidgets.Location = new System.Drawing.Point(0, 400);
            this.pnlWidgets.Name = "pnlWidgets";
            this.pnlWidgets.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlWidgets.Size = new System.Drawing.Size(752, 37);
            this.pnlWidgets.TabIndex = 6;
            // 
            // lblLibName
            // 
            this.lblLibName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLibName.AutoSize = true;
            this.lblLibName.Location = new System.Drawing.Point(3, 12);
            this.lblLibName.Name = "lblLibName";
            this.lblLibName.Size = new System.Drawing.Size(0, 13);
            this.lblLibName.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(667, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // pbxWidgetImage
            // 
            this.pbxWidgetImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxWidgetImage.Location = new System.Drawing.Point(0, 0);
            this.pbxWidgetImage.Name = "pbxWidgetImage";
            this.pbxWidgetImage.Size = new System.Drawing.Size(384, 256);
            this.pbxWidgetImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxWidgetImage.TabIndex = 7;
            this.pbxWidgetImage.TabStop = false;
            // 
            // lblWidgetDesc
            // 
            this.lblWidgetDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWidgetDesc.BackColor = System.Drawing.SystemColors.Window;
            this.lblWidgetDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWidgetDesc.Location = new System.Drawing.Point(0, 258);
            this.lblWidgetDesc.Name = "lblWidgetDesc";
            this.lblWidgetDesc.Size = new System.Drawing.Size(383, 139);
            this.lblWidgetDesc.TabIndex = 8;
            // 
            // AddWidgetsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(752, 437);
            this.Controls.Add(this.lblWidgetDesc);
            this.Controls.Add(this.pbxWidgetImage);
            this.Controls.Add(this.grdWidgets);
            this.Controls.Add(this.pnlWidgets);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AddWidgetsForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ابزارک جدید";
            this.Load += new System.EventHandler(this.AddWidgetsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).EndInit();
            this.pnlWidgets.ResumeLayout(false);
            this.pnlWidgets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWidgetImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private static int CLMN_WDGT = 0;
    }
}
