/*
 * Designer half of the widget: creates a DevExpress dashboard viewer that fills the control and a
 * small auto-sized label anchored near the top, wires the viewer's DataLoading and Load handlers,
 * and disposes the component container.
 */
namespace ValneLix
{
    partial class LanvoVo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dashboardViewer1 = new DevExpress.XtraDashboard.DashboardViewer(this.components);
            this.lblUpdateTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardViewer1
            // 
            this.dashboardViewer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dashboardViewer1.Appearance.Options.UseBackColor = true;
            this.dashboardViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer1.Location = new System.Drawing.Point(0, 0);
            this.dashboardViewer1.Name = "dashboardViewer1";
            this.dashboardViewer1.Size = new System.Drawing.Size(529, 442);
            this.dashboardViewer1.TabIndex = 0;
            this.dashboardViewer1.DataLoading += new DevExpress.XtraDashboard.DataLoadingEventHandler(this.dashboardViewer1_DataLoading);
            this.dashboardViewer1.Load += new System.EventHandler(this.dashboardViewer1_Load);
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblUpdateTime.AutoSize = true;
            this.lblUpdateTime.BackColor = System.Drawing.Color.White;
            this.lblUpdateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateTime.Location = new System.Drawing.Point(220, 15);
            this.lblUpdateTime.Name = "lblUpdateTime";
            this.lblUpdateTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUpdateTime.Size = new System.Drawing.Size(0, 13);
            this.lblUpdateTime.TabIndex = 1;
            this.lblUpdateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LanvoVo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblUpdateTime);
            this.Controls.Add(this.dashboardViewer1);
            this.Name = "LanvoVo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(529, 442);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
