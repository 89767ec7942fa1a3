namespace GarraVo
{
    partial class TadbirCommandsNavBar
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nvBrC = new DevExpress.XtraNavBar.NavBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.nvBrC)).BeginInit();
            this.SuspendLayout();
            // 
            // nvBrC
            // 
            this.nvBrC.ActiveGroup = null;
            this.nvBrC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nvBrC.Location = new System.Drawing.Point(3, 3);
            this.nvBrC.Name = "nvBrC";
            this.nvBrC.OptionsNavPane.ExpandedWidth = 350;
            this.nvBrC.Size = new System.Drawing.Size(350, 290);
            this.nvBrC.TabIndex = 0;
            this.nvBrC.Text = "navBarControl1";
            // 
            // TadbirCommandsNavBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nvBrC);
            this.Name = "TadbirCommandsNavBar";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(356, 296);
            ((System.ComponentModel.ISupportInitialize)(this.nvBrC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraNavBar.NavBarControl nvBrC;
    }
}
