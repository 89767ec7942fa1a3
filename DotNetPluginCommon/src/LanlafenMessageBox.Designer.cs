namespace DotNetPluginCommon
{
    partial class LanlafenMessageBox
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labMessage = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.icon = new System.Windows.Forms.PictureBox();
            this.butCancel = new System.Windows.Forms.Button();
            this.butRety = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.icon)).BeginInit();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labMessage.Location = new System.Drawing.Point(7, 25);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(430, 49);
            this.labMessage.TabIndex = 0;
            this.labMessage.Text = "پیغام خطا";
            // 
            // butOK
            // 
            this.butOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(147, 78);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "تایید";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // icon
            // 
            this.icon.Location = new System.Drawing.Point(443, 12);
            this.icon.Name = "icon";
            this.icon.Size = new System.Drawing.Size(84, 64);
            this.icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon.TabIndex = 2;
            this.icon.TabStop = false;
            // 
            // butCancel
            // 
            this.butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(311, 78);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "انصراف";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butRety
            // 
            this.butRety.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.butRety.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.butRety.Location = new System.Drawing.Point(229, 78);
            this.butRety.Name = "butRety";
            this.butRety.Size = new System.Drawing.Size(75, 23);
            this.butRety.TabIndex = 4;
            this.butRety.Text = "تلاش دوباره";
            this.butRety.UseVisualStyleBackColor = true;
            this.butRety.Click += new System.EventHandler(this.butRety_Click);
            // 
            // LanlafenMessageBox
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(533, 107);
            this.Controls.Add(this.butRety);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.icon);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.labMessage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanlafenMessageBox";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "خطا";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.LanlafenMessageBox_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LanlafenMessageBox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.icon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.PictureBox icon;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butRety;

    }
}
