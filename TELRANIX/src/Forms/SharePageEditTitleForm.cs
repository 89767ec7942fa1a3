/*
 * Dialog for the title a page is shared under: it shows the current page's title in a label,
 * prefills an editable share title, and returns the trimmed text through PageTitle.
 */
using System;
using System.Windows.Forms;

namespace TELRANIX.Forms
{
    /// <summary>
    /// عنوان برگۀ به اشتراک گذاشته شده
    /// </summary>
    public class SharePageEditTitleForm : Form
    {
        /// <summary>
        /// Protected so a subclass can reword the two captions after this constructor sets them.
        /// </summary>
        protected Label lblPage;
        protected Label lblTitle;
        private TextBox txtTitle;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <param name="suggestedShareTitle">عنوان پیشنهادی اشتراک</param>
        /// <param name="pageTitle">عنوان برگۀ جاری</param>
        public SharePageEditTitleForm(string suggestedShareTitle, string pageTitle)
        {
            InitializeComponent();
            lblPage.Text = "برگه: " + pageTitle;
            txtTitle.Text = suggestedShareTitle;
        }

        public string PageTitle
        {
            // Leading and trailing spaces are dropped; all-blank input gives an empty string.
            get { return txtTitle.Text.Trim(); }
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
            this.lblPage = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(12, 9);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(376, 18);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 32);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(376, 18);
            this.lblTitle.Text = "عنوان اشتراک:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(12, 53);
            this.txtTitle.MaxLength = 62;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(376, 21);
            this.txtTitle.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(313, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SharePageEditTitleForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SharePageEditTitleForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "به اشتراک گذاری برگه";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
