/*
 * Frames one page widget in a title bar and a main panel, and lets an undocked frame be dragged by
 * its title bar or resized from an 8-pixel grip in its lower right corner. A left-button press
 * while Dock is None stores the press point in _DragStart and sets _Moving or _Sizing. Each mouse
 * move then shifts Location or Size by the pointer's offset from that point, and mouse-up clears
 * the flag. The Widget property finds the loaded widget by scanning MainPanel's children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELRANIX
{
    /// <summary>
    /// The frame of one page widget: a title bar (title label and the widget's buttons, placed by
    /// Dashboard.GetButtonInformation from x = 139) above the main panel that holds the widget.
    /// The widget is a direct child of MainPanel, so widget.Parent.Parent is this container.
    /// An undocked container is moved by dragging its title bar and resized from its lower corner.
    /// </summary>
    public class WidgetContainer : UserControl
    {
        public Panel pnlTitle;
        public Label TitleLabel;
        public Panel MainPanel;
        public ToolTip _ToolTip;
        private Panel pnlGrip;
        private System.ComponentModel.IContainer components = null;

        private int _DWidgetId;
        private bool _ExceptionOccured = false;
        /// <summary>
        /// Press point, relative to the control that was pressed; move and resize both use it.
        /// </summary>
        private Point _DragStart;
        private bool _Moving = false;
        private bool _Sizing = false;
        private bool _ShowTitlebar = true;

        public WidgetContainer(int pageWidgetId)
        {
            _DWidgetId = pageWidgetId;
            InitializeComponent();
        }

        /// <summary>
        /// The page-widget id this container was created for.
        /// </summary>
        public int DWidgetId
        {
            get { return _DWidgetId; }
        }

        /// <summary>
        /// Docking code saved with the layout: 0 none, 1 fill, 2 top, 3 bottom, 4 left, 5 right.
        /// </summary>
        public int DockTypeValue { get; set; }

        /// <summary>
        /// The title label; the widget buttons shrink it from the left.
        /// </summary>
        public Label lblTitleWidth
        {
            get { return TitleLabel; }
        }

        public bool ShowTitlebar
        {
            get { return _ShowTitlebar; }
            // pnlTitle is docked Top, so hiding it lets the Fill-docked MainPanel take its 27
            // pixels.
            set { _ShowTitlebar = value; pnlTitle.Visible = value; }
        }

        /// <summary>
        /// Gives the title bar the error look; the loading label shows the error text.
        /// </summary>
        public bool ExceptionOccured
        {
            get { return _ExceptionOccured; }
            set
            {
                _ExceptionOccured = value;
                pnlTitle.BackColor = value ? Color.Firebrick : SystemColors.ActiveCaption;
                if (value && string.IsNullOrEmpty(TitleLabel.Text))
                    TitleLabel.Text = "خطا";
            }
        }

        /// <summary>
        /// The widget loaded into the main panel, or null while loading or after an error.
        /// </summary>
        public Widget Widget
        {
            get
            {
                // Returns the first Widget child, or null when MainPanel holds none.
                foreach (Control ctrl in MainPanel.Controls)
                    if (ctrl is Widget)
                        return ctrl as Widget;
                return null;
            }
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Dock == DockStyle.None)
            {
                _Moving = true;
                _DragStart = e.Location;
                // Raises this frame above sibling containers so it draws on top while it is
                // dragged.
                BringToFront();
            }
        }

        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // The title bar moves with the frame, so the pointer returns to the press point after
            // each step; pressed at (10,5) and moved to (25,8), the frame shifts by (15,3).
            if (_Moving)
                Location = new Point(Left + e.X - _DragStart.X, Top + e.Y - _DragStart.Y);
        }

        private void pnlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            _Moving = false;
        }

        private void pnlGrip_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Dock == DockStyle.None)
            {
                _Sizing = true;
                _DragStart = e.Location;
            }
        }

        private void pnlGrip_MouseMove(object sender, MouseEventArgs e)
        {
            // Width is kept at least 60 and height at least 40; on a 300-wide frame, a grip
            // pressed at x 4 and dragged to x -300 gives 300-300-4 = -4, which becomes 60.
            if (_Sizing)
                Size = new Size(Math.Max(60, Width + e.X - _DragStart.X), Math.Max(40, Height + e.Y - _DragStart.Y));
        }

        private void pnlGrip_MouseUp(object sender, MouseEventArgs e)
        {
            _Sizing = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TitleLabel shares the title bar's mouse handlers, so dragging by the label also moves
        /// the frame; its event points are relative to the label, which moves with the frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.pnlGrip = new System.Windows.Forms.Panel();
            this._ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlTitle.Controls.Add(this.TitleLabel);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(300, 27);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            this.pnlTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseUp);
            // 
            // TitleLabel
            // 
            this.TitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TitleLabel.AutoEllipsis = true;
            this.TitleLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TitleLabel.Location = new System.Drawing.Point(139, 2);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TitleLabel.Size = new System.Drawing.Size(158, 23);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TitleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.TitleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            this.TitleLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseUp);
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 27);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(300, 173);
            this.MainPanel.TabIndex = 2;
            // 
            // pnlGrip
            // 
            this.pnlGrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrip.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlGrip.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pnlGrip.Location = new System.Drawing.Point(292, 192);
            this.pnlGrip.Name = "pnlGrip";
            this.pnlGrip.Size = new System.Drawing.Size(8, 8);
            this.pnlGrip.TabIndex = 3;
            this.pnlGrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlGrip_MouseDown);
            this.pnlGrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlGrip_MouseMove);
            this.pnlGrip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlGrip_MouseUp);
            // 
            // WidgetContainer
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlGrip);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.pnlTitle);
            this.Name = "WidgetContainer";
            this.Size = new System.Drawing.Size(300, 200);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
