/*
 * Dialog listing the logged-on user's dashboard pages, except the current one, in a drop-down to
 * pick a destination. The constructor fills the combo and a parallel id list in the same order,
 * and SelectedPage maps the combo index back to an id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DotNetPluginCommon;

namespace TELRANIX.Forms
{
    /// <summary>
    /// انتخاب برگۀ مقصد از میان برگه‌های دیگر کاربر
    /// </summary>
    public class SelectPageTitleForm : Form
    {
        private Label lblPage;
        private ComboBox cmbPages;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parallel to cmbPages.Items: entry i holds the id of the page whose title is item i.
        /// </summary>
        private List<int> _PageIds = new List<int>();

        /// <param name="currentPageId">برگۀ جاری، که در فهرست نمی‌آید</param>
        public SelectPageTitleForm(int currentPageId)
        {
            InitializeComponent();

            int userId = LanlafenAPI.GetLoggedOnUserId();
            // The count sizes the array before the second call fills it with the ids.
            int[] pageIds = new int[LanlafenAPI.Dashboard_GetUserPageCount(userId)];
            LanlafenAPI.Dashboard_GetUserPages(userId, pageIds);
            foreach (int pageId in pageIds)
            {
                if (pageId == currentPageId)
                    continue;
                _PageIds.Add(pageId);
                cmbPages.Items.Add(TadbirAPIWrapper.GetPageTitle(pageId));
            }
            // With no other pages nothing is selected and SelectedPage gives -1.
            if (cmbPages.Items.Count > 0)
                cmbPages.SelectedIndex = 0;
        }

        /// <summary>
        /// Id of the chosen page, -1 when none.
        /// </summary>
        public int SelectedPage
        {
            get { return cmbPages.SelectedIndex == -1 ? -1 : _PageIds[cmbPages.SelectedIndex]; }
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
            this.cmbPages = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(290, 15);
            this.lblPage.Name = "lblPage";
            this.lblPage.Text = "برگۀ مقصد:";
            // 
            // cmbPages
            // 
            this.cmbPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPages.Location = new System.Drawing.Point(12, 12);
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Size = new System.Drawing.Size(270, 21);
            this.cmbPages.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(288, 45);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(207, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectPageTitleForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 80);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.cmbPages);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPageTitleForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "کپی ابزارک ها";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
