namespace TELRANIX
{
    partial class AdministrateForm
    {
        private System.Windows.Forms.ToolStrip tblWidgets;
        private System.Windows.Forms.ToolStripButton btnInstallLibrary;
        private System.Windows.Forms.ToolStripButton btnUninstallLibrary;
        private System.Windows.Forms.StatusStrip stsBar;
        private System.Windows.Forms.DataGridView grdWidgets;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton btnInstallWidget;
        private System.Windows.Forms.ToolStripButton btnUnInstallWidget;
        private System.Windows.Forms.ToolStripButton btnReInstallWidgets;
        private System.Windows.Forms.ToolStripButton btnAccessRights;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdministrateForm));
            this.tblWidgets = new System.Windows.Forms.ToolStrip();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.stsBar = new System.Windows.Forms.StatusStrip();
            this.grdWidgets = new System.Windows.Forms.DataGridView();
            this.btnInstallLibrary = new System.Windows.Forms.ToolStripButton();
            this.btnUninstallLibrary = new System.Windows.Forms.ToolStripButton();
            this.btnInstallWidget = new System.Windows.Forms.ToolStripButton();
            this.btnReInstallWidgets = new System.Windows.Forms.ToolStripButton();
            this.btnUnInstallWidget = new System.Windows.Forms.ToolStripButton();
            this.btnAccessRights = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tblWidgets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).BeginInit();
            this.SuspendLayout();
            // 
            // tblWidgets
            // 
            this.tblWidgets.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblWidgets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tblWidgets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnInstallLibrary,
            this.btnUninstallLibrary,
            this.sep1,
            this.btnInstallWidget,
            this.btnReInstallWidgets,
            this.btnUnInstallWidget,
            this.toolStripSeparator1,
            this.btnAccessRights});
            this.tblWidgets.Location = new System.Drawing.Point(0, 0);
            this.tblWidgets.Name = "tblWidgets";
            this.tblWidgets.Size = new System.Drawing.Size(687, 25);
            this.tblWidgets.TabIndex = 0;
            this.tblWidgets.Text = "نوار ابزار";
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 25);
            // 
            // stsBar
            // 
            this.stsBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stsBar.Location = new System.Drawing.Point(0, 438);
            this.stsBar.Name = "stsBar";
            this.stsBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.stsBar.Size = new System.Drawing.Size(687, 22);
            this.stsBar.TabIndex = 1;
            this.stsBar.Text = "نوار و ضعیت";
            // 
            // grdWidgets
            // 
            this.grdWidgets.AllowUserToAddRows = false;
            this.grdWidgets.AllowUserToDeleteRows = false;
            this.grdWidgets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdWidgets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWidgets.Location = new System.Drawing.Point(0, 25);
            this.grdWidgets.Name = "grdWidgets";
            this.grdWidgets.ReadOnly = true;
            this.grdWidgets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdWidgets.Size = new System.Drawing.Size(687, 435);
            this.grdWidgets.TabIndex = 2;
            // 
            // btnInstallLibrary
            // 
            this.btnInstallLibrary.Image = global::TELRANIX.Properties.Resources.gearadd16;
            this.btnInstallLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInstallLibrary.Name = "btnInstallLibrary";
            this.btnInstallLibrary.Size = new System.Drawing.Size(93, 22);
            this.btnInstallLibrary.Text = "نصب کتابخانه";
            this.btnInstallLibrary.Click += new System.EventHandler(this.btnInstallLibrary_Click);
            // 
            // btnUninstallLibrary
            // 
            this.btnUninstallLibrary.Image = global::TELRANIX.Properties.Resources.geardel16;
            this.btnUninstallLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUninstallLibrary.Name = "btnUninstallLibrary";
            this.btnUninstallLibrary.Size = new System.Drawing.Size(95, 22);
            this.btnUninstallLibrary.Text = "حذف کتابخانه";
            this.btnUninstallLibrary.Click += new System.EventHandler(this.btnUninstallLibrary_Click);
            // 
            // btnInstallWidget
            // 
            this.btnInstallWidget.Image = global::TELRANIX.Properties.Resources.wdgtadd16;
            this.btnInstallWidget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInstallWidget.Name = "btnInstallWidget";
            this.btnInstallWidget.Size = new System.Drawing.Size(83, 22);
            this.btnInstallWidget.Text = "نصب ابزارک";
            this.btnInstallWidget.Click += new System.EventHandler(this.btnInstallWidget_Click);
            // 
            // btnReInstallWidgets
            // 
            this.btnReInstallWidgets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReInstallWidgets.Image = global::TELRANIX.Properties.Resources.ref16;
            this.btnReInstallWidgets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReInstallWidgets.Name = "btnReInstallWidgets";
            this.btnReInstallWidgets.Size = new System.Drawing.Size(23, 22);
            this.btnReInstallWidgets.Text = "نصب مجدد ابزارکهای انتخاب شده";
            this.btnReInstallWidgets.Click += new System.EventHandler(this.btnReInstallWidgets_Click);
            // 
            // btnUnInstallWidget
            // 
            this.btnUnInstallWidget.Image = global::TELRANIX.Properties.Resources.wdgtdel16;
            this.btnUnInstallWidget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnInstallWidget.Name = "btnUnInstallWidget";
            this.btnUnInstallWidget.Size = new System.Drawing.Size(85, 22);
            this.btnUnInstallWidget.Text = "حذف ابزارک";
            this.btnUnInstallWidget.Click += new System.EventHandler(this.btnUnInstallWidget_Click);
            // 
            // btnAccessRights
            // 
            this.btnAccessRights.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAccessRights.Image = global::TELRANIX.Properties.Resources.acccontrol;
            this.btnAccessRights.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAccessRights.Name = "btnAccessRights";
            this.btnAccessRights.Size = new System.Drawing.Size(23, 22);
            this.btnAccessRights.Text = "مدیریت دسترسیها";
            this.btnAccessRights.Click += new System.EventHandler(this.btnAccessRights_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // AdministrateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(687, 460);
            this.Controls.Add(this.stsBar);
            this.Controls.Add(this.grdWidgets);
            this.Controls.Add(this.tblWidgets);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "AdministrateForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مدیریت ابزارکهای داشبورد";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdministrateForm_FormClosing);
            this.Load += new System.EventHandler(this.AdministrateForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AdministrateForm_KeyDown);
            this.tblWidgets.ResumeLayout(false);
            this.tblWidgets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWidgets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
