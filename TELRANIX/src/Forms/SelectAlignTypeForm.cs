/*
 * Modal dialog offering five alignment choices as radio buttons built in a loop from a caption
 * array; after OK the caller reads the chosen position from TypeIndex.
 */
using System;
using System.Windows.Forms;

namespace TELRANIX.Forms
{
    /// <summary>
    /// انتخاب نوع تراز: عرض برابر، چپ چین، راست چین، بالاچین یا پائین چین
    /// </summary>
    public class SelectAlignTypeForm : Form
    {
        /// <summary>
        /// Array order is the caption order, so a button's index is what TypeIndex returns.
        /// </summary>
        private RadioButton[] rdbTypes;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public SelectAlignTypeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 0 equal width, 1 left, 2 right, 3 top, 4 bottom (ManagePagesForm.AlignWidget).
        /// </summary>
        public int TypeIndex
        {
            get
            {
                // The radios share one container, so at most one is checked; index 0 starts
                // checked.
                for (int i = 0; i < rdbTypes.Length; i++)
                    if (rdbTypes[i].Checked)
                        return i;
                return -1;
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
            string[] texts = new string[] { "عرض برابر", "چپ چین", "راست چین", "بالاچین", "پائین چین" };
            this.rdbTypes = new System.Windows.Forms.RadioButton[texts.Length];
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            for (int i = 0; i < texts.Length; i++)
            {
                this.rdbTypes[i] = new System.Windows.Forms.RadioButton();
                this.rdbTypes[i].Location = new System.Drawing.Point(12, 12 + i * 24);
                this.rdbTypes[i].Name = "rdbType" + i;
                this.rdbTypes[i].Size = new System.Drawing.Size(200, 20);
                this.rdbTypes[i].TabIndex = i;
                this.rdbTypes[i].Text = texts[i];
                this.Controls.Add(this.rdbTypes[i]);
            }
            this.rdbTypes[0].Checked = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(137, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(56, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectAlignTypeForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 170);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectAlignTypeForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "نوع تراز";
            this.ResumeLayout(false);
        }
    }
}
