/*
 * Dialog listing library file names in a checklist for install or removal; uninstall mode only
 * changes the captions, and SelectedFiles returns the checked names after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELRANIX
{
    /// <summary>
    /// انتخاب کتابخانه‌های ابزارک برای نصب یا حذف
    /// </summary>
    public class InstallWidgetLibForm : Form
    {
        private Label lblLibs;
        /// <summary>
        /// Anchored on all sides because this dialog, unlike the fixed ones, can be resized.
        /// </summary>
        private CheckedListBox lstLibs;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <param name="files">نام فایل کتابخانه‌ها</param>
        /// <param name="uninstallMode">حذف کتابخانه به جای نصب</param>
        public InstallWidgetLibForm(string[] files, bool uninstallMode)
        {
            InitializeComponent();
            if (uninstallMode)
            {
                Text = "حذف کتابخانه";
                lblLibs.Text = "کتابخانه‌های نصب شده:";
            }
            // Files appear in the given order and start unchecked.
            foreach (string file in files)
                lstLibs.Items.Add(file);
        }

        public IEnumerable<string> SelectedFiles
        {
            get
            {
                List<string> files = new List<string>();
                // Items are the strings added in the constructor, so ToString returns each file
                // name unchanged, in list order.
                foreach (object item in lstLibs.CheckedItems)
                    files.Add(item.ToString());
                return files;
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
            this.lblLibs = new System.Windows.Forms.Label();
            this.lstLibs = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLibs
            // 
            this.lblLibs.Location = new System.Drawing.Point(12, 9);
            this.lblLibs.Name = "lblLibs";
            this.lblLibs.Size = new System.Drawing.Size(336, 18);
            this.lblLibs.Text = "کتابخانه‌های قابل نصب در پوشۀ برنامه:";
            // 
            // lstLibs
            // 
            this.lstLibs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLibs.CheckOnClick = true;
            this.lstLibs.Location = new System.Drawing.Point(12, 30);
            this.lstLibs.Name = "lstLibs";
            this.lstLibs.Size = new System.Drawing.Size(336, 196);
            this.lstLibs.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // InstallWidgetLibForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 270);
            this.Controls.Add(this.lblLibs);
            this.Controls.Add(this.lstLibs);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "InstallWidgetLibForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "نصب کتابخانه";
            this.ResumeLayout(false);
        }
    }
}
