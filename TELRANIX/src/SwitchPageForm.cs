/*
 * Shows a dialog for browsing and editing the pages of the owning Dashboard. It has a combo of
 * page titles, up to three thumbnails rendered from the dashboard panels, and buttons to move
 * between, add, delete or reorder pages. The Dashboard must be stored before the combo is filled,
 * because filling it sets SelectedIndex and can fire the combo handler that reads the Dashboard.
 * Every navigation, add, delete and selection path ends in ShowCurrentPage, which redraws the
 * thumbnails around the selected page and stores each thumbnail's page index in its Tag for clicks
 * and for the active-page marker. The two shift buttons swap the PageOrder values of two rows in
 * __DashboardPage__, matched by the Id in each panel's Tag, and then have the Dashboard rebuild
 * its pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace TELRANIX
{
    /// <summary>
    /// فرم تعویض برگه
    /// </summary>
    public class SwitchPageForm : Form
    {
        /// <summary>
        /// Owner whose panels, titles and selected index this form reads and changes.
        /// FillPagesCombo tolerates null, but ShowCurrentPage and every handler dereference it
        /// without a check.
        /// </summary>
        private Dashboard _Dashboard = null;
        private Button btnRight;
        private Button btnLeft;
        private Button btnAdd;
        private Button btnDel;
        private ToolTip toolTip;        
        /// <summary>
        /// Holds one title per dashboard page in page order, so a combo index and a page index
        /// always refer to the same page.
        /// </summary>
        private ComboBox cmbPages;
        /// <summary>
        /// Middle thumbnail, placed by the designer at x=234 between pbx at 63 and pbx3 at 405.
        /// </summary>
        private PictureBox pbx2;
        /// <summary>
        /// Rightmost thumbnail. Whenever three pages are shown it holds the lowest page index of
        /// the three.
        /// </summary>
        private PictureBox pbx3;
        /// <summary>
        /// Leftmost thumbnail. In every layout it holds the highest page index shown, and it is the
        /// only box used when exactly one page exists.
        /// </summary>
        private PictureBox pbx;
        private Button btnNextShift;
        private Button btnPreviousShift;
        /// <summary>
        /// 24×24 marker that is moved onto the thumbnail whose Tag equals the dashboard's selected
        /// index.
        /// </summary>
        private PictureBox pbxActivePage;

        /// <summary>
        /// این دو خط توسط ویژوال استودیو اضافه شده و آبجکت
        /// داخلی کامپوننت های فرم است
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// سازنده کلاس فرم تعویض صفحه
        /// </summary>
        /// <param name="owner">مراجعه به فرم
        /// دشبورد جهت دستکاری صفحات آن</param>
        public SwitchPageForm(Dashboard owner)
        {
            InitializeComponent();
            // Must be assigned before FillPagesCombo, because setting the combo's SelectedIndex
            // there can raise cmbPages_SelectedIndexChanged, which dereferences _Dashboard.
            _Dashboard = owner;
            FillPagesCombo();
        }
        
        /// <summary>
        /// پر کردن کومبو فهرست صفحات
        /// </summary>
        private void FillPagesCombo()
        {
            // Clearing leaves no item selected, so the assignment further down counts as a
            // selection change whenever the dashboard index is 0 or more.
            cmbPages.Items.Clear();
            if (_Dashboard != null)
            {
                for (int i = 0; i < _Dashboard.TabTitles.Count; i++)
                {
                    cmbPages.Items.Add(_Dashboard.TabTitles[i]);
                }
                // Mirrors the dashboard's selection, and the combo handler then writes the same
                // index back and redraws. TabTitles must contain an entry for this index, or the
                // setter throws ArgumentOutOfRangeException.
                cmbPages.SelectedIndex = _Dashboard.SelectedIndex;
            }
        }

        /// <summary>
        /// پردازش کلید فشرده شده
        /// </summary>
        private void SwitchPageForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Reaches this handler even when a child control has focus, because
            // InitializeComponent sets KeyPreview.
            ProcessKey(e.KeyCode);
        }

        /// <summary>
        /// پردازش کلیدهای صفحه کلید
        /// </summary>
        private void ProcessKey(Keys keys)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            if (keys == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (Control.ModifierKeys == Keys.Alt)
            {
                // Exact comparison, so only Alt held alone qualifies; Alt+Shift+N, for example,
                // does nothing. Alt+Delete and Alt+N are the shortcuts shown in the btnDel and
                // btnAdd tooltips.
                switch (keys)
                {
                    case Keys.Delete:
                        DeletePage();
                        break;
                    case Keys.N:
                        AddPage();
                        break;
                }
            }
        }

        /// <summary>
        /// بارگذاری فرم
        /// </summary>
        private void SwitchPageForm_Load(object sender, System.EventArgs e)
        {
            // The first draw happens on Load, after the constructor has filled the combo.
            ShowCurrentPage();
        }
        
        /// <summary>
        /// نمایش صفحه جاری
        /// </summary>
        private void ShowCurrentPage()
        {
            // With no selected panel, all thumbnails stay hidden and only the width logic further
            // down runs.
            Panel pnl = _Dashboard.SelectedTab;
            //به دست آوردن عكس از صفحه جاری
            pbx.Visible = false;
            pbx2.Visible = false;
            pbx3.Visible = false;

            // Restores the full three-thumbnail width before any anchors change. Thumbnails
            // anchored Right by an earlier call then move back before this call applies the width
            // for the current page count.
            this.Width = 643;

            pbxActivePage.Visible = false;
            pbx.BorderStyle = BorderStyle.None;
            pbx2.BorderStyle = BorderStyle.None;
            pbx3.BorderStyle = BorderStyle.None;
            // Every box starts at zero size. Each branch below gives size2 (170×178) only to the
            // boxes it draws, so a box that is not drawn takes no space.
            Size size1 = new Size(0, 0);
            Size size2 = new Size(170, 178);
            pbx.Size = size1;
            pbx2.Size = size1;
            pbx3.Size = size1;
            if (pnl != null)
            {
                // Keeps the combo in step with the dashboard, because the first-page and last-page
                // checks further down read the combo's index. If the index differs, the combo
                // handler runs and calls this method again before the following lines execute.
                cmbPages.SelectedIndex = _Dashboard.SelectedIndex;
                // Single page: only pbx, the leftmost box, is drawn, and it is anchored Left.
                if (_Dashboard.TabPages.Count == 1)
                {                    
                    pbx.Size = size2;
                    // Captures the whole panel at its own size. new Bitmap throws
                    // ArgumentException if the panel's width or height is zero.
                    Bitmap img = new Bitmap(pnl.Width, pnl.Height);
                    pnl.DrawToBitmap(img, pnl.ClientRectangle);
                    int wid = pbx.Width;
                    // Scales the capture to the thumbnail width while keeping the panel's aspect
                    // ratio. An 800×600 panel gives 170·600/800 = 127.5, truncated to 127.
                    int hei = (int)(((float)(pbx.Width * pnl.Height)) / ((float)pnl.Width));
                    if (img != null)
                    {
                        Bitmap finalImage = new Bitmap(pbx.Width, pbx.Height);
                        using (Graphics gfx = Graphics.FromImage(finalImage))
                        {
                            using (SolidBrush brush = new SolidBrush(pnl.BackColor))
                            {
                                gfx.FillRectangle(brush, new Rectangle(0, 0, pbx.Width, pbx.Height));
                            }                                

                            // Centres the scaled capture vertically: (178 − 127) / 2 = 25 for that
                            // example. A 400×600 panel gives hei = 255 and an offset of −38, so
                            // its top and bottom are cut off.
                            gfx.DrawImage(img, 0, ((pbx.Height - hei) / 2),
                                wid, hei);
                        }
                        img.Dispose();
                        // The new bitmap is assigned before the previous one is disposed, so the
                        // picture box never holds a disposed image. The full-size capture was
                        // already disposed just above.
                        Image old = pbx.Image;
                        pbx.Image = finalImage;
                        // Tag holds the page index this box shows; the click handlers and the
                        // active-page marker read it back.
                        pbx.Tag = _Dashboard.SelectedIndex;
                        // An empty title sets no tooltip, so the box keeps any tooltip text from
                        // an earlier draw.
                        if (!string.IsNullOrEmpty(cmbPages.Items[
                            _Dashboard.SelectedIndex].ToString()))
                        {
                            toolTip.SetToolTip(pbx,
                                cmbPages.Items[
                                _Dashboard.SelectedIndex].ToString());
                        }
                        if (old != null) old.Dispose();
                    }
                    else
                    {
                        pbx.Image = null;
                    }

                    pbx.Visible = true;
                    pbx2.Visible = false;
                    pbx3.Visible = false;
                    pbx.Anchor = AnchorStyles.Left;
                }
                else
                {
                    // The middle case needs a page on both sides. For index 2 of 5, pre = 1 and
                    // next = 3, and pages 1, 2 and 3 go into pbx3 (right), pbx2 (middle) and pbx
                    // (left).
                    int pre = _Dashboard.SelectedIndex;
                    pre--;//صفحه قبل از صفحه ای انتخابی
                    int next = _Dashboard.SelectedIndex;
                    next++;//صفحه بعد از صفحه ای انتخابی
                    if (pre != -1 && next < _Dashboard.TabPages.Count)
                    {
                        #region حالت دو یا سه صفحه ای

                        if (pre != -1)
                        {
                            pbx3.Size = size2;
                            pbx2.Size = size2;
                            // The previous page goes into pbx3, the rightmost box.
                            Panel pnl3 = _Dashboard.TabPages[pre];
                            Bitmap img = new Bitmap(pnl3.Width, pnl3.Height);
                            pnl3.DrawToBitmap(img, pnl3.ClientRectangle);
                            int wid = pbx3.Width;
                            int hei = (int)(((float)(pbx3.Width * pnl3.Height)) / ((float)pnl3.Width));
                            if (img != null)
                            {
                                Bitmap finalImage = new Bitmap(pbx3.Width, pbx3.Height);
                                using (Graphics gfx = Graphics.FromImage(finalImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(pnl3.BackColor))
                                    {
                                        gfx.FillRectangle(brush, new Rectangle(0, 0, pbx3.Width, pbx3.Height));
                                    }
                                    gfx.DrawImage(img, 0, ((pbx3.Height - hei) / 2),
                                        wid, hei);
                                }
                                img.Dispose();
                                Image old = pbx3.Image;
                                pbx3.Image = finalImage;
                                pbx3.Tag = pre;
                                if (!string.IsNullOrEmpty(cmbPages.Items[
                                    pre].ToString()))
                                {
                                    toolTip.SetToolTip(pbx3,
                                        cmbPages.Items[
                                        pre].ToString());
                                }
                                if (old != null) old.Dispose();
                            }
                            else
                            {
                                pbx3.Image = null;
                            }
                            pbx3.Visible = true;

                            // The selected page goes into the middle box.
                            pnl = _Dashboard.SelectedTab;
                            img = new Bitmap(pnl.Width, pnl.Height);
                            pnl.DrawToBitmap(img, pnl.ClientRectangle);
                            wid = pbx2.Width;
                            hei = (int)(((float)(pbx2.Width * pnl.Height)) / ((float)pnl.Width));
                            if (img != null)
                            {
                                Bitmap finalImage = new Bitmap(pbx2.Width, pbx2.Height);
                                using (Graphics gfx = Graphics.FromImage(finalImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(pnl.BackColor))
                                    {
                                        gfx.FillRectangle(brush, new Rectangle(0, 0, pbx2.Width, pbx2.Height));
                                    }
                                    gfx.DrawImage(img, 0, ((pbx2.Height - hei) / 2),
                                        wid, hei);
                                }
                                img.Dispose();
                                Image old = pbx2.Image;
                                pbx2.Image = finalImage;
                                pbx2.Tag = _Dashboard.SelectedIndex;
                                if (!string.IsNullOrEmpty(cmbPages.Items[
                                    _Dashboard.SelectedIndex].ToString()))
                                {
                                    toolTip.SetToolTip(pbx2,
                                        cmbPages.Items[
                                        _Dashboard.SelectedIndex].ToString());
                                }
                                if (old != null) old.Dispose();
                            }
                            else
                            {
                                pbx2.Image = null;
                            }
                            pbx2.Visible = true;
                        }
                        next = _Dashboard.SelectedIndex;
                        next++;
                        if (next < _Dashboard.TabPages.Count)
                        {
                            if (pre != -1)
                            {
                                pbx.Size = size2;
                                // The following page goes into pbx, the leftmost box.
                                Panel pnl2 = _Dashboard.TabPages[next];
                                Bitmap img = new Bitmap(pnl2.Width, pnl2.Height);
                                pnl2.DrawToBitmap(img, pnl2.ClientRectangle);
                                int wid = pbx2.Width;
                                int hei = (int)(((float)(pbx.Width * pnl2.Height)) / ((float)pnl2.Width));
                                if (img != null)
                                {
                                    Bitmap finalImage = new Bitmap(pbx.Width, pbx.Height);
                                    using (Graphics gfx = Graphics.FromImage(finalImage))
                                    {
                                        using (SolidBrush brush = new SolidBrush(pnl2.BackColor))
                                        {
                                            gfx.FillRectangle(brush, new Rectangle(0, 0, pbx.Width, pbx.Height));
                                        }
                                        gfx.DrawImage(img, 0, ((pbx.Height - hei) / 2),
                                            wid, hei);
                                    }
                                    img.Dispose();
                                    Image old = pbx.Image;
                                    pbx.Image = finalImage;
                                    pbx.Tag = next;
                                    if (!string.IsNullOrEmpty(cmbPages.Items[
                                        next].ToString()))
                                    {
                                        toolTip.SetToolTip(pbx,
                                            cmbPages.Items[
                                            next].ToString());
                                    }
                                    if (old != null) old.Dispose();
                                    pbx.Visible = true;
                                }
                                else
                                {
                                    pbx.Image = null;
                                }
                                pbx.Visible = true;
                            }
                        }
                        #endregion
                    }

                    // First page: index 0 goes into pbx3, then indexes 1 and 2 fill leftward as
                    // far as the page count allows. The middle case above cannot have run, because
                    // pre is −1 at index 0.
                    if (cmbPages.SelectedIndex == 0)
                    {
                        #region عكس صفحه اول

                        // Right anchors keep these boxes tied to the right edge when the width set
                        // near the end narrows the form. With two pages the form loses 170 pixels,
                        // and both boxes shift left by that amount.
                        pbx3.Anchor = AnchorStyles.Right;
                        pbx3.Size = size2;
                        Panel pnl3 = _Dashboard.TabPages[cmbPages.SelectedIndex];
                        Bitmap img = new Bitmap(pnl3.Width, pnl3.Height);
                        pnl3.DrawToBitmap(img, pnl3.ClientRectangle);
                        int wid = pbx3.Width;
                        int hei = (int)(((float)(pbx3.Width * pnl3.Height)) / ((float)pnl3.Width));
                        if (img != null)
                        {
                            Bitmap finalImage = new Bitmap(pbx3.Width, pbx3.Height);
                            using (Graphics gfx = Graphics.FromImage(finalImage))
                            {
                                using (SolidBrush brush = new SolidBrush(pnl3.BackColor))
                                {
                                    gfx.FillRectangle(brush, new Rectangle(0, 0, pbx3.Width, pbx3.Height));
                                }
                                gfx.DrawImage(img, 0, ((pbx3.Height - hei) / 2),
                                    wid, hei);
                            }
                            img.Dispose();
                            Image old = pbx3.Image;
                            pbx3.Image = finalImage;
                            pbx3.Tag = cmbPages.SelectedIndex;
                            if (!string.IsNullOrEmpty(cmbPages.Items[
                                cmbPages.SelectedIndex].ToString()))
                            {
                                toolTip.SetToolTip(pbx3,
                                    cmbPages.Items[
                                    cmbPages.SelectedIndex].ToString());
                            }
                            if (old != null) old.Dispose();
                        }
                        else
                        {
                            pbx3.Image = null;
                        }
                        pbx3.Visible = true;
                        // The second page, drawn only when at least two pages exist.
                        next = _Dashboard.SelectedIndex;
                        next++;
                        if (next < _Dashboard.TabPages.Count)
                        {
                            #region عكس صفحه بعد

                            pbx2.Anchor = AnchorStyles.Right;
                            pbx2.Size = size2;
                            pnl = _Dashboard.TabPages[next];
                            img = new Bitmap(pnl.Width, pnl.Height);
                            pnl.DrawToBitmap(img, pnl.ClientRectangle);
                            wid = pbx2.Width;
                            hei = (int)(((float)(pbx2.Width * pnl.Height)) / ((float)pnl.Width));
                            if (img != null)
                            {
                                Bitmap finalImage = new Bitmap(pbx2.Width, pbx2.Height);
                                using (Graphics gfx = Graphics.FromImage(finalImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(pnl.BackColor))
                                    {
                                        gfx.FillRectangle(brush, new Rectangle(0, 0, pbx2.Width, pbx2.Height));
                                    }
                                    gfx.DrawImage(img, 0, ((pbx2.Height - hei) / 2),
                                        wid, hei);
                                }
                                img.Dispose();
                                Image old = pbx2.Image;
                                pbx2.Image = finalImage;
                                pbx2.Tag = next;
                                if (!string.IsNullOrEmpty(cmbPages.Items[
                                    next].ToString()))
                                {
                                    toolTip.SetToolTip(pbx2,
                                        cmbPages.Items[
                                        next].ToString());
                                }
                                if (old != null) old.Dispose();
                            }
                            else
                            {
                                pbx2.Image = null;
                            }
                            pbx2.Visible = true;
                            pbx2.Anchor = AnchorStyles.Right;

                            #endregion

                            // The third page, drawn only when at least three pages exist.
                            next++;
                            if (next < _Dashboard.TabPages.Count)
                            {
                                #region عكس صفحه بعد از صفحه بعد

                                pbx.Anchor = AnchorStyles.Right;
                                pbx.Size = size2;
                                pnl = _Dashboard.TabPages[next];
                                img = new Bitmap(pnl.Width, pnl.Height);
                                pnl.DrawToBitmap(img, pnl.ClientRectangle);
                                wid = pbx.Width;
                                hei = (int)(((float)(pbx.Width * pnl.Height)) / ((float)pnl.Width));
                                if (img != null)
                                {
                                    Bitmap finalImage = new Bitmap(pbx.Width, pbx.Height);
                                    using (Graphics gfx = Graphics.FromImage(finalImage))
                                    {
                                        using (SolidBrush brush = new SolidBrush(pnl.BackColor))
                                        {
                                            gfx.FillRectangle(brush, new Rectangle(0, 0, pbx.Width, pbx.Height));
                                        }
                                        gfx.DrawImage(img, 0, ((pbx.Height - hei) / 2),
                                            wid, hei);
                                    }
                                    img.Dispose();
                                    Image old = pbx.Image;
                                    pbx.Image = finalImage;
                                    pbx.Tag = next;
                                    if (!string.IsNullOrEmpty(cmbPages.Items[
                                        next].ToString()))
                                    {
                                        toolTip.SetToolTip(pbx,
                                            cmbPages.Items[
                                            next].ToString());
                                    }
                                    if (old != null) old.Dispose();
                                    pbx.Visible = true;
                                }
                                else
                                {
                                    pbx.Image = null;
                                }
                                pbx.Visible = true;

                                #endregion
                            }
                        }

                        #endregion
                    }

                    #region عكس صفحه آخر

                    // Last page: runs when the selected index is Count − 1. This includes a
                    // two-page dashboard at index 1, where the middle case did not apply.
                    next = cmbPages.SelectedIndex;
                    next++;
                    if (next == _Dashboard.TabPages.Count)
                    {
                        // The last page goes leftmost into pbx, anchored Left, and earlier pages
                        // fill rightward into pbx2 and pbx3. Two pages therefore end up in pbx and
                        // pbx2.
                        pbx.Anchor = AnchorStyles.Left;
                        pbx.Size = size2;
                        Panel pnl2 = _Dashboard.TabPages[cmbPages.SelectedIndex];
                        Bitmap img = new Bitmap(pnl2.Width, pnl2.Height);
                        pnl2.DrawToBitmap(img, pnl2.ClientRectangle);
                        int wid = pbx.Width;
                        int hei = (int)(((float)(pbx.Width * pnl2.Height)) / ((float)pnl2.Width));
                        if (img != null)
                        {
                            Bitmap finalImage = new Bitmap(pbx.Width, pbx.Height);
                            using (Graphics gfx = Graphics.FromImage(finalImage))
                            {
                                using (SolidBrush brush = new SolidBrush(pnl2.BackColor))
                                {
                                    gfx.FillRectangle(brush, new Rectangle(0, 0, pbx.Width, pbx.Height));
                                }
                                gfx.DrawImage(img, 0, ((pbx.Height - hei) / 2),
                                    wid, hei);

                            }
                            img.Dispose();
                            Image old = pbx.Image;
                            pbx.Image = finalImage;
                            pbx.Tag = cmbPages.SelectedIndex;
                            if (!string.IsNullOrEmpty(cmbPages.Items[
                                cmbPages.SelectedIndex].ToString()))
                            {
                                toolTip.SetToolTip(pbx,
                                    cmbPages.Items[
                                    cmbPages.SelectedIndex].ToString());
                            }
                            if (old != null) old.Dispose();
                            pbx.Visible = true;
                        }
                        else
                        {
                            pbx.Image = null;
                        }
                        pbx.Visible = true;

                        // The page before the last goes into the middle box.
                        next = cmbPages.SelectedIndex;
                        next--;
                        if (next != -1)
                        {
                            pbx2.Anchor = AnchorStyles.Left;
                            pbx2.Size = size2;
                            pnl = _Dashboard.TabPages[next];
                            img = new Bitmap(pnl.Width, pnl.Height);
                            pnl.DrawToBitmap(img, pnl.ClientRectangle);
                            wid = pbx2.Width;
                            hei = (int)(((float)(pbx2.Width * pnl.Height)) / ((float)pnl.Width));
                            if (img != null)
                            {
                                Bitmap finalImage = new Bitmap(pbx2.Width, pbx2.Height);
                                using (Graphics gfx = Graphics.FromImage(finalImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(pnl.BackColor))
                                    {
                                        gfx.FillRectangle(brush, new Rectangle(0, 0, pbx2.Width, pbx2.Height));
                                    }
                                    gfx.DrawImage(img, 0, ((pbx2.Height - hei) / 2),
                                        wid, hei);
                                }
                                img.Dispose();
                                Image old = pbx2.Image;
                                pbx2.Image = finalImage;
                                pbx2.Tag = next;
                                if (!string.IsNullOrEmpty(cmbPages.Items[
                                    next].ToString()))
                                {
                                    toolTip.SetToolTip(pbx2,
                                        cmbPages.Items[
                                        next].ToString());
                                }
                                if (old != null) old.Dispose();
                            }
                            else
                            {
                                pbx2.Image = null;
                            }
                            pbx2.Visible = true;
                        }
                        // The page two before the last goes into pbx3. For a two-page dashboard,
                        // next reaches −1 here and this block is skipped.
                        next--;
                        if (next != -1)
                        {
                            pbx.Anchor = AnchorStyles.Left;
                            pbx3.Size = size2;
                            Panel pnl3 = _Dashboard.TabPages[next];
                            img = new Bitmap(pnl3.Width, pnl3.Height);
                            pnl3.DrawToBitmap(img, pnl3.ClientRectangle);
                            wid = pbx3.Width;
                            hei = (int)(((float)(pbx3.Width * pnl3.Height)) / ((float)pnl3.Width));
                            if (img != null)
                            {
                                Bitmap finalImage = new Bitmap(pbx3.Width, pbx3.Height);
                                using (Graphics gfx = Graphics.FromImage(finalImage))
                                {
                                    using (SolidBrush brush = new SolidBrush(pnl3.BackColor))
                                    {
                                        gfx.FillRectangle(brush, new Rectangle(0, 0, pbx3.Width, pbx3.Height));
                                    }
                                    gfx.DrawImage(img, 0, ((pbx3.Height - hei) / 2),
                                        wid, hei);
                                }
                                img.Dispose();
                                Image old = pbx3.Image;
                                pbx3.Image = finalImage;
                                pbx3.Tag = next;
                                if (!string.IsNullOrEmpty(cmbPages.Items[
                                    next].ToString()))
                                {
                                    toolTip.SetToolTip(pbx3,
                                        cmbPages.Items[
                                        next].ToString());
                                }
                                if (old != null) old.Dispose();
                            }
                            else
                            {
                                pbx3.Image = null;
                            }
                            pbx3.Visible = true;
                        }
                    }
                    #endregion
                }
            }
            // The form's width follows the page count, not the number of thumbnails drawn.
            int tabcount = _Dashboard.TabPages.Count;
            if (tabcount <= 3)
            {
                // 133 plus 170 per thumbnail: 1 page gives 303, 2 give 473, and 3 give 643, the
                // same width used for more than three pages.
                this.Width = 133 + 170 * tabcount;
            }
            else
            {
                this.Width = 643;
            }
            // With no pages the formula would give 133, so the one-page width of 303 is used
            // instead.
            if (tabcount == 0)
            {
                this.Width = 303;
            }

            #region نمایش برگه اکتیو

            // Finds the box showing the selected page; if none matches, the marker stays hidden.
            // Tags are boxed ints, so the (int) casts below unbox them.
            int index = _Dashboard.SelectedIndex;
            if (pbx.Tag != null)
            {
                if ((int)pbx.Tag == index)
                {
                    pbx.BorderStyle = BorderStyle.FixedSingle;
                    pbxActivePage.Visible = true;
                    Point p = pbx.Location;
                    // An offset of 144 puts the 24-pixel marker's right edge at 168, inside the
                    // box's 170-pixel width. For pbx2 at its designer position of 234, the marker
                    // sits at x=378.
                    p.X += 144;
                    pbxActivePage.Location = p;
                }
            }
            if (pbx2.Tag != null)
            {
                if ((int)pbx2.Tag == index)
                {
                    pbx2.BorderStyle = BorderStyle.FixedSingle;
                    pbxActivePage.Visible = true;
                    Point p = pbx2.Location;
                    p.X += 144;
                    pbxActivePage.Location = p;
                }
            }
            if (pbx3.Tag != null)
            {
                if ((int)pbx3.Tag == index)
                {
                    pbx3.BorderStyle = BorderStyle.FixedSingle;
                    pbxActivePage.Visible = true;
                    Point p = pbx3.Location;
                    p.X += 144;
                    pbxActivePage.Location = p;
                }
            }

            #endregion

            // Forces a full garbage collection at the end of every redraw.
            GC.Collect();
        }

        /// <summary>
        /// انتخاب برگه قبلی
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            PreviousTab();
        }

        /// <summary>
        /// انتخاب برگه قبلی
        /// </summary>
        public void PreviousTab()
        {
            // Redraws only when the dashboard reports that the selection moved. The refresh
            // repaints the newly selected panel before its capture.
            if (_Dashboard.GoToPreviousTab())
            {
                _Dashboard.SelectedTab.Refresh();
                ShowCurrentPage();
            }
        }

        /// <summary>
        /// انتخاب برگه بعدی
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            NextTab();
        }

        /// <summary>
        /// انتخاب برگه بعدی
        /// </summary>
        public void NextTab()
        {
            // Same pattern as PreviousTab, moving in the other direction.
            if (_Dashboard.GoToNextTab())
            {
                _Dashboard.SelectedTab.Refresh();
                ShowCurrentPage();
            }
        }
        
        /// <summary>
        /// حذف صفحه جاری
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            DeletePage();
        }

        /// <summary>
        /// حذف صفحه جاری
        /// </summary>
        private void DeletePage()
        {
            // DelCurrentPage reports whether a page was removed. The combo is rebuilt before
            // redrawing because its items are indexed by page position.
            if (_Dashboard.DelCurrentPage())
            {
                // After the last remaining page is deleted there may be no selected panel, which
                // is why this check exists.
                if (_Dashboard.SelectedTab != null)
                    _Dashboard.SelectedTab.Refresh();
                FillPagesCombo();
                ShowCurrentPage();
            }
        }

        /// <summary>
        /// اضافه کردن صفحه جدید
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddPage();
        }

        /// <summary>
        /// اضافه کردن صفحه جدید
        /// </summary>
        private void AddPage()
        {
            // After a successful add, titles and thumbnails are rebuilt. The new selection is
            // refreshed without the null check DeletePage uses.
            if (_Dashboard.AddPage())
            {
                _Dashboard.SelectedTab.Refresh();
                FillPagesCombo();
                ShowCurrentPage();
            }
        }

        private void cmbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs for user picks and for every programmatic index change, including those made in
            // FillPagesCombo, ShowCurrentPage, the thumbnail clicks and the shift buttons.
            _Dashboard.SelectedIndex = cmbPages.SelectedIndex;
            _Dashboard.SelectedTab.Refresh();
            ShowCurrentPage();
        }

        private void pbx3_Click(object sender, EventArgs e)
        {
            if (pbx3.Tag != null)
            {
                // Tag holds the page index stored when this thumbnail was last drawn.
                int index = (int)pbx3.Tag;

                _Dashboard.SelectedIndex = index;
                // A changed combo index triggers its handler, which redraws the thumbnails.
                // Clicking the box of the page already selected changes nothing, and only the
                // refresh below runs.
                cmbPages.SelectedIndex = _Dashboard.SelectedIndex;
                _Dashboard.SelectedTab.Refresh();
            }
        }

        private void pbx2_Click(object sender, EventArgs e)
        {
            if (pbx2.Tag != null)
            {
                int index = (int)pbx2.Tag;

                _Dashboard.SelectedIndex = index;
                // As in pbx3_Click, the combo handler does the redraw when the index changes.
                cmbPages.SelectedIndex = _Dashboard.SelectedIndex;
                _Dashboard.SelectedTab.Refresh();
            }
        }

        private void pbx_Click(object sender, EventArgs e)
        {
            if (pbx.Tag != null)
            {
                int index = (int)pbx.Tag;

                _Dashboard.SelectedIndex = index;
                // As in pbx3_Click, the combo handler does the redraw when the index changes.
                cmbPages.SelectedIndex = _Dashboard.SelectedIndex;
                _Dashboard.SelectedTab.Refresh();
            }
        }

        private void btnNextShift_Click(object sender, EventArgs e)
        {
            // Requires a selected panel whose Tag holds its database Id; otherwise the click does
            // nothing.
            if (_Dashboard.SelectedTab != null && _Dashboard.SelectedTab.Tag != null)
            {
                int firstPageOrder = -1;
                int secondPageOrder = -1;
                int secondId = -1;

                // Each dashboard panel's Tag holds its row Id in __DashboardPage__, unboxed here
                // as int.
                int currentId = (int)_Dashboard.SelectedTab.Tag;

                int next = _Dashboard.SelectedIndex;
                next++;//صفحه بعد از صفحه ای انتخابی

                // The last page has no following page, so secondId stays −1 and no query runs.
                if (next < _Dashboard.TabPages.Count)
                {
                    Panel pnl2 = _Dashboard.TabPages[next];
                    if (pnl2.Tag != null)
                        secondId = (int)pnl2.Tag;
                }
                if (secondId != -1)
                {
                    // Opens a new connection for each click, using the connection string read
                    // fresh from the workspace.
                    using (SqlConnection Conn = new SqlConnection(ConnectionString))
                    {
                        Conn.Open();

                        // Reads the PageOrder of the selected page. If no row matches,
                        // firstPageOrder stays −1 and the swap is skipped.
                        string query = "SELECT PageOrder FROM __DashboardPage__ WHERE Id = @ID";
                        using (SqlDataAdapter da = new SqlDataAdapter(query, Conn))
                        {
                            da.SelectCommand.Parameters.AddWithValue("@ID", currentId);
                            DataTable table = new DataTable();
                            da.Fill(table);

                            // With several matching rows, the last one wins. A NULL PageOrder
                            // becomes an empty string, and int.Parse throws FormatException.
                            foreach (DataRow row in table.Rows)
                                firstPageOrder = int.Parse(row["PageOrder"].ToString());
                        }

                        query = "SELECT PageOrder FROM __DashboardPage__ WHERE Id = @ID";
                        using (SqlDataAdapter da = new SqlDataAdapter(query, Conn))
                        {
                            da.SelectCommand.Parameters.AddWithValue("@ID", secondId);
                            DataTable table = new DataTable();
                            da.Fill(table);

                            foreach (DataRow row in table.Rows)
                                secondPageOrder = int.Parse(row["PageOrder"].ToString());
                        }

                        // Swaps the two orders. For example, current Id 7 with order 3 and next Id
                        // 9 with order 4 leave Id 9 at 3 and Id 7 at 4.
                        if (firstPageOrder != -1 && secondPageOrder != -1)
                        {
                            SqlCommand cmd = new SqlCommand(
                                "UPDATE __DashboardPage__ SET PageOrder = @PageOrder WHERE Id = @ID", Conn);
                            cmd.Parameters.AddWithValue("@PageOrder", firstPageOrder);
                            cmd.Parameters.AddWithValue("@ID", secondId);
                            cmd.ExecuteNonQuery();

                            SqlCommand cmd1 = new SqlCommand(
                                "UPDATE __DashboardPage__ SET PageOrder = @PageOrder WHERE Id = @ID", Conn);
                            cmd1.Parameters.AddWithValue("@PageOrder", secondPageOrder);
                            cmd1.Parameters.AddWithValue("@ID", currentId);
                            cmd1.ExecuteNonQuery();

                            // The dashboard selection is reset to 0 before InitializePages
                            // rebuilds the pages, and the combo is then refilled from the new
                            // titles.
                            this._Dashboard.SelectedIndex = 0;
                            this._Dashboard.InitializePages();
                            FillPagesCombo();
                            // Selects index next, the position the current page took in the swap.
                            // Through the combo handler this also sets the dashboard's selected
                            // index and redraws.
                            this.cmbPages.SelectedIndex = next;
                        }
                        Conn.Close();
                    }
                }
            }
        }
        /// <summary>
        /// connection string
        /// </summary>
        private static string ConnectionString
        {
            get
            {
                // The external call writes the workspace connection string into this buffer,
                // created with a capacity of 256.
                StringBuilder connstr = new StringBuilder(256);
                DotNetPluginCommon.LanlafenAPI.GetWorkspaceConnectionStr(connstr);
                // SqlConnection rejects the OLE DB Provider keyword, so it is stripped. Replace is
                // case-sensitive, so only this exact spelling is removed.
                return connstr.ToString().Replace("Provider=SQLOLEDB;", "");
            }
        }
        /// <summary>
        /// Mirror of btnNextShift_Click: swaps PageOrder with the page before the selected one.
        /// A previous index of -1 means the selected page is already first.
        /// </summary>
        private void btnPreviousShift_Click(object sender, EventArgs e)
        {
            if (_Dashboard.SelectedTab != null && _Dashboard.SelectedTab.Tag != null)
            {
                int firstPageOrder = -1;
                int secondPageOrder = -1;
                int secondId = -1;

                int currentId = (int)_Dashboard.SelectedTab.Tag;

                // When the selected page is first, previous becomes −1 and secondId keeps its −1,
                // so nothing is queried.
                int previous = _Dashboard.SelectedIndex;
                previous--;//صفحه قبل از صفحه ای انتخابی
                if (previous != -1)
                {
                    Panel pnl2 = _Dashboard.TabPages[previous];
                    if (pnl2.Tag != null)
                        secondId = (int)pnl2.Tag;
                }
                // The same two reads and the same guard against a missing row apply as in
                // btnNextShift_Click.
                if (secondId != -1)
                {
                    using (SqlConnection Conn = new SqlConnection(ConnectionString))
                    {
                        Conn.Open();

                        string query = "SELECT PageOrder FROM __DashboardPage__ WHERE Id = @ID";
                        using (SqlDataAdapter da = new SqlDataAdapter(query, Conn))
                        {
                            da.SelectCommand.Parameters.AddWithValue("@ID", currentId);
                            DataTable table = new DataTable();
                            da.Fill(table);

                            foreach (DataRow row in table.Rows)
                                firstPageOrder = int.Parse(row["PageOrder"].ToString());
                        }

                        query = "SELECT PageOrder FROM __DashboardPage__ WHERE Id = @ID";
                        using (SqlDataAdapter da = new SqlDataAdapter(query, Conn))
                        {
                            da.SelectCommand.Parameters.AddWithValue("@ID", secondId);
                            DataTable table = new DataTable();
                            da.Fill(table);

                            foreach (DataRow row in table.Rows)
                                secondPageOrder = int.Parse(row["PageOrder"].ToString());
                        }

                        if (firstPageOrder != -1 && secondPageOrder != -1)
                        {
                            SqlCommand cmd = new SqlCommand(
                                "UPDATE __DashboardPage__ SET PageOrder = @PageOrder WHERE Id = @ID", Conn);
                            cmd.Parameters.AddWithValue("@PageOrder", firstPageOrder);
                            cmd.Parameters.AddWithValue("@ID", secondId);
                            cmd.ExecuteNonQuery();

                            SqlCommand cmd1 = new SqlCommand(
                                "UPDATE __DashboardPage__ SET PageOrder = @PageOrder WHERE Id = @ID", Conn);
                            cmd1.Parameters.AddWithValue("@PageOrder", secondPageOrder);
                            cmd1.Parameters.AddWithValue("@ID", currentId);
                            cmd1.ExecuteNonQuery();

                            // As in btnNextShift_Click, the pages are rebuilt from the swapped
                            // orders and the combo is refilled.
                            this._Dashboard.SelectedIndex = 0;
                            this._Dashboard.InitializePages();
                            FillPagesCombo();
                            // Selects index previous, the position the current page took in the
                            // swap; the combo handler syncs the dashboard and redraws.
                            this.cmbPages.SelectedIndex = previous;
                        }

                        Conn.Close();
                    }
                }
            }
        }

        #region کدهای ویژوال استودیو
        /// <summary>
        /// کدی که برای پاکسازی منابع مورد
        /// استفاده ببرنامه تولید شده است
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip created in InitializeComponent, so disposing it
            // releases the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form then disposes its child controls.
            base.Dispose(disposing);
        }
        /// <summary>
        /// متد مورد نیاز پشتیبانی طراحی فرم  
        /// تغییر توسط ویرایشگر کد ایجاد نشود
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmbPages = new System.Windows.Forms.ComboBox();
            this.pbxActivePage = new System.Windows.Forms.PictureBox();
            this.pbx2 = new System.Windows.Forms.PictureBox();
            this.btnPreviousShift = new System.Windows.Forms.Button();
            this.btnNextShift = new System.Windows.Forms.Button();
            this.pbx3 = new System.Windows.Forms.PictureBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.pbx = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxActivePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbPages
            // 
            this.cmbPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPages.FormattingEnabled = true;
            this.cmbPages.Location = new System.Drawing.Point(132, 182);
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Size = new System.Drawing.Size(420, 21);            
            this.cmbPages.TabIndex = 5;
            this.cmbPages.SelectedIndexChanged += new System.EventHandler(this.cmbPages_SelectedIndexChanged);
            // 
            // pbxActivePage
            // 
            this.pbxActivePage.Anchor = ((System.Windows.Forms.AnchorStyles.Top));
            this.pbxActivePage.BackColor = System.Drawing.Color.Transparent;
            this.pbxActivePage.BackgroundImage = global::TELRANIX.Properties.Resources.ActivePage8;
            this.pbxActivePage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbxActivePage.Location = new System.Drawing.Point(208, 4);
            this.pbxActivePage.Name = "pbxActivePage";
            this.pbxActivePage.Size = new System.Drawing.Size(24, 24);            
            this.pbxActivePage.TabIndex = 10;
            this.pbxActivePage.TabStop = false;
            // 
            // pbx2
            // 
            this.pbx2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbx2.BackColor = System.Drawing.Color.White;
            this.pbx2.Location = new System.Drawing.Point(234, 2);
            this.pbx2.Name = "pbx2";
            this.pbx2.Size = new System.Drawing.Size(170, 178);            
            this.pbx2.TabIndex = 6;
            this.pbx2.TabStop = false;            
            this.pbx2.Click += new System.EventHandler(this.pbx2_Click);
            // 
            // btnPreviousShift
            // 
            this.btnPreviousShift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.btnPreviousShift.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreviousShift.Image = global::TELRANIX.Properties.Resources.Down1;
            this.btnPreviousShift.Location = new System.Drawing.Point(108, 181);
            this.btnPreviousShift.Name = "btnPreviousShift";
            this.btnPreviousShift.Size = new System.Drawing.Size(23, 23);
            this.btnPreviousShift.TabIndex = 9;
            this.toolTip.SetToolTip(this.btnPreviousShift, "انتقال به قبل");
            this.btnPreviousShift.UseVisualStyleBackColor = false;
            this.btnPreviousShift.Click += new System.EventHandler(this.btnPreviousShift_Click);
            // 
            // btnNextShift
            // 
            this.btnNextShift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.btnNextShift.BackColor = System.Drawing.SystemColors.Control;
            this.btnNextShift.Image = global::TELRANIX.Properties.Resources.up1;
            this.btnNextShift.Location = new System.Drawing.Point(86, 181);
            this.btnNextShift.Name = "btnNextShift";
            this.btnNextShift.Size = new System.Drawing.Size(23, 23);
            this.btnNextShift.TabIndex = 8;
            this.toolTip.SetToolTip(this.btnNextShift, "انتقال به بعد");
            this.btnNextShift.UseVisualStyleBackColor = false;
            this.btnNextShift.Click += new System.EventHandler(this.btnNextShift_Click);
            // 
            // pbx3
            // 
            this.pbx3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbx3.BackColor = System.Drawing.Color.White;
            this.pbx3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbx3.Location = new System.Drawing.Point(405, 2);
            this.pbx3.Name = "pbx3";
            this.pbx3.Size = new System.Drawing.Size(170, 178);            
            this.pbx3.TabIndex = 7;
            this.pbx3.TabStop = false;            
            this.pbx3.Click += new System.EventHandler(this.pbx3_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.btnDel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDel.Image = global::TELRANIX.Properties.Resources.closepage16;
            this.btnDel.Location = new System.Drawing.Point(63, 181);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(23, 23);
            this.btnDel.TabIndex = 4;
            this.toolTip.SetToolTip(this.btnDel, "حذف برگۀ جاری (Alt+Del)");
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Image = global::TELRANIX.Properties.Resources.plus16;
            this.btnAdd.Location = new System.Drawing.Point(552, 181);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 23);
            this.btnAdd.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnAdd, "برگۀ جدید (Alt+N)");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLeft.BackColor = System.Drawing.SystemColors.Control;
            this.btnLeft.Image = global::TELRANIX.Properties.Resources.right48;
            this.btnLeft.Location = new System.Drawing.Point(575, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(62, 204);
            this.btnLeft.TabIndex = 1;
            this.toolTip.SetToolTip(this.btnLeft, "برگۀ بعد (Ctrl+Tab)");
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRight.BackColor = System.Drawing.SystemColors.Control;
            this.btnRight.Image = global::TELRANIX.Properties.Resources.left48;
            this.btnRight.Location = new System.Drawing.Point(1, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(62, 204);
            this.btnRight.TabIndex = 0;
            this.toolTip.SetToolTip(this.btnRight, "برگۀ قبل (Ctrl+Shift+Tab)");
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // pbx
            // 
            this.pbx.BackColor = System.Drawing.Color.White;
            this.pbx.Location = new System.Drawing.Point(63, 4);
            this.pbx.Name = "pbx";
            this.pbx.Size = new System.Drawing.Size(170, 178);
            this.pbx.TabIndex = 0;
            this.pbx.TabStop = false;
            this.pbx.Visible = false;            
            this.pbx.Click += new System.EventHandler(this.pbx_Click);
            // 
            // SwitchPageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(636, 206);
            this.Controls.Add(this.pbxActivePage);
            this.Controls.Add(this.pbx2);
            this.Controls.Add(this.btnPreviousShift);
            this.Controls.Add(this.btnNextShift);
            this.Controls.Add(this.pbx3);
            this.Controls.Add(this.cmbPages);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.pbx);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwitchPageForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "انتخاب برگه";            
            this.Load += new System.EventHandler(this.SwitchPageForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SwitchPageForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbxActivePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbx)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
