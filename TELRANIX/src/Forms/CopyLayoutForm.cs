/*
 * Lists the dashboard pages stored under user 0 as large icons with their thumbnails, so the
 * caller can read the chosen page's Id and title after the dialog closes. Each item keeps the
 * hex-decoded title in Name and the row Id in Tag, and its text adds the sharing user's name. The
 * query runs in the constructor, so a database error surfaces when the form is created.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DotNetPluginCommon;

namespace TELRANIX.Forms
{
    /// <summary>
    /// فهرست برگه‌های به اشتراک گذاشته شده با تصویر کوچک آنها، برای افزودن یکی به برگه‌های کاربر
    /// </summary>
    public class CopyLayoutForm : Form
    {
        private ListView lstPages;
        private ImageList imgThumbnails;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public CopyLayoutForm()
        {
            InitializeComponent();
            LoadSharedPages();
        }

        /// <summary>
        /// Id of the chosen shared page, -1 when none.
        /// </summary>
        public int SelectedPageId
        {
            // Tag holds the boxed int set in LoadSharedPages, and MultiSelect is off, so at most
            // one item is read.
            get { return lstPages.SelectedItems.Count == 0 ? -1 : (int)lstPages.SelectedItems[0].Tag; }
        }

        /// <summary>
        /// Title of the chosen shared page, as plain text.
        /// </summary>
        public string SelectedPage
        {
            // Name lacks the sharing user's suffix: an item shown as "Sales - admin" returns
            // "Sales".
            get { return lstPages.SelectedItems.Count == 0 ? string.Empty : lstPages.SelectedItems[0].Name; }
        }

        /// <summary>
        /// Shared pages are the page rows of user 0 that SharePage writes.
        /// </summary>
        private void LoadSharedPages()
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = new SqlConnection(TadbirDBConnection.ConnectionString))
            {
                conn.Open();
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT Id, PageTitle, ShareUserName, Thumbnail FROM __DashboardPage__ WHERE UserId = @UserId ORDER BY Id", conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@UserId", 0);
                    da.Fill(table);
                }
            }

            foreach (DataRow row in table.Rows)
            {
                string title = LanlafenAPIExtender.DecodeStringFromHex(row["PageTitle"].ToString());
                ListViewItem item = new ListViewItem(title + " - " + row["ShareUserName"].ToString());
                item.Name = title;
                // The unboxing cast needs an int Id column; another integer type would throw.
                item.Tag = (int)row["Id"];
                if (row["Thumbnail"] != DBNull.Value)
                {
                    using (MemoryStream stm = new MemoryStream((byte[])row["Thumbnail"]))
                        imgThumbnails.Images.Add(new Bitmap(Image.FromStream(stm)));
                    // The image just added is last, so its index is Count - 1; rows with a null
                    // Thumbnail get no image.
                    item.ImageIndex = imgThumbnails.Images.Count - 1;
                }
                lstPages.Items.Add(item);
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
            this.components = new System.ComponentModel.Container();
            this.lstPages = new System.Windows.Forms.ListView();
            this.imgThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imgThumbnails
            // 
            this.imgThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imgThumbnails.ImageSize = new System.Drawing.Size(200, 150);
            // 
            // lstPages
            // 
            this.lstPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPages.HideSelection = false;
            this.lstPages.LargeImageList = this.imgThumbnails;
            this.lstPages.Location = new System.Drawing.Point(12, 12);
            this.lstPages.MultiSelect = false;
            this.lstPages.Name = "lstPages";
            this.lstPages.Size = new System.Drawing.Size(656, 406);
            this.lstPages.TabIndex = 0;
            this.lstPages.View = System.Windows.Forms.View.LargeIcon;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(593, 426);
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
            this.btnCancel.Location = new System.Drawing.Point(512, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CopyLayoutForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(680, 460);
            this.Controls.Add(this.lstPages);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "CopyLayoutForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "افزودن برگه از اشتراک ها";
            this.ResumeLayout(false);
        }
    }
}
